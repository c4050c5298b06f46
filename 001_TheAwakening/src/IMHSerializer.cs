using System.IO;

/// <summary>
/// Interface for a game state save file.
/// </summary>
public abstract class IMHSerializer
{
    /// <summary>
    /// Deserialize must read fields in exactly the order Serialize writes them.
    /// </summary>
    public abstract void Serialize(BinaryWriter stream);
    public abstract void Deserialize(BinaryReader stream);
}
