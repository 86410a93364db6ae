using UnityEngine;
using Xunit;

public class BootTests
{
    [Fact]
    public void FirstLaunchWritesTheDefaultsAndShowsTheBalances()
    {
        Game.Boot();
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal("200", Loader.coinDisplay[0].text);
        Assert.Equal("5", Loader.diamondDisplay[0].text);
    }
}
