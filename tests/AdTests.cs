/*
 * Drives ADScript and the ad icons with Play commands and direct messages, then checks the ad
 * lines printed to the console that GameTest captures. A show that happens once at launch counts
 * toward every later total.
 */
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
    /// <summary>
    /// Splitting on the text gives one more piece than there are matches, so two interstitial lines
    /// give three pieces and a count of 2.
    /// </summary>
    int Count(string text) => Printed.Split(text).Length - 1;

    [Fact]
    public void AdsShowAtLaunchAndOnRequest()
    {
        Play("wait 0.1", "send ADScript ShowRewardedVideo");
        Assert.Contains("[ad] chartboost created\n[ad] banner shown at BOTTOM_CENTER\n", Printed);
        Assert.Equal(1, Count("[ad] interstitial shown"));
        // The first rewarded-video request prints no show line; only the repeated request below
        // does.
        Assert.Equal(0, Count("[ad] rewarded video shown"));
        Play("send ADScript ShowRewardedVideo", "send ADScript ShowChartbost", "send ADScript RemoveBanner", "send ADScript Policy", "send ADScript ShowIntestitial");
        Assert.Equal(1, Count("[ad] rewarded video shown"));
        Assert.Contains("[ad] chartboost interstitial shown", Printed);
        Assert.Contains("[ad] banner removed", Printed);
        Assert.Contains("[url] https://", Printed);
        Assert.Equal(2, Count("[ad] interstitial shown"));
    }

    [Fact]
    public void InstanceIsTheScenesADScriptOnceItStarts()
    {
        Play("wait 0.1");
        Assert.Same(Find("ADScript").GetComponent<ADScript>(), ADScript.Instance);
        ADScript.Instance.ShowIntestitial();
        Assert.Equal(2, Count("[ad] interstitial shown"));
    }

    [Fact]
    public void IconHidesAfterItsOwnAdAloneAndStaysHidden()
    {
        Play("send AdsIconsB ShowAds 1", "wait 0.1", "send AdsIconsA ShowAds 2", "wait 0.1");
        Assert.Equal(3, PlayerPrefs.GetInt("ValueA2"));
        Assert.False(Find("AdIconA2").activeSelf);
        Assert.False(Find("AdIconB1").activeSelf);
        Assert.True(Find("AdIconA1").activeSelf && Find("AdIconB2").activeSelf);
        Open(0);
        Play("wait 0.1");
        // The icon is still hidden after scene 0 loads again, so its hidden state outlives the
        // scene.
        Assert.False(Find("AdIconA2").activeSelf);
        // A second tap before the ad has closed leaves one handler, so the close is answered once.
        Find("AdsIconsA").SendMessage("ShowAds", 3);
        Find("AdsIconsA").SendMessage("ShowAds", 3);
        Play("wait 0.1");
        Assert.Equal(1, Count("Ads Icon Click close  A3"));
        Assert.False(Find("AdIconA3").activeSelf);
    }
}
