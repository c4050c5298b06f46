/// <summary>
/// A named quality preset; chunkTextureSize defaults to 2048.
/// </summary>
public class QualityOptions{

    public string name = "unknown";
    public int chunkTextureSize = 2048;

}
