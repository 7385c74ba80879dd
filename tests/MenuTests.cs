/*
 * Checks the main menu, which the constructor registers, opens and runs for one frame before each
 * test. The tests cover the music, which keeps playing into level select, and the title's slide.
 * They also cover the rate and more-games calls seen in Host.Log, the Escape exit dialog and its
 * three answers, the play button's swing and the swipe distance rule.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : World
{
    public MenuTests()
    {
        Scenes.Register();
        Scenes.MainMenu();
        Host.RunFrames(1);
    }

    static bool Enabled(string button) { return Get<tk2dButton>(button).enabled; }

    [Fact]
    public void MusicStartsTitleSlidesInAndPlayLoadsLevelSelectKeepingTheMusic()
    {
        var music = Get<AudioSource>("music");
        Assert.True(music.isPlaying);
        Host.RunSeconds(2f);
        Assert.Equal(1.55f, Find("title").transform.position.y);
        Host.Tap(Find("play"));
        Assert.Equal(1, Host.LoadedLevel);
        Assert.True(music.isPlaying);
        Assert.NotNull(Find("Selectionscene"));
        NoExceptions();
    }

    [Fact]
    public void RateUsAndMoreGamesReachTheAdsStandIn()
    {
        Host.Tap(Find("rate_us"));
        Host.Tap(Find("more"));
        Assert.Equal(new[] { "TsAdsManager.RateUs", "TsAdsManager.LoadMoreFun" }, Host.Log.Where(l => l.StartsWith("TsAdsManager")));
    }

    [Fact]
    public void EscapeOpensTheExitDialogAndNoRateAndYesAnswerIt()
    {
        // Escape is held for five frames and released, and half a second later the dialog sits at
        // the origin while rate_us and play are disabled.
        void Open()
        {
            Host.SetKey(KeyCode.Escape, true);
            Host.RunFrames(5);
            Host.SetKey(KeyCode.Escape, false);
            Host.RunSeconds(0.5f);
            Assert.Equal(Vector3.zero, Find("ExitDialog").transform.position);
            Assert.False(Enabled("rate_us") || Enabled("play"));
        }
        // After an answer, the dialog returns to x 10 and the menu buttons work again.
        void Closed()
        {
            Host.RunSeconds(0.5f);
            Assert.Equal(10f, Find("ExitDialog").transform.position.x);
            Assert.True(Enabled("rate_us") && Enabled("play"));
        }
        Open();
        Host.Tap(Find("no"));
        Closed();
        Assert.DoesNotContain("TsAdsManager.RateUs", Host.Log);
        Open();
        Host.Tap(Find("rate"));
        Closed();
        Assert.Contains("TsAdsManager.RateUs", Host.Log);
        Open();
        // Only yes quits; no and rate just close the dialog.
        Assert.False(Host.QuitCalled);
        Host.Tap(Find("yes"));
        Assert.True(Host.QuitCalled);
    }

    [Fact]
    public void PlayButtonWobblesBetweenFiveAndMinusFiveDegrees()
    {
        float lowest = 0f, highest = 0f;
        for (int frame = 0; frame < 100; frame++)
        {
            Host.Frame();
            float z = Mathf.DeltaAngle(0f, Find("play").transform.eulerAngles.z);
            lowest = System.Math.Min(lowest, z);
            highest = System.Math.Max(highest, z);
            // Both ends of the ±5 degree swing must be reached within 61 frames.
            if (frame == 60) Assert.True(lowest <= -4.99f && highest >= 4.99f);
        }
        Assert.InRange(lowest, -5.001f, -4.99f);
        Assert.InRange(highest, 4.99f, 5.001f);
        // Still swinging two seconds on: it moves from one frame to the next.
        float before = Find("play").transform.eulerAngles.z;
        Host.Frame();
        Assert.NotEqual(before, Find("play").transform.eulerAngles.z);
    }

    [Fact]
    public void SwipeReportsADragPastTwentyPixelsOnly()
    {
        // The test adds its own Swipe object, whose Instance the local Drag reads.
        new GameObject("swipe").AddComponent<Swipe>();
        SwipeDirection Drag(float dx)
        {
            Host.SetPointer(new Vector3(100f, 100f));
            Host.SetButton(true);
            Host.Frame();
            Host.SetPointer(new Vector3(100f + dx, 105f));
            Host.Frame();
            var seen = Swipe.Instance.Direction;
            Host.SetButton(false);
            Host.Frame();
            return seen;
        }
        Assert.Equal(SwipeDirection.Right, Drag(25f));
        // A 25 pixel drag counts as Right and a 15 pixel drag as None.
        Assert.Equal(SwipeDirection.None, Drag(15f));
    }
}
