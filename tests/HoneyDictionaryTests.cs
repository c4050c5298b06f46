using Xunit;

// ImageManager keeps its atlases in a HoneyFramework.Dictionary: names and sprites share one index.
public class HoneyDictionaryTests
{
    [Fact]
    public void NamesAndDataStayPairedThroughAddRemoveAndDuplicates()
    {
        var d = new HoneyFramework.Dictionary<int>();
        Assert.True(d.Add("Items", 1));
        Assert.True(d.Add("Tags", 2));
        Assert.False(d.Add("Items", 9));
        Assert.Equal(1, d["Items"]);
        Assert.True(d.Remove("Items"));
        Assert.Equal("Tags", d.GetName(0));
        Assert.Equal(2, d.Get(0));
        Assert.Equal(0, d.Get("Items"));
    }
}
