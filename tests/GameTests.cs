using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test boots the example's own scenes afresh, with empty PlayerPrefs, and plays them by its
/// commands.
/// </summary>
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance for each test, so every test boots afresh. Parallel runs are off
    /// because Host, Console and the prefs file are shared.
    /// </summary>
    public GameTests()
    {
        // Captured so tests can count the ads asked for and read OpenURL lines.
        Console.SetOut(output);
        // Cleared before Start so the scenes load with empty prefs.
        PlayerPrefs.DeleteAll();
        Game.Start();
    }

    /// <summary>
    /// The returned view is dropped, so a misspelt or inactive button makes a click do nothing
    /// instead of failing.
    /// </summary>
    static void Do(params string[] commands) => Array.ForEach(commands, command => Game.Command(command));

    /// <summary>
    /// Throws on a name that no object has.
    /// </summary>
    static bool Shown(string name) => Game.Find(name).activeInHierarchy;

    static string TextOf(string name) => Game.Find(name).GetComponent<Text>().text;

    static Vector3 Position(string name) => Game.Find(name).transform.position;

    static int Coins => PlayerPrefs.GetInt("CoinsCollected");

    /// <summary>
    /// Counts over everything written since this test began.
    /// </summary>
    int Asked(int interstitial) => Regex.Matches(output.ToString(), $"interstitial {interstitial} asked").Count;

    [Fact]
    public void ShopStepsThroughTheVehiclesAndWrapsAtBothEnds()
    {
        Assert.Equal("11000", TextOf("Price"));
        Assert.True(Shown("Buy"));
        Assert.False(Shown("Play"));
        Do("click Next");
        Assert.Equal("0", TextOf("Price"));
        Assert.True(Shown("Play"));
        Assert.False(Shown("Buy"));
        Do("click Back", "click Back");
        Assert.True(Shown("10"));
        Assert.Equal("40000", TextOf("Price"));
        Do("click Next");
        Assert.True(Shown("1"));
        Assert.False(Shown("10"));
    }

    [Fact]
    public void BuyNowSpendsTheCoinsAndTheBoughtVehicleShowsPlay()
    {
        // 45000 − 40000 = 5000 left after buying the vehicle one Back away.
        PlayerPrefs.SetInt("CoinsCollected", 45000);
        Do("click Back", "click Buy");
        Assert.True(Shown("BuyWindow"));
        Do("click BuyNow", "click Next", "click Back");
        Assert.Equal(5000, Coins);
        Assert.Equal("5000", TextOf("SavedCoins"));
        Assert.True(Shown("Play"));
        Assert.False(Shown("Buy"));
        Assert.False(Shown("BuyWindow"));
    }

    [Fact]
    public void BuyNeedsTheWholePriceAndBuyLaterClosesTheWarning()
    {
        // One coin short of the 11000 price.
        PlayerPrefs.SetInt("CoinsCollected", 10999);
        Do("click Buy");
        Assert.True(Shown("NotEnoughCoins"));
        Assert.False(Shown("BuyWindow"));
        Assert.Equal(10999, Coins);
        Do("click BuyLater");
        Assert.False(Shown("NotEnoughCoins"));
        PlayerPrefs.SetInt("CoinsCollected", 11000);
        Do("wait 0.1", "click Buy");
        Assert.True(Shown("BuyWindow"));
        Do("click BuyLater");
        Assert.False(Shown("BuyWindow"));
        Assert.Equal(11000, Coins);
    }

    [Fact]
    public void PlayStoresTheCarAsksForInterstitialZeroAndStartsTheRun()
    {
        Do("click Next", "click Play");
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
        Assert.Equal(1, Asked(0));
        Assert.True(Shown("Hud"));
        Assert.False(Shown("MainMenu"));
    }

    [Fact]
    public void MenusFollowTheButtonNames()
    {
        Do("click Settings");
        Assert.True(Shown("Settingsmenu"));
        Assert.False(Shown("MainMenu"));
        Do("click SettingBack", "click MoreGames");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Settingsmenu"));
        Assert.Contains("OpenURL: https://play.google.com/store/apps/dev?id=", output.ToString());
        Do("click Exit");
        Assert.True(Shown("ExitMenu"));
        Do("click No");
        Assert.True(Shown("MainMenu"));
        Assert.False(Host.quit);
        Do("click Exit", "click Yes");
        Assert.True(Host.quit);
        Do("click No", "click Next", "click Play", "click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("PauseMenu"));
        Do("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("Hud"));
        Assert.False(Shown("PauseMenu"));
    }

    [Fact]
    public void HudShowsTheSavedCoinsAndTheRoundedDistance()
    {
        PlayerPrefs.SetInt("CoinsCollected", 42);
        Do("click Next", "click Play", "wait 1");
        Assert.Equal("42", TextOf("Coins"));
        Assert.Equal("10", TextOf("Distance"));
    }

    [Fact]
    public void SaveMeSpendsCoinsAndRespawnsAtTheCheckpointThreeSecondsLater()
    {
        Do("click Next", "click Play", "wait 1", "collide Player Obstacle");
        Assert.True(Shown("GameOverMenu"));
        Assert.False(Shown("Hud"));
        Assert.False(Game.Find("Model").GetComponent<Animator>().enabled);
        // 9 is one short. 15 − 10 = 5 below shows that a revive costs 10 coins.
        PlayerPrefs.SetInt("CoinsCollected", 9);
        Do("click SaveMe");
        Assert.True(Shown("GameOverMenu"));
        Assert.Equal(9, Coins);
        PlayerPrefs.SetInt("CoinsCollected", 15);
        Do("click SaveMe");
        Assert.Equal(5, Coins);
        // The CheckPoint's z from the scene.
        Assert.Equal(20, Position("Player").z);
        Assert.True(Game.Find("Model").GetComponent<Animator>().enabled);
        // 2.9 s and then 0.2 s bracket the three-second delay.
        Do("wait 2.9");
        Assert.True(Shown("Loading"));
        Do("wait 0.2");
        Assert.True(Shown("Hud"));
        Assert.False(Shown("Loading"));
        Assert.True(Game.Find("RespawnParticle").GetComponent<ParticleSystem>().isPlaying);
        Do("wait 1");
        // One second at PlayerSpeed 10 from z 20 gives about 30.
        Assert.True(Position("Player").z > 29);
    }

    [Fact]
    public void NeitherTheRunnerNorTheReviveDelayGoesOnWhileTimeIsStopped()
    {
        PlayerPrefs.SetInt("CoinsCollected", 10);
        Do("click Next", "click Play", "click Pause");
        float z = Position("Player").z;
        Do("wait 2");
        Assert.Equal(z, Position("Player").z);
        Do("click Resume", "collide Player Obstacle", "click SaveMe");
        // At scale 0 no delay passes in 5 s; 3.1 s at scale 1 does.
        Time.timeScale = 0;
        Do("wait 5");
        Assert.True(Shown("Loading"));
        Time.timeScale = 1;
        Do("wait 3.1");
        Assert.True(Shown("Hud"));
    }

    [Fact]
    public void RetryRestartsTheRunAndEveryThirdRestartAsksForInterstitialTwo()
    {
        Do("click Next", "click Play", "wait 1", "collide Player Obstacle", "click Retry");
        Assert.True(Shown("Hud"));
        Assert.False(Shown("GameOverMenu"));
        Assert.True(Game.Find("Model").GetComponent<Animator>().enabled);
        Assert.InRange(Position("Player").z, 0, 0.2f);
        Assert.InRange(GameManager.CurrentDistanceOfTravel, 0, 0.2f);
        // With the first Retry these make six restarts, and every third one gives two asks.
        for (int restart = 2; restart <= 6; restart++)
        {
            Do("click Pause", "click Retry");
        }
        Assert.Equal(2, Asked(2));
    }

    [Fact]
    public void FirstRunShowsMoveHelpThreeSecondsAndJumpHelpTwoThenNoMore()
    {
        Do("click Next", "click Play");
        Assert.True(Shown("MoveHelp"));
        Assert.True(Shown("JumpHelp"));
        Assert.Equal(2, PlayerPrefs.GetInt("FirstTime"));
        Do("wait 2.1");
        Assert.False(Shown("JumpHelp"));
        Assert.True(Shown("MoveHelp"));
        Do("wait 1");
        Assert.False(Shown("MoveHelp"));
        Do("click Pause", "click Retry");
        Assert.False(Shown("MoveHelp"));
        Assert.False(Shown("JumpHelp"));
    }

    [Fact]
    public void HomeGoesThroughLoadingAndTheNewSceneHandlesAPressOnce()
    {
        // Booting through Loading already asked once.
        Assert.Equal(1, Asked(1));
        Do("click Next", "click Play", "click Pause", "click Home");
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        // 0.05 s is 3 frames at 60 a second.
        Do("wait 0.05");
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        Assert.Equal(2, Asked(1));
        Assert.True(Shown("MainMenu"));
        // Static, so it carries over from the first scene and is reset here.
        InGameUIScript.count = 0;
        Do("click Next", "click Play", "click Pause", "click Retry");
        Assert.Equal(1, InGameUIScript.count);
    }

    [Fact]
    public void RunnerRunsOnlyInARunJumpsLandsAndStopsOnGameOver()
    {
        Do("key Space", "wait 0.5");
        Assert.Equal(0, Position("Player").y);
        Assert.Equal(0, Position("Player").z);
        Do("click Next", "click Play", "wait 1");
        // One second at PlayerSpeed 10.
        Assert.InRange(Position("Player").z, 10, 10.5f);
        Do("key Space");
        Assert.True(Position("Player").y > 0);
        Do("wait 1.5");
        Assert.Equal(0, Position("Player").y);
        Do("collide Player Obstacle");
        float z = Position("Player").z;
        Do("wait 1");
        Assert.Equal(z, Position("Player").z);
    }

    [Fact]
    public void TrignometricMoversSwingAroundTheirStartOnSineWaves()
    {
        Do("wait 1");
        float t = Time.timeSinceLevelLoad;
        // Platform starts at (-5, 1, 0) with Distance (2, 1, 0) and frequency (1, 2, 0).
        Assert.Equal(-5 + Mathf.Sin(t) * 2, Position("Platform").x, 4);
        Assert.Equal(1 + Mathf.Sin(t * 2), Position("Platform").y, 4);
        Assert.Equal(Mathf.Sin(t) * 30, Game.Find("Fan").transform.localEulerAngles.y, 4);
        Assert.Equal(Mathf.Sin(t * 2) * 15, Game.Find("Fan").transform.localEulerAngles.z, 4);
    }

    [Fact]
    public void MoverMovesForwardAndBreaksOnlyAPaneNamedGlass()
    {
        Do("wait 1");
        // The Mover starts at z 0, so this is about 5 units a second.
        Assert.InRange(Position("Mover").z, 5, 5.2f);
        Do("collide Mover Obstacle");
        Assert.True(Shown("Obstacle"));
        Do("collide Mover Glass");
        Assert.False(Shown("Glass"));
    }

    [Fact]
    public void EachGPressAddsOneToTheNumberPref()
    {
        // Each key command presses for one frame, so two presses count twice.
        Do("key G", "key G", "wait 0.5");
        Assert.Equal(2, PlayerPrefs.GetInt("number"));
    }
}

public class AdColonyTests
{
    [Fact]
    public void PushAlertIsAFlagOfItsOwn()
    {
        // Badge | Sound leaves the Alert bit clear.
        var badgeAndSound = AdColony.PubServicesPushNotificationType.Badge | AdColony.PubServicesPushNotificationType.Sound;
        Assert.False(badgeAndSound.HasFlag(AdColony.PubServicesPushNotificationType.Alert));
    }
}
