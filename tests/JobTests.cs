using ChartboostSDK;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class JobTests : GameTest
{
    [Fact]
    public void Boot_counts_activates_services_and_goes_to_the_menu_with_its_music()
    {
        Boot();
        Do("wait 1");
        Assert.True(Shown("NoPromo"));
        Assert.Same(PlayGamesPlatform.Instance, Social.Active);
        Assert.True(Chartboost.hasInterstitial(CBLocation.Quests));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Do("wait 2.5");
        Assert.Equal("MainMenu", Scene());
        Assert.Equal("menu music", Get<AudioSource>("GameMaster").clip.name);
        Assert.Contains("banner shown at Bottom", Out);
        Quit();
        Boot();
        Assert.Equal(2, GameMaster.nrBootUps);
    }
}
