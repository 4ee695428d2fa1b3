/*
 * Tests DirecTVSettingSet with the in-memory stub: it places cards in the static card list, loads
 * the set, then changes cards or stored values to check what the set kept from loading.
 */
using DirecTV;
using TvDatabase;
using Xunit;

public class DirecTVSettingSetTests
{
    DirecTVSettingSet LoadTwoCards()
    {
        // The card list is static and shared between tests, so it is cleared before each load.
        TvBusinessLayer.AllCards.Clear();
        TvBusinessLayer.AllCards.Add(new Card { IdCard = 1, Name = "first" });
        TvBusinessLayer.AllCards.Add(new Card { IdCard = 2, Name = "second" });
        DirecTVSettingSet set = new DirecTVSettingSet();
        set.LoadSettings();
        return set;
    }

    [Fact]
    public void SaveWritesBackWhatLoadRead()
    {
        TvBusinessLayer layer = new TvBusinessLayer();
        Setting stored = layer.GetSetting("directvtuner1serialport", "COM3");
        stored.Persist();
        DirecTVSettingSet set = LoadTwoCards();
        // Card 3 and the value COM9 come only after loading; the assertions expect saving to write
        // back COM3 and keep the tuner names read at load.
        TvBusinessLayer.AllCards.Insert(0, new Card { IdCard = 3 });
        stored.Value = "COM9";
        stored.Persist();
        set.SaveSettings();
        Assert.Equal(new[] { "first", "second" }, DirecTVSettingSet.TunerNames);
        Assert.Equal("COM3", layer.GetSetting("directvtuner1serialport", "").Value);
        Assert.Equal("COM1", layer.GetSetting("directvtuner2serialport", "").Value);
        Assert.Equal("COM1", layer.GetSetting("directvtuner3serialport", "").Value);
    }

    [Fact]
    public void GetSettingsByNameAndId()
    {
        DirecTVSettingSet set = LoadTwoCards();
        Assert.Same(set.GetSettings(2), set.GetSettings("second"));
        Assert.Null(set.GetSettings("third"));
        // Id 7 matches no loaded card, yet repeated calls are expected to return the same object.
        Assert.Same(set.GetSettings(7), set.GetSettings(7));
    }
}
