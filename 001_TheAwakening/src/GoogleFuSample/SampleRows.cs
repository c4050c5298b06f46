namespace GoogleFuSample
{
    /// <summary>
    /// The sample sheets' rows that SampleScripts holds; the samples name no column.
    /// </summary>
    [System.Serializable]
    public class ItemsSampleRow
    {
    }

    [System.Serializable]
    public class CharacterStatsSampleRow
    {
    }
}
