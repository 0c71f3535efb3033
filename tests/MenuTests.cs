/*
 * Opens the menu scenes through the Play harness and checks several behaviours.
 * MainMenuController1.soundclick sets music mutes and click sounds, and the background chosen in
 * BackGroundSelect carries into levels. Coins saved in highscore7 buy cars and garage upgrades,
 * and the buttons load the scenes the tests expect. Unlock state comes from saved keys: car
 * checker keys on the car page, upgrade price keys in the garage and completeGame keys on the
 * level pages. Each test seeds those keys with Save, then reads saved values, component states,
 * play counts and the active scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu screens: sound, backgrounds, car selection, the garage and the level pages.</summary>
public class MenuTests : Play
{
    /// <summary>
    /// soundOn sets soundclick to 1, unmutes SoundChecker and lets its Down click play. soundOff
    /// sets soundclick to 0 and mutes the source. The play count stays at 1, so a click with sound
    /// off adds no play.
    /// </summary>
    [Fact]
    public void MainMenuSoundButtonsSetWhatClickSoundsFollow()
    {
        Run("open MainMenu", "MainMenuController1.soundOn", "SoundChecker.Down");
        Assert.Equal(1, MainMenuController1.soundclick);
        Assert.False(Get<AudioSource>("SoundChecker").mute);
        Assert.Equal(1, Plays("SoundChecker"));

        Run("MainMenuController1.soundOff", "SoundChecker.Down");
        Assert.Equal(0, MainMenuController1.soundclick);
        Assert.True(Get<AudioSource>("SoundChecker").mute);
        Assert.Equal(1, Plays("SoundChecker"));
    }

    /// <summary>
    /// A soundclick of 2 matches neither branch, so each frame keeps the last applied state. After
    /// 1, Bg1_Click stays unmuted, yet a back click plays nothing because clicks sound only at
    /// exactly 1. After 0, the music stays muted under 2.
    /// </summary>
    [Fact]
    public void ASoundSettingOtherThanZeroOrOneLeavesMusicAndClicksAsTheyWere()
    {
        Run("open BackGroundSelect");
        MainMenuController1.soundclick = 1;
        Run("frames 1");
        MainMenuController1.soundclick = 2;
        Run("frames 1", "BgSelect_Back.Play_click_Down");
        Assert.False(Get<AudioSource>("Bg1_Click").mute);
        Assert.Equal(0, Plays("BgSelect_Back"));

        MainMenuController1.soundclick = 0;
        Run("frames 1");
        MainMenuController1.soundclick = 2;
        Run("frames 1");
        Assert.True(Get<AudioSource>("Bg1_Click").mute);
    }

    /// <summary>
    /// Choosing background 1 shows the first two backgrounds and hides the third under both car
    /// holders in Level1.
    /// </summary>
    [Fact]
    public void BackgroundOneChosenShowsBackgroundsOneAndTwoAndHidesThree()
    {
        Run("open BackGroundSelect", "CarHandler.selectcar 1", "open Level1");
        foreach (string owner in new[] { "CarImplemented", "CarImplemented2" })
        {
            Assert.True(Shown(owner + "/bacgroundbg1"));
            Assert.True(Shown(owner + "/bacgroundbg2"));
            Assert.False(Shown(owner + "/bacgroundbg3"));
        }
    }

    /// <summary>
    /// bgsel is still 2 on the CarHandler seen in Level2, after passing through Level1. That choice
    /// does not override the scene, which keeps bg1 hidden and bg3 shown.
    /// </summary>
    [Fact]
    public void AnotherBackgroundChoiceIsKeptAcrossLevelsAndLeavesTheScenesBackgrounds()
    {
        Run("open BackGroundSelect", "CarHandler.selectcar 2", "open Level1", "open Level2");
        Assert.Equal(2, Get<CarHandler>("CarHandler").bgsel);
        Assert.False(Shown("CarImplemented/bacgroundbg1"));
        Assert.True(Shown("CarImplemented/bacgroundbg3"));
    }

    /// <summary>
    /// soundOn in MainMenu carries into BackGroundSelect through the static soundclick, so all
    /// three music sources play unmuted. Setting it to 0 before reopening mutes all three. The back
    /// button plays on Play_click_Down and changes scene only on play_click_Up.
    /// </summary>
    [Fact]
    public void BackgroundSelectMusicFollowsTheSoundSettingAndBackGoesToMainMenu()
    {
        Run("open MainMenu", "MainMenuController1.soundOn", "open BackGroundSelect", "frames 1");
        Assert.False(Get<AudioSource>("Bg1_Click").mute);
        Assert.False(Get<AudioSource>("bg2_Sound").mute);
        Assert.False(Get<AudioSource>("bg3Sound").mute);

        Run("BgSelect_Back.Play_click_Down");
        Assert.Equal(1, Plays("BgSelect_Back"));
        Assert.Equal("MainMenu", SceneAfter("BgSelect_Back.play_click_Up"));

        MainMenuController1.soundclick = 0;
        Run("open BackGroundSelect", "frames 1");
        Assert.True(Get<AudioSource>("Bg1_Click").mute);
        Assert.True(Get<AudioSource>("bg2_Sound").mute);
        Assert.True(Get<AudioSource>("bg3Sound").mute);
    }

    /// <summary>
    /// With 2500 coins, car2 shows its lock, price text and coin icon. car3Checker9 set to 1 hides
    /// car3's lock. Selecting a locked car offers buy2 and hides play1. Selecting an owned car
    /// shows its select button and play1, plays the click once and saves check3 as 1.
    /// </summary>
    [Fact]
    public void CarSelectionShowsCoinsLocksAndOwnedCars()
    {
        Save("highscore7", 2500);
        Save("car3Checker9", 1);
        Run("open CarSelection");
        Assert.Equal("2500", Get<Text>("CarSelectionController/highscoreText").text);
        Assert.True(Get<Image>("CarSelectionController/Lockcar2").enabled);
        Assert.True(Get<Text>("CarSelectionController/Text2").enabled);
        Assert.True(Get<Image>("CarSelectionController/coin2").enabled);
        Assert.False(Get<Image>("CarSelectionController/Lockcar3").enabled);

        Run("CarSelectionController.car2select");
        Assert.True(Shown("CarSelectionController/buy2"));
        Assert.False(Shown("CarSelectionController/play1"));

        MainMenuController1.soundclick = 1;
        Run("CarSelectionController.car3select");
        Assert.True(Shown("CarSelectionController/slectbutton3"));
        Assert.True(Shown("CarSelectionController/play1"));
        Assert.Equal(1, Plays("CarSelectionController"));
        Assert.Equal(1, Saved("check3"));
    }

    /// <summary>
    /// Buying car2 takes 1000 of 1500 coins, leaving 500. It marks car2Checker23 as 2, updates the
    /// shown total and unlocks car2 on the next visit.
    /// </summary>
    [Fact]
    public void BuyingACarSpendsCoinsAndItStaysOwned()
    {
        Save("highscore7", 1500);
        Run("open CarSelection", "CarSelectionController.car2select", "CarSelectionController.Buy2");
        Assert.Equal(500, Saved("highscore7"));
        Assert.Equal(2, Saved("car2Checker23"));
        Assert.Equal("500", Get<Text>("CarSelectionController/highscoreText").text);

        Run("open CarSelection");
        Assert.False(Get<Image>("CarSelectionController/Lockcar2").enabled);
        Assert.False(Shown("CarSelectionController/lockedcar2"));
    }

    /// <summary>
    /// With exactly 1000 coins the purchase is refused, so more coins than the price are needed.
    /// Coins, ownership and the buy button all stay as they were.
    /// </summary>
    [Fact]
    public void BuyingAtExactlyThePriceIsRefused()
    {
        Save("highscore7", 1000);
        Run("open CarSelection", "CarSelectionController.car2select", "CarSelectionController.Buy2");
        Assert.Equal(1000, Saved("highscore7"));
        Assert.Equal(0, Saved("car2Checker23"));
        Assert.True(Shown("CarSelectionController/buy2"));
    }

    /// <summary>
    /// Buying cars three to six spends 14000 of 20000 coins in total. The next visit must find each
    /// car unlocked, so each buy writes the key the page reads on load.
    /// </summary>
    [Fact]
    public void CarsThreeToSixAreSavedUnderTheKeysTheNextVisitReads()
    {
        Save("highscore7", 20000);
        Run("open CarSelection", "CarSelectionController.Buy3", "CarSelectionController.Buy4", "CarSelectionController.Buy5", "CarSelectionController.Buy6");
        Assert.Equal(6000, Saved("highscore7"));

        Run("open CarSelection");
        foreach (int car in new[] { 3, 4, 5, 6 })
        {
            Assert.False(Get<Image>("CarSelectionController/Lockcar" + car).enabled);
        }
    }

    [Fact]
    public void CarSelectionLeavesForTheGarageOrBackgroundSelect()
    {
        Assert.Equal("Update", SceneAfter("open CarSelection", "CarSelectionController.play"));
        Assert.Equal("BackGroundSelect", SceneAfter("open CarSelection", "CarSelectionController.back"));
        Assert.Equal("BackGroundSelect", SceneAfter("open CarSelection", "CarSelectionController.MainMenuBack"));
    }

    /// <summary>
    /// At price 500, an engine upgrade takes 1200 coins down to 700, doubles the price to 1000 and
    /// saves updatespeed 200 with its checker. The labels then show level 2 of 4, the new price and
    /// the new total.
    /// </summary>
    [Fact]
    public void AnEngineUpgradeSpendsCoinsAndRaisesItsPriceAndLevel()
    {
        Save("highscore7", 1200);
        Save("E_Upgrade_Price39", 500);
        Run("open Update", "UpdateScripts.EngineUpdateWork", "frames 1");
        Assert.Equal(700, Saved("highscore7"));
        Assert.Equal(1000, Saved("E_Upgrade_Price39"));
        Assert.Equal(200, Saved("updatespeed"));
        Assert.Equal(1, Saved("enginechecker"));
        Assert.Equal("Upgrade 2/4", Get<Text>("UpdateScripts/E_Upgrade_Lvl").text);
        Assert.Equal("1000", Get<Text>("UpdateScripts/Engine_Text").text);
        Assert.Equal("700", Get<Text>("UpdateScripts/scoreText").text);
    }

    /// <summary>
    /// Price keys map to levels: 500 is level 1, 1000 level 2, 1500 level 3 and 2000 maxed. At 2000
    /// the label reads Upgraded, and the brake's coin icon and price text are hidden.
    /// </summary>
    [Fact]
    public void UpgradePricesShowTheirLevelsAndAMaxedUpgradeHidesItsButton()
    {
        Save("E_Upgrade_Price39", 500);
        Save("S_Upgrade_Price30", 1000);
        Save("F_Upgrade_Price8", 1500);
        Save("B_Upgrade_Price7", 2000);
        Run("open Update");
        Assert.Equal("Upgrade 1/4", Get<Text>("UpdateScripts/E_Upgrade_Lvl").text);
        Assert.Equal("Upgrade 2/4", Get<Text>("UpdateScripts/S_Upgrade_Lvl").text);
        Assert.Equal("Upgrade 3/4", Get<Text>("UpdateScripts/F_Upgrade_Lvl").text);
        Assert.Equal("Upgraded", Get<Text>("UpdateScripts/B_Upgrade_Lvl").text);
        Assert.False(Shown("UpdateScripts/Brake_coin"));
        Assert.False(Get<Text>("UpdateScripts/Brake_Text").enabled);
        Assert.True(Shown("UpdateScripts/Fuel_coin"));
    }

    /// <summary>
    /// From 3000 coins, suspension at 500 and fuel and brake at 1000 each leave 500. The brake's
    /// price rises from 1000 to 1500. The engine, also priced 500, is then refused, so its checker
    /// stays 0 and its price unchanged.
    /// </summary>
    [Fact]
    public void EachUpgradeSavesItsValueAndCoinsEqualToThePriceBuyNothing()
    {
        Save("highscore7", 3000);
        Save("E_Upgrade_Price39", 500);
        Save("S_Upgrade_Price30", 500);
        Save("F_Upgrade_Price8", 1000);
        Save("B_Upgrade_Price7", 1000);
        Run("open Update", "UpdateScripts.SuspensionUpdateWork", "UpdateScripts.FuelUpdateWork", "UpdateScripts.BrakeUpdateWork", "UpdateScripts.EngineUpdateWork");
        Assert.Equal(500, Saved("highscore7"));
        Assert.Equal(0.75f, PlayerPrefs.GetFloat("suspensionvalue8"));
        Assert.Equal(0.02f, PlayerPrefs.GetFloat("fuelValue"));
        Assert.Equal(100, Saved("updatedbrake3"));
        Assert.Equal(1500, Saved("B_Upgrade_Price7"));
        Assert.Equal(500, Saved("E_Upgrade_Price39"));
        Assert.Equal(0, Saved("enginechecker"));
    }

    /// <summary>
    /// bg2checker picks the level page: missing gives LevelPage, 1 gives LevelPage2 and 2 gives
    /// LevelPage3.
    /// </summary>
    [Fact]
    public void TheGarageLeavesForTheLevelPageOfTheSavedBackgroundOrForCarSelection()
    {
        Assert.Equal("LevelPage", SceneAfter("open Update", "UpdateScripts.play"));
        Save("bg2checker", 1);
        Assert.Equal("LevelPage2", SceneAfter("open Update", "UpdateScripts.play"));
        Save("bg2checker", 2);
        Assert.Equal("LevelPage3", SceneAfter("open Update", "UpdateScripts.play"));
        Assert.Equal("CarSelection", SceneAfter("open Update", "UpdateScripts.BackClick"));
    }

    /// <summary>
    /// completeGame1 unlocks the second entry and shows its text, and completeGame88 unlocks entry
    /// eight. With sound on, checking unlocked entry eight plays the click once. next hides the
    /// first page group and back1click shows the level8 group. Each unlocked entry then loads its
    /// level, and the back button goes to the garage.
    /// </summary>
    [Fact]
    public void LevelPageOpensCompletedLevelsPagesAndGoesBack()
    {
        Save("completeGame1", 1);
        Save("completeGame88", 1);
        Run("open LevelPage");
        Assert.False(Get<Image>("LevelPageController/level2lock").enabled);
        Assert.True(Get<Text>("LevelPageController/T2").enabled);
        Assert.False(Get<Image>("LevelPageController/level8lock").enabled);

        MainMenuController1.soundclick = 1;
        Run("LevelPageController.checksound8");
        Assert.Equal(1, Plays("LevelPageController"));

        Run("LevelPageController.next");
        Assert.False(Shown("LevelPageController/level1"));
        Run("LevelPageController.back1click");
        Assert.True(Shown("LevelPageController/level8"));

        Assert.Equal("Level8", SceneAfter("LevelPageController.level8click"));
        Assert.Equal("Level1", SceneAfter("open LevelPage", "LevelPageController.level1Click"));
        Assert.Equal("Update", SceneAfter("open LevelPage", "LevelPageController.levelpageback"));
    }

    /// <summary>
    /// Only a flag of exactly 1 unlocks an entry. Values of 2, 0 or a missing key leave the lock
    /// shown, the text hidden and the click silent. Their level buttons leave the scene on
    /// LevelPage.
    /// </summary>
    [Fact]
    public void ALevelWhoseFlagIsZeroMissingOrTwoStaysLockedAndSilent()
    {
        Save("completeGame3", 2);
        Save("completeGame4", 0);
        MainMenuController1.soundclick = 1;
        Run("open LevelPage", "LevelPageController.check3", "LevelPageController.check4", "LevelPageController.check5");
        Assert.True(Get<Image>("LevelPageController/level3lock").enabled);
        Assert.True(Get<Image>("LevelPageController/level4lock").enabled);
        Assert.True(Get<Image>("LevelPageController/level5lock").enabled);
        Assert.False(Get<Text>("LevelPageController/T3").enabled);
        Assert.Equal(0, Plays("LevelPageController"));

        Assert.Equal("LevelPage", SceneAfter("LevelPageController.level3click", "LevelPageController.level4click", "LevelPageController.level5click"));
    }

    /// <summary>
    /// The first entry of pages two and three needs no flag, opening Level9 and Level17. The second
    /// entry opens Level10 or Level18 by its completeGame flag. A locked third entry stays silent
    /// and does not load, so the click count is 1.
    /// </summary>
    [Fact]
    public void LevelPagesTwoAndThreeOpenTheirFirstEntryAlwaysAndTheOthersByFlag()
    {
        Save("completeGame10", 1);
        MainMenuController1.soundclick = 1;
        Run("open LevelPage2", "LevelPage2Controller.sound2", "LevelPage2Controller.sound3", "LevelPage2Controller.Level3");
        Assert.False(Get<Image>("LevelPage2Controller/lock2").enabled);
        Assert.True(Get<Image>("LevelPage2Controller/lock3").enabled);
        Assert.Equal(1, Plays("LevelPage2Controller"));
        Assert.Equal("LevelPage2", Scene);
        Assert.Equal("Level10", SceneAfter("LevelPage2Controller.Level2"));
        Assert.Equal("Level9", SceneAfter("open LevelPage2", "LevelPage2Controller.Level1"));
        Assert.Equal("Update", SceneAfter("open LevelPage2", "LevelPage2Controller.LevelPage2Back"));

        Save("completeGame18", 1);
        Run("open LevelPage3", "Level3PageController.sound2", "Level3PageController.sound3");
        Assert.False(Get<Image>("Level3PageController/lock2").enabled);
        Assert.Equal(1, Plays("Level3PageController"));
        Assert.Equal("Level18", SceneAfter("Level3PageController.Level2"));
        Assert.Equal("Level17", SceneAfter("open LevelPage3", "Level3PageController.Level1"));
        Assert.Equal("Update", SceneAfter("open LevelPage3", "Level3PageController.LevelPage3Back"));
    }
}
