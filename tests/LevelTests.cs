/*
 * Drives levels through the shared Play harness. Each test seeds saved values or statics, opens a
 * scene and feeds it commands: script calls, frame steps, touches, hits and moves. It then checks
 * wheel joints, images, audio play counts, saved values and the active scene. Saved garage
 * upgrades are tied to motor speeds and suspension, and ProgressBar_petrol.yakit to the fuel
 * gauge. A small PivotBasedCameraRig subclass exposes protected fields for the last test.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using Xunit;

/// <summary>Playing a level: driving, fuel, pickups, score, finishing, failing and the level's buttons.</summary>
public class LevelTests : Play
{
    /// <summary>
    /// Gas drives both wheel motors at a negative speed, and brake turns the speed positive.
    /// Letting go of brake turns both motors off. Opening the level also writes suspension38 from
    /// the saved suspension upgrade, and each car's wheels get their own frequency.
    /// </summary>
    [Fact]
    public void GasAndBrakeDriveBothWheelsWithTheSavedUpgrades()
    {
        Save("updatespeed", 200);
        Save("enginechecker", 1);
        Save("updatedbrake3", 100);
        Save("brakespeedcheck", 1);
        Save("suspensionchecker1", 1);
        PlayerPrefs.SetFloat("suspensionvalue8", 0.75f);
        Run("open Level1", "CarController.addforceDown", "frames 1");
        Assert.Equal(5.25f, PlayerPrefs.GetFloat("suspension38"));
        WheelJoint2D front = Get<WheelJoint2D>("car/frontwheel");
        WheelJoint2D back = Get<WheelJoint2D>("car/backwheel");
        Assert.True(front.useMotor && back.useMotor);
        Assert.Equal(-1200f, front.motor.motorSpeed);
        Assert.Equal(-1200f, back.motor.motorSpeed);
        Assert.False(Get<Image>("car/gas").enabled);
        Assert.True(Get<Image>("car/gaspressed").enabled);

        // Gas is released before brake is pressed, so the brake sets the motors; held together,
        // gas wins, as the car6 test shows.
        Run("CarController.addforceUp", "CarController.StopCarDown", "frames 1");
        Assert.Equal(900f, front.motor.motorSpeed);
        Assert.Equal(900f, back.motor.motorSpeed);
        Assert.True(Get<Image>("car/brakepressed").enabled);

        Run("CarController.StopCarUp", "frames 1");
        Assert.False(front.useMotor || back.useMotor);
        Assert.Equal(5.75f, front.suspension.frequency);
        Assert.Equal(90f, back.suspension.angle);
        Assert.Equal(4.25f, Get<WheelJoint2D>("car4/frontwheel").suspension.frequency);
        Assert.Equal(5.25f, Get<WheelJoint2D>("car5/frontwheel").suspension.frequency);
        Assert.Equal(5.25f, Get<WheelJoint2D>("car6/backwheel").suspension.frequency);

        // A second level applies the same upgrades to a fresh car, so gas gives -1200 again and
        // not a value stacked on the first level's.
        Run("open Level2", "CarController.addforceDown", "frames 1");
        Assert.Equal(-1200f, Get<WheelJoint2D>("car/frontwheel").motor.motorSpeed);
    }

    /// <summary>
    /// Stale values such as speedb5 at -900 and petrolempty4 at 0.12 are overwritten when a level
    /// opens, ending at -1000 and near 0.1. The loop opens two levels in a row and expects
    /// identical speeds and frequencies both times, so each upgrade must be applied once per level
    /// start.
    /// </summary>
    [Fact]
    public void PastTheResetsSavedUpgradesAreKeptAndABoughtOneIsAddedOnce()
    {
        Save("highscore6", 10);
        Save("speedffront7", 1400);
        Save("speedb5", -900);
        PlayerPrefs.SetFloat("suspension38", 6f);
        PlayerPrefs.SetFloat("petrolempty4", 0.12f);
        Save("updatespeed", 200);
        Save("enginechecker", 1);
        Save("updatedbrake3", 100);
        Save("brakespeedcheck", 1);
        PlayerPrefs.SetFloat("suspensionvalue8", 0.5f);
        Save("suspensionchecker1", 1);
        PlayerPrefs.SetFloat("fuelValue", 0.02f);
        Save("fuelchecker", 1);
        foreach (string level in new[] { "open Level1", "open Level2" })
        {
            Run(level, "CarController.addforceDown", "Car4Test.addforceDown", "Car5Test.addforceDown", "Car6Test.addforceDown", "frames 1");
            Assert.Equal(-1600f, Get<WheelJoint2D>("car/frontwheel").motor.motorSpeed);
            Assert.Equal(-1600f, Get<WheelJoint2D>("car4/frontwheel").motor.motorSpeed);
            Assert.Equal(-2400f, Get<WheelJoint2D>("car5/frontwheel").motor.motorSpeed);
            Assert.Equal(-1600f, Get<WheelJoint2D>("car6/frontwheel").motor.motorSpeed);
            Assert.Equal(5.5f, Get<WheelJoint2D>("car/backwheel").suspension.frequency);
            Assert.Equal(5.5f, Get<WheelJoint2D>("car6/backwheel").suspension.frequency);
            Assert.Equal(-1000, Saved("speedb5"));
            // Compared to four decimals so float rounding in the stored value does not fail the
            // check.
            Assert.Equal(0.1f, PlayerPrefs.GetFloat("petrolempty4"), 4);
        }
    }

    /// <summary>
    /// Each car script moves only its own wheels, so car's motor stays off. car6 gets gas and then
    /// brake in one step and still runs at a negative speed, so held gas takes priority.
    /// </summary>
    [Fact]
    public void EachCarScriptDrivesItsOwnWheelsAndGasWinsOverBrake()
    {
        Run("open Level1", "Car4Test.addforceDown", "Car5Test.addforceDown", "Car6Test.addforceDown", "Car6Test.StopCarDown", "frames 1");
        Assert.Equal(-1000f, Get<WheelJoint2D>("car4/frontwheel").motor.motorSpeed);
        Assert.Equal(-1500f, Get<WheelJoint2D>("car5/backwheel").motor.motorSpeed);
        Assert.Equal(-1400f, Get<WheelJoint2D>("car6/frontwheel").motor.motorSpeed);
        Assert.False(Get<WheelJoint2D>("car/frontwheel").useMotor);
        Assert.Equal(5f, Get<WheelJoint2D>("car4/frontwheel").suspension.frequency);

        Run("Car5Test.addforceUp", "Car5Test.StopCarDown", "frames 1");
        Assert.Equal(1600f, Get<WheelJoint2D>("car5/frontwheel").motor.motorSpeed);
    }

    /// <summary>
    /// The gauge starts green at width 114.95, the same value a petrol pickup restores to yakit.
    /// After 720 frames of draining it is red and between 25 and 30 wide, and it shows the warning
    /// text and fuel icon.
    /// </summary>
    [Fact]
    public void TheFuelGaugeShrinksGreenThenWarnsRed()
    {
        Run("open Level1", "frames 1");
        Image bar = Get<Image>("fuelbar/Yakitresim");
        Assert.Equal(Color.green, bar.color);
        Assert.Equal(114.95f, bar.rectTransform.sizeDelta.x, 3);
        Assert.False(Get<Text>("fuelbar/fueltext").enabled);

        Run("frames 720");
        Assert.Equal(Color.red, bar.color);
        Assert.InRange(bar.rectTransform.sizeDelta.x, 25f, 30f);
        Assert.True(Get<Text>("fuelbar/fueltext").enabled);
        Assert.True(Get<Image>("fuelbar/fuel").enabled);
    }

    /// <summary>
    /// Setting yakit directly skips the drain. At 20 the warning stays, and at 0.5 it disappears
    /// without failing at once. Ten frames later the level has failed with one sound.
    /// </summary>
    [Fact]
    public void TheFuelWarningHoldsBelowTwentyFiveEndsBelowOneAndAnEmptyTankFailsTheLevel()
    {
        Run("open Level1", "frames 720");
        ProgressBar_petrol.yakit = 20f;
        Run("frames 1");
        Assert.Equal(Color.red, Get<Image>("fuelbar/Yakitresim").color);
        Assert.True(Get<Text>("fuelbar/fueltext").enabled);

        ProgressBar_petrol.yakit = 0.5f;
        Run("frames 1");
        Assert.False(Get<Text>("fuelbar/fueltext").enabled);
        Assert.False(Shown("GameController/Failed"));

        Run("frames 10");
        Assert.True(Shown("GameController/Failed"));
        Assert.Equal(1, Plays("LevelFailedSound"));
        Assert.True(GameController.stopallwork);
    }

    /// <summary>
    /// After 100 frames of drain, the pickup sets yakit back to exactly 114.95. Within 300 more
    /// frames the object is gone, so Host.Find raises ArgumentException.
    /// </summary>
    [Fact]
    public void APetrolPickupFillsTheTankPlaysItsSoundAndGoes()
    {
        Run("open Level1", "frames 100", "touch petrol car");
        Assert.Equal(114.95f, ProgressBar_petrol.yakit);
        Assert.Equal(1, Plays("AudioManager"));
        Assert.False(Get<AudioSource>("AudioManager").mute);

        Run("frames 300");
        Assert.Throws<ArgumentException>(() => Host.Find("petrol"));
    }

    /// <summary>
    /// A Level1 coin saves 2 while the score text reads 1. Opening Level9 alone leaves the total at
    /// 2, so loading a scene adds nothing. A Level9 coin then adds 3, taking the total to 5.
    /// </summary>
    [Fact]
    public void ACoinCountsOnceInScoreAndSavedCoins()
    {
        Run("open Level1", "touch coin car", "frames 2");
        Assert.Equal(2, Saved("highscore7"));
        Assert.Equal("1", Get<Text>("score/scoreText").text);
        Assert.Throws<ArgumentException>(() => Host.Find("coin"));

        Run("open Level9", "frames 2");
        Assert.Equal(2, Saved("highscore7"));
        Run("touch coin car", "frames 1", "open Level1", "frames 2");
        Assert.Equal(5, Saved("highscore7"));
    }

    /// <summary>
    /// Only the object named car collects: a Ground touch leaves the coin and the total of 10 as
    /// they were.
    /// </summary>
    [Fact]
    public void LaterLevelsCountThreeAndOnlyTheCarTakesACoin()
    {
        Save("highscore7", 10);
        Run("open Level9", "touch coin Ground", "frames 1");
        Assert.True(Shown("coin"));
        Assert.Equal(10, Saved("highscore7"));

        Run("touch coin car", "frames 1");
        Assert.Equal(13, Saved("highscore7"));
        Assert.Equal("3", Get<Text>("score/scoreText").text);
    }

    [Fact]
    public void TheFinishLineCompletesTheLevel()
    {
        Run("open Level1", "touch finish car");
        Assert.True(Shown("GameController/Complete"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Plays("finish"));
        Assert.False(Get<AudioSource>("finish").mute);
        Assert.Equal(1, Saved("completeGame5"));
        Assert.True(GameController.stopallwork);
    }

    /// <summary>
    /// The second head hit must not repeat the failure, so the sound count stays at one.
    /// </summary>
    [Fact]
    public void TheHeadHittingTheGroundFailsTheLevelWithOneSound()
    {
        Run("open Level1", "hit head Ground", "frames 3", "hit head Ground");
        Assert.True(GameController.stopallwork);
        Assert.True(Shown("GameController/Failed"));
        Assert.Equal(1, Plays("LevelFailedSound"));
    }

    /// <summary>
    /// A head contact with the car itself does not fail. Moving the car to -61, just below -60,
    /// fails within three frames.
    /// </summary>
    [Fact]
    public void FallingBelowSixtyFailsTheLevelButOtherHitsDoNot()
    {
        Run("open Level1", "hit head car", "frames 1");
        Assert.False(Shown("GameController/Failed"));

        Run("move car 0 -61", "frames 3");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("GameController/Failed"));
        Assert.Equal(1, Plays("LevelFailedSound"));
    }

    /// <summary>
    /// Resume sets timeScale to 2, not 1. next1 from Level2 prints an ad request and loads Level3,
    /// with completeGame3 saved beforehand.
    /// </summary>
    [Fact]
    public void LevelButtonsPauseResumeGoNextAndHome()
    {
        Save("completeGame3", 1);
        MainMenuController1.soundclick = 1;
        Run("open Level2", "GameController.Down", "GameController.PauseDbox");
        Assert.Equal(1, Plays("GameController"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("GameController/Pause"));

        Run("GameController.Resume");
        Assert.Equal(2f, Time.timeScale);
        Assert.False(Shown("GameController/Pause"));

        Assert.Contains("Loadads: an ad was asked for at game over", Run("GameController.next1"));
        Assert.Equal("Level3", Scene);
        Assert.Equal("MainMenu", SceneAfter("GameController.Home"));
    }

    /// <summary>
    /// After a failure, PauseDbox shows nothing. retry reloads Level4 and clears the Failed panel
    /// and stopallwork. next3 still asks for an ad, but with no completion flag saved the scene
    /// stays Level4.
    /// </summary>
    [Fact]
    public void PauseIsRefusedAfterAFailureRetryReloadsAndNextAsksForAnAdEvenWhenLocked()
    {
        Run("open Level4", "hit head Ground", "GameController.PauseDbox");
        Assert.False(Shown("GameController/Pause"));

        Assert.Contains("scene loaded: Level4", Run("GameController.retry"));
        Assert.False(Shown("GameController/Failed"));
        Assert.False(GameController.stopallwork);

        Assert.Contains("Loadads", Run("GameController.next3"));
        Assert.Equal("Level4", Scene);
    }

    /// <summary>
    /// Moving the car 99 right gives an offset of 0.02; moving the background by 99 too gives
    /// 0.0198, so the background's own position counts. soundclick is 0 from setup, so SoundChecker
    /// starts muted.
    /// </summary>
    [Fact]
    public void TheBackgroundScrollsWithTheCarAndMenuAnimationsAndClicksWork()
    {
        Run("open Level1", "move car 99 0", "frames 1");
        Assert.Equal(0.02f, Get<MeshRenderer>("car/background").material.mainTextureOffset.x, 4);
        Run("move background 99 0", "frames 1");
        Assert.Equal(0.0198f, Get<MeshRenderer>("car/background").material.mainTextureOffset.x, 4);

        Run("open MainMenu");
        Assert.True(Get<Animator>("animationDeactivate").enabled);
        Assert.True(Get<AudioSource>("SoundChecker").mute);
        Run("animationDeactivate.click", "SoundOn_Click.OnClick");
        Assert.False(Get<Animator>("animationDeactivate").enabled);
        Assert.Equal(1, Plays("SoundOn_Click/sound"));
    }

    /// <summary>
    /// Exposes the rig's protected camera and pivot transforms so the test can read what its awake
    /// step assigned.
    /// </summary>
    class Rig : PivotBasedCameraRig
    {
        public Transform Camera => m_Cam;
        public Transform Pivot => m_Pivot;
    }

    /// <summary>
    /// The hierarchy is rig, pivot, camera. After Host.Awaken, the rig must hold the camera's
    /// transform and that camera's parent as the exact same instances.
    /// </summary>
    [Fact]
    public void ACameraRigTakesItsCamerasParentAsPivot()
    {
        GameObject rig = new GameObject("rig");
        GameObject pivot = new GameObject("pivot");
        GameObject camera = new GameObject("camera", typeof(Camera));
        pivot.transform.parent = rig.transform;
        camera.transform.parent = pivot.transform;
        Rig script = (Rig)rig.AddComponent(typeof(Rig));
        Host.Awaken(new List<MonoBehaviour> { script });
        Assert.Same(camera.transform, script.Camera);
        Assert.Same(pivot.transform, script.Pivot);
    }
}
