/*
 * Checks the level-select screen, which is opened through Open after the finished rooms' keys are
 * written to PlayerPrefs. One test follows the screen's first three seconds, when taps load
 * nothing (LoadedLevel stays -1), and then which buttons and locks appear for two finished rooms.
 * The other tests each of five rooms, from the loading scene (level 2) through the room's own
 * level and its single interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuScreensTests : World
{
    static void Open(params string[] finished)
    {
        Scenes.Register();
        foreach (var key in finished) PlayerPrefs.SetInt(key, 1);
        // The keys are set before the screen opens, so it reads the finished rooms as it starts.
        Scenes.LevelSelect();
        Host.Frame();
    }

    [Fact]
    public void LevelSelectMarksFinishedRoomsUnlocksTheNextAndLoadsTheChosenOne()
    {
        Open("Level2Lock", "Level3Lock");
        Assert.Contains("TsAdsManager.InitializeAdmobInterstitial", Host.Log);
        Assert.True(Get<SpriteRenderer>("done").enabled && Get<SpriteRenderer>("done (1)").enabled);
        Assert.False(Get<SpriteRenderer>("done (2)").enabled);
        foreach (var name in new[] { "Button", "Button (1)", "Button (2)", "Button (3)", "Button (4)" })
            Assert.False(Get<Button>(name).enabled);
        Host.Tap(Find("Button"));
        Assert.Equal(-1, Host.LoadedLevel);

        Host.RunSeconds(3f);
        Assert.Null(Find("diarybg"));
        Assert.True(Get<Button>("Button").enabled && Get<Button>("Button (1)").enabled && Get<Button>("Button (2)").enabled);
        Assert.Null(Find("lock1Image"));
        Assert.Null(Find("lock2Image"));
        Assert.False(Get<Button>("Button (3)").enabled);
        Assert.NotNull(Find("lock3Image"));
        Host.Tap(Find("Button (3)"));
        Assert.Equal(-1, Host.LoadedLevel);

        var click = Get<AudioSource>("clicksound");
        Host.Tap(Find("Button (2)"));
        Assert.True(click.isPlaying);
        Assert.Equal(2, Host.LoadedLevel);
        // Button (2) sets SelectionJ to 3, so "Button" stands for room 1.
        Assert.Equal(3, GameManager.Instance.SelectionJ);
        Assert.NotNull(Find("LoadingScene"));
        NoExceptions();
    }

    [Fact]
    public void LoadingBarFillsThenTheChosenRoomLoads()
    {
        for (int room = 1; room <= 5; room++)
        {
            Host.Reset();
            Open("Level2Lock", "Level3Lock", "Level4Lock", "Level5Lock");
            Host.RunSeconds(3f);
            // Room 1 maps to "Button" and room n to "Button (n-1)"; for example, room 3 taps
            // "Button (2)".
            Host.Tap(Find(room == 1 ? "Button" : "Button (" + (room - 1) + ")"));
            Assert.Equal(2, Host.LoadedLevel);
            Host.RunSeconds(1f);
            Assert.InRange(Find("front-bar").transform.localScale.x, 0.4f, 0.6f);
            Assert.DoesNotContain("TsAdsManager.ShowAdmobInterstitial", Host.Log);
            Host.RunSeconds(1.1f);
            // For example, room 1 ends on level 3, after the loading scene at level 2.
            Assert.Equal(room + 2, Host.LoadedLevel);
            Assert.Single(Host.Log, "TsAdsManager.ShowAdmobInterstitial");
        }
    }
}
