using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and the scene are static in the engine stand-in, as in the engine: no parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameStatsTests : IDisposable
{
    /// <summary>
    /// Key names grouped so one AssertPrefs call can check a whole family of flags at once.
    /// </summary>
    static readonly string[] LevelLocks = { "IsLevel2locked", "IsLevel3locked", "IsLevel4locked", "IsLevel5locked", "IsLevel6locked" };
    static readonly string[] Timers = { "IsLevel5TimerStarted", "IsLevel6TimerStarted" };
    static readonly string[] ItemLocks = { "Level1ItemLocked", "Level2ItemLocked", "Level3ItemLocked", "Level4ItemLocked", "Level5ItemLocked", "Level6ItemLocked" };

    readonly GameStats stats;
    GameObject mapObject;

    public GameStatsTests()
    {
        // The store is static and outlives each test instance; without this, values written by
        // earlier tests would hide the defaults checked here.
        PlayerPrefs.DeleteAll();
        stats = new GameObject("GameStats").AddComponent<GameStats>();
    }

    public void Dispose()
    {
        // Null when the test built no map, which is most of them.
        mapObject?.SetActive(false);
    }

    static void AssertPrefs(string expected, params string[] keys)
    {
        foreach (string key in keys)
        {
            Assert.Equal(expected, PlayerPrefs.GetString(key));
        }
    }

    [Fact]
    public void LevelLocksStartLockedAndStoreWhatIsSet()
    {
        // Reading each getter is what stores its default; the AssertPrefs check that follows
        // proves the read wrote the key and did not just return a constant.
        Assert.Equal(new[] { "True", "True", "True", "True", "True" },
            new[] { stats.IsLevel2locked, stats.IsLevel3locked, stats.IsLevel4locked, stats.IsLevel5locked, stats.IsLevel6locked });
        AssertPrefs("True", LevelLocks);

        stats.IsLevel4locked = "False";
        Assert.Equal("False", stats.IsLevel4locked);
        AssertPrefs("False", "IsLevel4locked");
    }

    [Fact]
    public void TimersStartNotStartedAndStoreWhatIsSet()
    {
        Assert.Equal(new[] { "False", "False" }, new[] { stats.IsLevel5TimerStarted, stats.IsLevel6TimerStarted });
        AssertPrefs("False", Timers);

        stats.IsLevel6TimerStarted = "True";
        Assert.Equal("True", stats.IsLevel6TimerStarted);
        AssertPrefs("True", "IsLevel6TimerStarted");
    }

    [Fact]
    public void DecorationLocksStartLockedAndStoreWhatIsSet()
    {
        Assert.Equal(new[] { "True", "True", "True", "True", "True", "True" },
            new[] { stats.Level1ItemLocked, stats.Level2ItemLocked, stats.Level3ItemLocked, stats.Level4ItemLocked, stats.Level5ItemLocked, stats.Level6ItemLocked });
        AssertPrefs("True", ItemLocks);

        stats.Level1ItemLocked = "False";
        Assert.Equal("False", stats.Level1ItemLocked);
        AssertPrefs("False", "Level1ItemLocked");
    }

    [Fact]
    public void SoundStartsOnAndStoresWhatIsSet()
    {
        Assert.Equal("True", stats.IsSoundOn);
        AssertPrefs("True", "IsSoundOn");

        stats.IsSoundOn = "False";
        Assert.Equal("False", stats.IsSoundOn);
        AssertPrefs("False", "IsSoundOn");
    }

    [Fact]
    public void AdsStartShownAndStoreWhatIsSet()
    {
        // Unlike the lock flags, this default is "False", meaning ads are still shown.
        Assert.Equal("False", stats.AdsRemoved);
        AssertPrefs("False", "AdsRemoved");

        stats.AdsRemoved = "True";
        Assert.Equal("True", stats.AdsRemoved);
        AssertPrefs("True", "AdsRemoved");
    }

    [Fact]
    public void GettersKeepAndRereadWhatPlayerPrefsHolds()
    {
        // A key set before the first read is not overwritten by the default.
        PlayerPrefs.SetString("IsLevel3locked", "False");
        // The key already holds "False", so a getter that wrote its default "True" first would
        // fail here.
        Assert.Equal("False", stats.IsLevel3locked);

        // A value written elsewhere is seen on the next read.
        PlayerPrefs.SetString("IsLevel3locked", "True");
        Assert.Equal("True", stats.IsLevel3locked);
    }

    [Fact]
    public void UnlockAllLevelsClearsLocksAndTimersAndUnlocksShowingTimerLevels()
    {
        mapObject = new GameObject("Map");
        MapScreenH2 map = mapObject.AddComponent<MapScreenH2>();
        map.level5TimerText = new GameObject("Level5Timer").AddComponent<Text>();
        map.level6TimerText = new GameObject("Level6Timer").AddComponent<Text>();
        map.levels = new Image[6];
        // One sprite shared by every level, so Assert.Same can tell a replaced image from one left
        // alone.
        Sprite levelImage = new Sprite();
        for (int i = 0; i < map.levels.Length; i++)
        {
            map.levels[i] = new GameObject("Level" + (i + 1)).AddComponent<Image>();
            map.levels[i].sprite = levelImage;
        }
        map.unlockImage = new Sprite();
        stats.IsLevel5TimerStarted = "True";
        stats.IsLevel6TimerStarted = "True";

        stats.UnlockAllLevels();

        AssertPrefs("False", LevelLocks);
        AssertPrefs("False", Timers);
        // Both timer texts were showing: each is hidden and its level gets the unlocked image.
        Assert.Same(map.unlockImage, map.levels[4].sprite);
        Assert.Same(map.unlockImage, map.levels[5].sprite);
        Assert.False(map.level5TimerText.gameObject.activeInHierarchy);
        Assert.False(map.level6TimerText.gameObject.activeInHierarchy);

        // A timer text that is already hidden leaves its level's image as it is.
        map.levels[4].sprite = levelImage;
        stats.UnlockAllLevels();
        // The first call hid the level 5 timer text, so this second call skips that level.
        Assert.Same(levelImage, map.levels[4].sprite);
    }

    [Fact]
    public void UnlockAllLevelsWithoutMapThrowsAfterWritingFlags()
    {
        stats.IsLevel5TimerStarted = "True";

        // No active MapScreenH2 exists in this test, so the lookup finds nothing and the call
        // throws.
        Assert.Throws<NullReferenceException>(() => stats.UnlockAllLevels());

        // The flags are already written when the throw happens, so storage has changed even though
        // the call failed.
        AssertPrefs("False", LevelLocks);
        AssertPrefs("False", Timers);
    }

    [Fact]
    public void UnlockAllDecorationsClearsOnlyDecorationLocks()
    {
        stats.IsLevel5TimerStarted = "True";

        stats.UnlockAllDecorations();

        AssertPrefs("False", ItemLocks);
        // No level lock key exists at all, showing the call neither writes these keys nor reads
        // them through a getter.
        Assert.DoesNotContain(LevelLocks, PlayerPrefs.HasKey);
        AssertPrefs("True", "IsLevel5TimerStarted");
    }

    [Fact]
    public void UnlockEverythingClearsLevelAndDecorationLocksButNotTimers()
    {
        stats.IsLevel6TimerStarted = "True";

        stats.UnlockEverything();

        AssertPrefs("False", LevelLocks);
        AssertPrefs("False", ItemLocks);
        AssertPrefs("True", "IsLevel6TimerStarted");
        // The level 5 timer key was never created, so UnlockEverything neither set nor read any
        // timer flag.
        Assert.False(PlayerPrefs.HasKey("IsLevel5TimerStarted"));
    }
}
