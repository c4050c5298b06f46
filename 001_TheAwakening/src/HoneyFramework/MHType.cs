namespace HoneyFramework
{
    /// <summary>
    /// Base of the XML database types (MHDatabase); rows are ordered by name.
    /// </summary>
    public class MHType
    {
        public string name;

        public int CompareTo(MHType other)
        {
            return string.CompareOrdinal(name, other.name);
        }
    }
}
