/*
 * Feeds Program.Main one Banner method name per input line, then checks the printed state lines
 * and SDK messages. The constructor zeroes "adsd" and "coins" first, because PlayerPrefs is static
 * and all tests share it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests {
    public Tests() {
        PlayerPrefs.SetInt("adsd", 0);
        PlayerPrefs.SetInt("coins", 0);
    }

    /// <summary>
    /// Main calls Start, then one method per line until the input ends, and prints a state after
    /// each; an empty line names no method but still prints a state.
    /// </summary>
    private static string Run(string lines) {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Fact]
    public void StartTurnsAdsOnAndBannerAndInterstitialShow() {
        string output = Run("ShowBanner\nHideBanner\nShowInt\n\nonInterstitialClosed\n");
        Assert.StartsWith("label: AND DISABLE ADS | coins: 0 | video button: hidden", output);
        Assert.Contains("banner shown", output);
        Assert.Contains("banner hidden", output);
        Assert.Contains("interstitial shown", output);
        Assert.Contains("Interstitial closed", output);
    }

    [Fact]
    public void DisableAdsRefusesBannerAndInterstitialButNotVideo() {
        string output = Run("DisableAds\nShowBanner\nShowInt\nStart\nCacheVideo\nShowVideo\n");
        Assert.DoesNotContain("banner shown", output);
        Assert.Contains("or ads are disabled.", output);
        Assert.EndsWith("label: ADS ARE DISABLED | coins: 300 | video button: shown\n", output);
        // A run with no input calls only Start.
        Assert.StartsWith("label: ADS ARE DISABLED", Run(""));
    }

    [Fact]
    public void VideoShowsButtonAndRewardsCoins() {
        string output = Run("ShowVideo\nRedundantVidCheck\nCacheVideo\nShowVideo\nonVideoClicked\n"
            + "onVideoFailedToLoad\nCacheVideo\nonVideoFailedToLoad\nRedundantVidCheck\n");
        // Taking the text after each "coins: " up to the end of its line gives ten states: one for
        // Start and one for each of the nine input lines.
        string[] states = Array.ConvertAll(output.Split("coins: ")[1..], s => s.Split('\n')[0]);
        Assert.Equal("0 hidden,0 hidden,0 hidden,0 shown,300 shown,600 shown,600 hidden,600 shown,"
            + "600 hidden,600 shown", string.Join(",", states).Replace(" | video button:", ""));
    }
}
