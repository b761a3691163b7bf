/*
 * Checks the rules under the jobs in both modes: which blocks appear at each score count, the size
 * caps and floors, the score key for each mode, resets after restart and hits, wall-stuck rescue,
 * best-score branches, and the ad counter. Each test starts with Open or seeded PlayerPrefs,
 * drives input through Run, Hit and Swipe, and reads scales, positions, texts, PlayerPrefs and the
 * log. Zero x scale means hidden.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// A whole run through every phase of either mode: what comes in at each count, the floor and
    /// caps on the widths, the score saved under the mode's key at every step, the paddle hidden
    /// and the ball reset by every hit, the swipes given back, and the killers.
    /// </summary>
    [Theory]
    [InlineData("GameScene", "Score", "35")]
    [InlineData("GameScene_1", "Score1", "996")]
    public void ARunThroughEveryPhase(string mode, string key, string swipesLeft)
    {
        // Step makes one in-zone press and drag, so the paddle shows at scale 1. Then it hits the
        // target, checks that the score text and the mode's key match the running total, and
        // checks that the paddle is hidden and the ball reset. The GetMax line must end in a
        // newline, so a total of 2 cannot match a logged 20.
        Open(mode);
        int total = 0;
        void Step(string target)
        {
            Run("press 540 100", "drag 700 300");
            Assert.Equal(1, Scale("Paddle(Clone)").x);
            Hit(target);
            total++;
            Assert.Equal(total.ToString(), Text("Score"));
            Assert.Equal(total.ToString(), PlayerPrefs.GetString(key));
            Assert.Equal(Vector3.zero, Scale("Paddle(Clone)"));
            Assert.Equal(BallStart, Position("Ball"));
            Run("click LoadLevel GetMax");
            Assert.Contains("GetMax -> " + total + Environment.NewLine, Take());
        }

        // Targets phase, 20 hits. The obstacle stays hidden until the 5th hit, where it appears at
        // 1.015. The killer stays hidden at the 9th hit and appears at 1.05 on the 10th. Then the
        // target disappears and the moving target comes in at 3.075.
        for (int i = 1; i <= 20; i++)
        {
            if (i <= 5) Assert.Equal(0, Scale("Obstacle block(Clone)").x);
            Step("Target");
            if (i == 5) Near(1.015, Scale("Obstacle block(Clone)").x);
            if (i == 9) Assert.Equal(0, Scale("Killer block").x);
            if (i == 10) Near(1.05, Scale("Killer block").x);
        }
        Assert.Equal(0, Scale("Target").x);
        Near(3.075, Scale("Moving Target block").x);

        // Moving-target phase, 20 hits. The moving block appears at the 5th and the moving killer
        // at the 10th. The target has shrunk to 0.75 by the 19th. Only mode 0 grows the moving
        // block by 1.5% on the 20th.
        for (int i = 1; i <= 20; i++)
        {
            float movingBlock = Scale("Moving block").x;
            Step("Moving Target block");
            if (i == 5) Near(1.05, Scale("Moving block").x);
            if (i == 10) Near(1.05, Scale("Moving Killer block").x);
            if (i == 19) Near(0.75, Scale("Moving Target block").x);
            if (i == 20 && mode == "GameScene") Near(movingBlock * 1.015, Scale("Moving block").x);
        }
        Assert.Equal(0, Scale("Moving Target block").x);
        Near(3.075, Scale("Blinking Target block").x);

        // Blinking phase, 30 hits. The blinking obstacle appears at the 10th and the blinking
        // killer at the 20th.
        for (int i = 1; i <= 30; i++)
        {
            Step("Blinking Target block");
            if (i == 10) Near(1.05, Scale("Blinking Obstacle block").x);
            if (i == 20) Near(1.05, Scale("Blinking Killer block").x);
        }
        Assert.Equal(0, Scale("Blinking Target block").x);
        Near(3, Scale("Teleporting Target block").x);

        // After 20 teleporting hits, the target has reached its 0.75 floor and each growing block
        // sits at its cap: 3 for the obstacle and killer, 2 for the moving pair, 1.5 for the
        // blinking pair.
        for (int i = 1; i <= 20; i++) Step("Teleporting Target block");
        Near(0.75, Scale("Teleporting Target block").x);
        Near(3, Scale("Obstacle block(Clone)").x);
        Near(3, Scale("Killer block").x);
        Near(2, Scale("Moving block").x);
        Near(2, Scale("Moving Killer block").x);
        Near(1.5, Scale("Blinking Obstacle block").x);
        Near(1.5, Scale("Blinking Killer block").x);

        // Waits for the blinking killer's collider to go off and then come back on, so the hit
        // below lands while it is active; each wait is capped at 600 frames.
        BoxCollider2D blinking = Get<BoxCollider2D>("Blinking Killer block");
        for (int i = 0; i < 600 && blinking.enabled; i++) Run("frames 1");
        for (int i = 0; i < 600 && !blinking.enabled; i++) Run("frames 1");
        foreach (string killer in new[] { "Blinking Killer block", "Killer block", "Moving Killer block" })
        {
            Swipe();
            Hit(killer);
            Assert.Equal(BallStart, Position("Ball"));
        }
        // Killers only reset the ball, so the run stays in its scene. In mode 1 each step's press
        // and hit cancel out, so only the three killer swipes come off 999, leaving 996.
        Assert.Equal(mode == "GameScene" ? "02_Game" : "02_Game 1", Scene);
        Assert.Equal(swipesLeft, Text("Swipe count"));
    }

    [Fact]
    public void RestartPutsEveryCountSizeAndPositionBackAndHidesThePaddle()
    {
        // After 12 hits and a live swipe, restart returns every count, size and position and hides
        // the paddle. The single hit afterwards leaves the target at 7, showing that the shrink
        // counter was reset too.
        Open("GameScene_1");
        Hits("Target", 12);
        Swipe();
        Run("key Escape", "click LevelManager RestartGame", "frames 1");
        Assert.Equal("0", Text("Score"));
        Assert.Equal("0", Text("Level count"));
        Assert.Equal("999", Text("Swipe count"));
        Assert.Equal(new Vector3(7, 2, 1), Scale("Target"));
        Assert.Equal(new Vector3(0, 7.57f, 0), Position("Target"));
        Assert.Equal(new Vector3(0, 1, 1), Scale("Obstacle block(Clone)"));
        Assert.Equal(new Vector3(0, 1, 1), Scale("Killer block"));
        Assert.Equal(Vector3.zero, Scale("Paddle(Clone)"));
        Assert.Equal(BallStart, Position("Ball"));
        Assert.Equal(1, Time.timeScale);
        Hit("Target");
        Near(7, Scale("Target").x);
    }

    [Fact]
    public void EscapeWhilePausedResumesAndOneTapToggles()
    {
        // Escape while paused resumes at once into the countdown, with the pause panel closed. The
        // countdown ends within 200 frames. The Escape button toggles the same way, and time is
        // still frozen 60 frames into the countdown.
        Open("GameScene");
        Run("key Escape", "key Escape");
        Assert.False(Get<LevelManager>("LevelManager").Pause);
        Assert.Equal("3", Text("Count down"));
        Assert.Equal(0, Scale("Pause panel").x);
        Run("frames 200");
        Assert.Equal(1, Time.timeScale);

        Run("click LevelManager Escape");
        Assert.Equal(0, Time.timeScale);
        Run("click LevelManager Escape");
        Assert.Equal("3", Text("Count down"));
        Run("frames 60");
        Assert.Equal(0, Time.timeScale);
        Run("frames 140");
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Eight contacts with both side walls at one height move the ball up once; other contacts
    /// do not count, and once moved the ball is free again.
    /// </summary>
    [Theory]
    [InlineData("GameScene")]
    [InlineData("GameScene_1")]
    public void ABallMeetingBothSideWallsAtOneHeightIsMovedUpOnce(string mode)
    {
        // The seven upper-wall hits in between do not count. The following seven alternating side
        // hits move the ball to (0, 0.25, 0). A target hit then sends it back to BallStart.
        Open(mode);
        Run("hit Boundary_Left", "hit Boundary_Right");
        for (int i = 0; i < 7; i++) Run("hit Boundary_Upper");
        Assert.Equal(BallStart, Position("Ball"));
        for (int i = 0; i < 7; i++) Run(i % 2 == 0 ? "hit Boundary_Left" : "hit Boundary_Right");
        Assert.Equal(new Vector3(0, 0.25f, 0), Position("Ball"));
        Hit("Target");
        Run("frames 1");
        Assert.Equal(BallStart, Position("Ball"));
    }

    [Theory]
    [InlineData("5", true)]
    [InlineData("3", false)]
    public void OnlyANewBestShowsTheBadgeAndOnlyABestIsReported(string score, bool tie)
    {
        // With a stored best of 5, neither score shows the badge, plays the best sound or changes
        // BestScore. Only the tie of 5 logs the report line and pauses the score sound.
        PlayerPrefs.SetString("Score", score);
        PlayerPrefs.SetInt("BestScore", 5);
        PlayerPrefs.SetString("LastSceneLoaded", "02_Game");
        Run("click LevelManager ScoreScene", "frames 1");
        Assert.Equal(score, Text("Score text"));
        Assert.Equal("5", Text("Best score text"));
        Assert.Equal(0, Scale("New best").x);
        Assert.Equal(5, PlayerPrefs.GetInt("BestScore"));
        Assert.DoesNotContain("Best score sound", Out);
        Assert.Equal(tie, Out.Contains("New score= 5."));
        Assert.Equal(tie, Out.Contains("[sound] Score sound pauses"));
    }

    [Fact]
    public void Mode1ScoreScreenShowsItsOwnScoreAndHidesMode0s()
    {
        // ExpectException lets the run go on past the FormatException that the score screen logs
        // on this path. The mode 1 score and best still read 2, and the mode 0 texts are hidden.
        // LoadLastScene returns to 02_Game 1.
        ExpectException = true;
        Open("GameScene_1");
        Run("click LevelManager GameScene_1", "frames 1");
        Hits("Target", 2);
        Run("click LevelManager ScoreScene", "frames 1");
        Assert.Contains("FormatException", Out);
        Assert.Equal("2", Text("Score1 text"));
        Assert.Equal("2", Text("Best score1 text"));
        Assert.Equal(2, PlayerPrefs.GetInt("BestScore1"));
        Assert.Equal(0, Scale("Score text").x);
        Assert.Equal(0, Scale("Best score text").x);
        Run("click LastLoadScene LoadLastScene");
        Assert.Equal("02_Game 1", Scene);
    }

    [Fact]
    public void TheLevelDoesNotOutliveItsRun()
    {
        // The LoadLevel object is gone on the score screen. A replay counts from zero again, so
        // three hits report 3.
        Open("GameScene");
        Swipe();
        Run("frames 120");
        Assert.Equal("03_Score", Scene);
        Assert.Null(GameObject.Find("LoadLevel"));
        Run("click LastLoadScene LoadLastScene", "frames 1");
        Hits("Target", 3);
        Swipe();
        Run("frames 120");
        Assert.Equal("3", Text("Score text"));
    }

    [Fact]
    public void TheInterstitialCounterStandsStillWhileNoBallWasLost()
    {
        // Reaching the score screen from an open game through the button, with no ball lost,
        // leaves ShowInAd at 2 and shows no interstitial.
        PlayerPrefs.SetInt("ShowInAd", 2);
        Open("GameScene");
        Run("click LevelManager ScoreScene", "frames 1");
        Assert.Equal(2, PlayerPrefs.GetInt("ShowInAd"));
        Assert.DoesNotContain("[ad] interstitial", Out);
    }
}
