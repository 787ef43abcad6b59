/*
 * Drives the game's SDK manager through the stub activity and checks, for each channel, which
 * calls reach the activity, which reward callbacks pay, and how Escape ends the game. Play.Begin
 * clears saved progress and starts a new run on the given channel, and Play.Calls is the
 * activity's log of every call it got, so each assertion reads the calls the game made. The
 * collections must run in name order, because the static cps flag that a cps channel sets outlives
 * a run.
 */
using System.Linq;
using NotificationCenter;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The leading "1" makes ByName run this collection first, while SDKManager.cps is still false from
/// no cps channel.
/// </summary>
[Collection("1 Android, oppo")]
public class AdTests
{
    [Fact]
    public void CoinsRewardVideoAdds180AndGoesToTheNextLevel()
    {
        var gm = Play.Begin("oppo");

        Game.Press("ad 6");
        // Showing the reward video only asks the activity with param 10; the coins stay 0 until a
        // callback reports it.
        Assert.Equal("UShowReward(10)", Play.Calls.Last());
        Assert.Equal("0", gm.coinsText.text);

        // A click reported for param 10 pays 180 coins and loads build index 1, so the manager is
        // read again from Game.Manager and not from gm.
        Game.Press("adclick 10");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("180", Game.Manager.coinsText.text);
    }

    [Fact]
    public void BallRewardVideoUnlocksOneBall()
    {
        var gm = Play.Begin("oppo");

        Game.Press("ad 5");
        Game.Press("adclick 10");

        Assert.Single(Play.Unlocked(gm));
    }

    [Fact]
    public void OtherRewardVideoUsesTheFreeBall()
    {
        var gm = Play.Begin("oppo");
        // The free ball is named by its index in imgGroup: a showBall sprite of imgGroup[7] gives
        // "ball 7", the material name the balls must then wear.
        string free = "ball " + System.Array.IndexOf(gm.imgGroup, gm.showBall.sprite);

        Game.Press("ad 1");
        Game.Press("adclick 10");
        Game.Press("spawn");

        Assert.True(gm.useFree);
        Assert.False(gm.useFreePanel.activeSelf);
        Assert.Equal($"{free}, {free}, {free}", Game.Materials(gm.ballParent));
        Assert.Equal(free, Game.spawned.material.name);
    }

    [Fact]
    public void OnlyTheReportedRewardVideoPays()
    {
        var gm = Play.Begin("oppo");

        Game.Press("ad 6");
        // A click reported for param 9 pays nothing, and once an interstitial has been shown, the
        // later click for 10 pays nothing either.
        Game.Press("adclick 9");
        Game.Sdk.ShowAdvertising(ShowAdvertisingCode._CHAPING, "1");
        Game.Press("adclick 10");

        Assert.Equal("0", gm.coinsText.text);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(EventTypeCodeRewardADSCode._eventRewardCodeIndex4, "104")]
    [InlineData(EventTypeCodeRewardADSCode._eventRewardCodeIndex5, "105")]
    [InlineData(EventTypeCodeRewardADSCode._eventRewardCodeIndex6, "106")]
    [InlineData(EventTypeCodeRewardADSCode._eventRewardCodeIndex7, "107")]
    [InlineData(EventTypeCodeRewardADSCode._eventRewardCodeIndex8, "108")]
    [InlineData(EventTypeCodeRewardADSCode._eventRewardCodeIndex9, "109")]
    public void RewardCodesOfOtherScriptsBroadcastTheirEvent(EventTypeCodeRewardADSCode code, string eventType)
    {
        Play.Begin("oppo");
        int heard = 0;
        // Counts broadcasts of this event type; exactly one is expected per paid callback.
        Messenger.AddListener(eventType, () => heard++);

        // The reward code passed here picks the event: code index 4 to 9 broadcasts event type 104
        // to 109.
        Game.Sdk.ShowAdvertising(ShowAdvertisingCode._SHIPIN, "10", "", code);
        Game.Press("adclick 10");

        Assert.Equal(1, heard);
    }

    [Fact]
    public void OppoStartSetsUpNoAdsButShowsTheBanner()
    {
        Play.Begin("oppo");
        // Three seconds pass, yet oppo gets no UInit call, only the banner, so the stub activity
        // still reports every ad as hidden.
        Game.Press("wait 3");

        Assert.Same(Game.Sdk.gameObject, GameObject.Find("SDKManager"));
        Assert.False(SDKManager.cps);
        Assert.Equal(new[] { "UChannel()", "UShowBanner()" }, Play.Calls);
    }

    [Theory]
    [InlineData(ADType.NORMAL_1, "UShowInterstitialAd(1)")]
    [InlineData(ADType.NORMAL_2, "UShowInterstitialAd2(HaoYouKuaiBao, 1)")]
    [InlineData(ADType.NATIVE_1, "UShowNativeInterstitialAd(1)")]
    [InlineData(ADType.NATIVE_2, "UShowNativeInterstitialAd2( , 1)")]
    [InlineData(ADType.NATIVE_MUL, "UShowMultipleNativeInterstitialAd(1)")]
    public void InterstitialShowsByAdType(ADType type, string call)
    {
        Play.Begin("oppo");
        // The ad type alone picks the activity method and its arguments for the same interstitial
        // request.
        Game.Sdk.m_ADType = type;

        Game.Press("interstitial");

        Assert.Equal(call, Play.Calls.Last());
    }

    [Fact]
    public void AdRequestsShowByTheirType()
    {
        Play.Begin("oppo");
        var sdk = Game.Sdk;

        sdk.AdShowRequest_Unity(1);
        sdk.isNativeBanner = true;
        sdk.AdShowRequest_Unity(1);
        // Under type 4, id 3 shows the full-screen video and id 2 the interstitial; Skip(1) leaves
        // out the UChannel call that every start makes.
        sdk.AdShowRequest_Unity(4, 3);
        sdk.AdShowRequest_Unity(4, 2);

        Assert.Equal(new[] { "UShowBanner()", "UShowNativeBanner()", "UShowFullScreenVideo(3)", "UShowInterstitialAd(2)" },
            Play.Calls.Skip(1));
    }

    [Fact]
    public void EscapeAsksTheActivityToQuit()
    {
        Play.Begin("oppo");

        Game.Sdk.UpdateToQuit = false;
        // Without UpdateToQuit, Escape neither quits nor calls the activity; with it, only
        // UQuitGame is called and Application.Quit still is not.
        Assert.Equal(0, Play.Quits(() => Game.Press("esc")));
        Assert.DoesNotContain("UQuitGame(activity)", Play.Calls);

        Game.Sdk.UpdateToQuit = true;
        Assert.Equal(0, Play.Quits(() => Game.Press("esc")));
        Assert.Equal("UQuitGame(activity)", Play.Calls.Last());
    }

    [Fact]
    public void EscapeUnderDefaultQuitsTheApplication()
    {
        Play.Begin("oppo");
        Game.Sdk.m_SDKType = SDKType.Default;

        // Under SDKType.Default, Escape calls Application.Quit once instead of asking the
        // activity.
        Assert.Equal(1, Play.Quits(() => Game.Press("esc")));
        Assert.DoesNotContain("UQuitGame(activity)", Play.Calls);
    }

    [Fact]
    public void CallsOfOtherScriptsPassToTheActivity()
    {
        Play.Begin("oppo");
        var sdk = SDKManager.GetInstance();
        Assert.Same(Game.Sdk, sdk);
        var activity = UnityPlayerActivity.current;

        Assert.Equal("oppo", sdk.GetChanel());
        // Before any UInit call the stub reports each ad hidden; the UInit calls below register
        // the same params, 2 and 10, so the same queries then give false.
        Assert.True(sdk.InterstitialAdHide(2));
        Assert.True(sdk.isNativeInterstitialAdHide(2));
        Assert.True(sdk.isRewardHide(10));

        activity.Call("UInitInterstitialAd", activity, "id", "open", 2, -1);
        activity.Call("UInitNativeInterstitialAd", activity, "id", "open", 2, -1);
        activity.Call("UInitReward", activity, "id", "open", 10, -1);
        Assert.False(sdk.InterstitialAdHide(2));
        Assert.False(sdk.isNativeInterstitialAdHide(2));
        Assert.False(sdk.isRewardHide(10));

        sdk.UPopularize();
        Assert.Equal("UPopularize()", Play.Calls.Last());
    }
}

/// <summary>
/// The leading "2" runs these after the oppo collection, since the cps flag they set stays true for
/// the rest of the process.
/// </summary>
[Collection("2 Android, cps channel")]
public class CpsChannelTests
{
    [Fact]
    public void StartSetsUpTheChannelsAdsAndShowsABannerAt2Point5AndEvery30Seconds()
    {
        Play.Begin("乐哈哈");

        // This channel makes cps true and sets up four ads, each with its own id and param.
        Assert.True(SDKManager.cps);
        Assert.Equal(new[]
        {
            "UChannel()",
            "UInitBanner(activity, aiqiyi, 9149, 1, -1)",
            "UInitReward(activity, aiqiyi, 9150, 10, -1)",
            "UInitFullScreenVideo(activity, aiqiyi, 9151, 2, -1)",
            "UInitInterstitialAd(activity, aiqiyi, 9152, 1, -1)"
        }, Play.Calls);
        // False because UInitReward registered param 10 with the stub activity.
        Assert.False(Game.Sdk.isRewardHide(10));

        // Waits of 2, 1, 26 and 1 seconds must see no banner yet, the first, still one, and then
        // the second.
        foreach (var (wait, banners) in new[] { ("wait 2", 0), ("wait 1", 1), ("wait 26", 1), ("wait 1", 2) })
        {
            Game.Press(wait);
            Assert.Equal(banners, Play.Calls.Count(c => c == "UShowBanner()"));
        }
    }

    [Fact]
    public void MeituAlsoLogsIn()
    {
        Play.Begin("美图");

        Assert.Contains("ULogin(activity)", Play.Calls);
        Assert.Contains("UVerifiedInfo(activity)", Play.Calls);
    }

    [Fact]
    public void InterstitialId2BecomesTheFullScreenVideo()
    {
        Play.Begin("乐哈哈");

        // Under a cps channel, an interstitial request with id 2 becomes the full-screen video
        // with param 2.
        Game.Sdk.AdShowRequest_Unity(2, 2);

        Assert.Equal("UShowFullScreenVideo(2)", Play.Calls.Last());
    }

    [Fact]
    public void EscapeQuitsTheApplication()
    {
        Play.Begin("乐哈哈");

        // Under a cps channel, Escape quits the application and does not call UQuitGame.
        Assert.Equal(1, Play.Quits(() => Game.Press("esc")));
        Assert.DoesNotContain("UQuitGame(activity)", Play.Calls);
    }
}

/// <summary>
/// The leading "3" runs this collection last.
/// </summary>
[Collection("3 desktop")]
public class DesktopTests
{
    [Fact]
    public void EveryAdCallIsSkipped()
    {
        // No activity here: an ad call that got through would throw.
        Play.Begin(null);
        foreach (var line in new[] { "wait 31", "ad 6", "interstitial", "esc" })
            Game.Press(line);

        // With no activity the channel reads as empty and neither ad reads as hidden.
        Assert.Equal("", Game.Sdk.GetChanel());
        Assert.False(Game.Sdk.InterstitialAdHide(2));
        Assert.False(Game.Sdk.isRewardHide(10));
    }
}
