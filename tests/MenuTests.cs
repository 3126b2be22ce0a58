/*
 * These tests run the example host as a player would. Every test first calls Start, which can take
 * a starting scene and a setup action. Do then presses buttons named as Menu.Button, waits with
 * "wait" and a number of seconds, or presses a key. The tests check the menu that is shown,
 * PlayerPrefs, the static GameRecord and StoreRecord values, component fields reached through Get,
 * and the lines collected in Output. Several tests also write GameRecord values directly between
 * commands to jump ahead in progress.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The menu jobs of ../shared/JOBS.md (1 to 7, 24, 25, 27, 28), through the example host.</summary>
public class MenuTests
{
    [Fact]
    public void LaunchShowsTheMainMenuWithTotalsAndKeyAWipesProgress()
    {
        Start();
        Assert.NotNull(Shown("MainScrean"));
        Assert.NotNull(Shown("MainMenu"));
        // GetInt falls back to 0 here, so these two checks pass only if launching stored 1 for
        // Music and for Sound.
        Assert.Equal(1, PlayerPrefs.GetInt("Music", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Sound", 0));
        Assert.Equal("100", Get<MainScreenMenu>().MoneyBar.text);

        MainMenuUI menu = Get<MainMenuUI>();
        // The scan image is expected to climb more than 40 units during one second of waiting.
        float low = menu.ScanImage.transform.position.y;
        Do("wait 1");
        Assert.True(menu.ScanImage.transform.position.y > low + 40);

        // Writing the coin total directly and waiting a tenth of a second checks that the money
        // bar picks up a later change, not only the launch value.
        GameRecord.CollectedCoins = 500;
        Do("wait 0.1");
        Assert.Equal("500", Get<MainScreenMenu>().MoneyBar.text);
        Do("key A");
        // Key A puts the coins back to 100, the same total the bar showed right after launch.
        Assert.Equal(100, GameRecord.CollectedCoins);
    }

    [Fact]
    public void StoreFlagOpensTheGunsMenuOnceAndIsCleared()
    {
        // The setup sets the flag early enough that the launch opens GunsMenu in place of
        // MainMenu, and the launch is expected to clear the flag.
        Start(setup: () => GameRecord.storeFlag = true);
        Assert.NotNull(Shown("GunsMenu"));
        Assert.Null(Shown("MainMenu"));
        Assert.False(GameRecord.storeFlag);
    }

    [Fact]
    public void MainMenuButtonsOpenPagesAndScreens()
    {
        Start();
        // Do runs its commands in order; each of the three link buttons is expected to log one
        // Application.OpenURL line.
        Do("MainMenu.ShareButton", "MainMenu.RateusButton", "MainMenu.MoreGamesButton");
        Assert.Contains("Application.OpenURL: https://www.google.com/", Output);
        Assert.Contains("Application.OpenURL: https://store.example/apps/details?id=com.example.navalgame", Output);
        Assert.Contains("Application.OpenURL: https://store.example/apps/developer?id=Example+Studio", Output);

        Do("MainMenu.SettingButton");
        Assert.NotNull(Shown("SettingMenu"));
        Assert.Null(Shown("MainMenu"));
        // Each Back button leads to MainMenu, which is why the next main-menu button can be
        // pressed straight after it.
        Do("SettingMenu.BackButton", "MainMenu.playbutton");
        Assert.NotNull(Shown("MissionMenu"));
        Do("MissionMenu.BackButton", "MainMenu.StoreButton");
        Assert.NotNull(Shown("GunsMenu"));
        Do("GunsMenu.BackButton", "MainMenu.ExitButton");
        Assert.NotNull(Shown("ExitMenu"));
    }

    [Fact]
    public void SettingsFollowAndToggleTheSoundAndMusicPreferences()
    {
        // A stored Music value of 0 is kept through launch, unlike the default run, so the music
        // button starts on sound_off and the background music starts muted.
        Start(setup: () => PlayerPrefs.SetInt("Music", 0));
        Do("MainMenu.SettingButton");
        SettingMenu settings = Get<SettingMenu>();
        soundManager sound = Get<soundManager>();
        Assert.Equal("sound_off", Sprite(settings.thisBtn));
        Assert.True(sound.bgMusic.mute);

        Do("SettingMenu.MusicBtn");
        Assert.Equal(1, PlayerPrefs.GetInt("Music", 0));
        Assert.Equal("sound_on", Sprite(settings.thisBtn));
        Assert.Equal(1f, sound.bgMusic.volume);

        Do("SettingMenu.SoundBtn");
        // The fallback is 1 here, so reading 0 proves the button wrote 0 and that the key is not
        // just missing.
        Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
        Assert.Equal("click_off", Sprite(settings.clickbtn));
        Assert.Contains("Sound off", Output);

        // SoundCheck and clickCheck share the Test key: the first press writes 0 and mutes the
        // music, and the second writes 1 and leaves the sound effects unmuted.
        Do("SoundCheck.BtnClick");
        Assert.Equal(0, PlayerPrefs.GetInt("Test", 1));
        Assert.Equal("sound_off", Sprite(Get<SoundCheck>().thisBtn));
        Assert.True(sound.bgMusic.mute);
        Do("clickCheck.BtnClick");
        Assert.Equal(1, PlayerPrefs.GetInt("Test", 1));
        Assert.False(sound.sound.mute);

        Do("SettingMenu.StoreButton");
        Assert.NotNull(Shown("StoreMenu"));
    }

    [Fact]
    public void ExitPromptQuitsOrGoesBack()
    {
        Start();
        // No returns to the main menu; Yes is expected to set Engine.QuitRequested and also to log
        // Application.Quit.
        Do("MainMenu.ExitButton", "ExitMenu.NoButton");
        Assert.NotNull(Shown("MainMenu"));
        Do("MainMenu.ExitButton", "ExitMenu.YesButton");
        Assert.True(Engine.QuitRequested);
        Assert.Contains("Application.Quit", Output);
    }

    [Fact]
    public void LockedMissionsStayShutUntilTheirLevelsOpen()
    {
        Start();
        Do("MainMenu.playbutton");
        MissionMenu missions = Get<MissionMenu>();
        Assert.True(Showing(missions.Lock1) && Showing(missions.Lock2));
        // With default progress, the press carrying the argument 2 leaves MissionMenu in place and
        // opens no LevelMenu_2.
        Do("MissionMenu.Mission2Button 2");
        Assert.NotNull(Shown("MissionMenu"));
        Assert.Null(Shown("LevelMenu_2"));
        Do("MissionMenu.Mission1Button 1");
        Assert.NotNull(Shown("LevelMenu_1"));
        Assert.Equal(1, GameRecord.SelectedMission);

        // With OpenedLevel at 10, Lock1 is expected to be gone while Lock2 stays, so mission 3 is
        // still refused and mission 2 now opens.
        GameRecord.OpenedLevel = 10;
        Do("LevelMenu_1.BackButton");
        missions = Get<MissionMenu>();
        Assert.False(Showing(missions.Lock1));
        Assert.True(Showing(missions.Lock2));
        Do("MissionMenu.Mission3Button 3");
        Assert.Null(Shown("LevelMenu_3"));
        Do("MissionMenu.Mission2Button 2");
        Assert.NotNull(Shown("LevelMenu_2"));
    }

    [Fact]
    public void TheCarouselEasesToTheNearestMissionUnlessDragged()
    {
        Start();
        Do("MainMenu.playbutton");
        MissionMenu missions = Get<MissionMenu>();
        // While a drag is on, the carousel must leave Bg where it was put, so the -400 still holds
        // after a second.
        Do("MissionMenu.Startdrag");
        missions.Bg.anchoredPosition = new Vector2(-400, 0);
        Do("wait 1");
        Assert.Equal(-400f, missions.Bg.anchoredPosition.x);
        // After Stopdrag and three seconds, Bg is expected to have eased from -400 to within 2
        // units of -300.
        Do("MissionMenu.Stopdrag", "wait 3");
        Assert.InRange(missions.Bg.anchoredPosition.x, -302f, -298f);
    }

    [Fact]
    public void AnOpenLevelLoadsPlayGameAfterTheLoadingScreen()
    {
        // OpenedLevel 2 should make button index 2 unlocked and index 3 locked; NextBtn stays off
        // until a level is picked.
        Start(setup: () => GameRecord.OpenedLevel = 2);
        Do("MainMenu.playbutton", "MissionMenu.Mission1Button 1");
        LevelSelection levels = Get<LevelSelection>();
        Assert.Equal("level_unlocked", Sprite(levels.levelBtn1[2]));
        Assert.Equal("level_locked", Sprite(levels.levelBtn1[3]));
        Assert.False(levels.NextBtn.interactable);

        Do("levelBtn1[2].Rotatefunc");
        Assert.True(levels.NextBtn.interactable);
        Assert.True(Showing(levels.Discription));
        // Picking index 2 fills the description with mission 1 and level 2, together with a money
        // value of 100 and a gold value of 4.
        Assert.Equal("Mission : 1\nLevel : 2\nSHOTGUN!!", levels.Discription.text);
        Assert.Equal("100", levels.money.text);
        Assert.Equal("4", levels.gold.text);

        Do("LevelMenu_1.NextButtonFunc");
        Assert.NotNull(Shown("LoadingScrean"));
        Assert.Equal(2, GameRecord.SelectedLevel);
        // The scene index is still 0 after 4.9 seconds and is 1 by 5.1 seconds, so the load is
        // expected at about five seconds after NextButtonFunc.
        Do("wait 4.9");
        Assert.Equal(0, Application.loadedLevel);
        Do("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ALockedLevelShowsTheLockedPopUp()
    {
        Start();
        // With default progress, level 3 is locked, so Next shows LockedPopup in place of the
        // loading screen.
        Do("MainMenu.playbutton", "MissionMenu.Mission1Button 1", "levelBtn1[3].Rotatefunc", "LevelMenu_1.NextButtonFunc");
        LevelSelection levels = Get<LevelSelection>();
        Assert.True(Showing(levels.LockedPopup));
        // The ok button hides the popup, and six seconds later scene 0 is still loaded, so no load
        // was started.
        Do("LevelMenu_1.okbutton", "wait 6");
        Assert.False(Showing(levels.LockedPopup));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void StoreHubOpensEachShop()
    {
        Start();
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton");
        Assert.NotNull(Shown("Guns"));
        Do("Guns.BackButton", "StoreMenu.ArmorButton");
        Assert.NotNull(Shown("Armor"));
        // The Armor and health Back buttons lead to MainMenu, so the store hub is reopened through
        // Settings before each shop.
        Do("Armor.BackButton", "MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.healthButton");
        Assert.NotNull(Shown("health"));
        Do("health.BackButton", "MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.ForwardArrowButton");
        Assert.NotNull(Shown("StoreMenu"));
        Do("StoreMenu.BackButton");
        Assert.NotNull(Shown("MainMenu"));
    }

    [Fact]
    public void Scene01RecordsTheLevelAndGoesBackToLevelOne()
    {
        // The scene name makes Scene01 the first scene, and the setup puts both OpenedLevel and
        // SelectedLevel at 2 before it starts.
        Start("Scene01", () => GameRecord.OpenedLevel = GameRecord.SelectedLevel = 2);
        Assert.NotNull(Shown("Scene01"));
        Do("Scene01.UpdateLevelRecord");
        // From level 2, one update is expected to raise both values to 3 and to set the unlocked
        // weapon to 2 and the weapon unlock level to 5.
        Assert.Equal(3, GameRecord.OpenedLevel);
        Assert.Equal(3, GameRecord.SelectedLevel);
        Assert.Equal(2, StoreRecord.UnlockedWeapon);
        Assert.Equal(5, StoreRecord.WeaponUnLockLevel);

        // Back is expected to set SelectedLevel to 1 and reload Scene01, which appears in Output;
        // ResetGame then brings OpenedLevel back to 1.
        Do("Scene01.BackButton");
        Assert.Equal(1, GameRecord.SelectedLevel);
        Assert.Contains("Application.LoadLevel: Scene01", Output);
        Do("MainMenuScene02.ResetGame");
        Assert.Equal(1, GameRecord.OpenedLevel);
    }

    [Fact]
    public void Scene01CrossesAMissionBoundary()
    {
        Start("Scene01", () =>
        {
            GameRecord.OpenedLevel = GameRecord.SelectedLevel = 9;
            StoreRecord.WeaponUnLockLevel = 30;
        });
        // From level 9, one update is expected to give OpenedLevel 11 and mission 2.
        Do("Scene01.UpdateLevelRecord");
        Assert.Equal(11, GameRecord.OpenedLevel);
        Assert.Equal(2, GameRecord.SelectedMission);

        // With SelectedLevel moved to 19, the next update is expected to give 21 and mission 3,
        // while OpenedLevel stays at 11.
        GameRecord.SelectedLevel = 19;
        Do("Scene01.UpdateLevelRecord");
        Assert.Equal(21, GameRecord.SelectedLevel);
        Assert.Equal(3, GameRecord.SelectedMission);
        Assert.Equal(11, GameRecord.OpenedLevel);
    }

    [Fact]
    public void LevelDataIsReadFromResources()
    {
        Start();
        // The Items resource is expected to list 30 levels; index 2 is level 3, with 15 enemies, a
        // wavelength of 5 and 105 seconds, while the first level has 60 seconds.
        levelcontainer levels = levelcontainer.Load("Items");
        Assert.Equal(30, levels.Levels.Count);
        Level third = levels.Levels[2];
        Assert.Equal(3, third.name);
        Assert.Equal(15, third.Enemy);
        Assert.Equal(5, third.Wavelength);
        Assert.Equal(105f, third.Time);
        Assert.Equal(60f, levels.Levels[0].Time);
        Assert.Equal(3, PositionContainer.Load("Points").Positions.Count);

        GameRecord.SelectedLevel = 3;
        // The level loaders are added to a fresh object after launch, and the tenth-of-a-second
        // wait gives them frames to run before Output is read for level 3.
        new GunController().RestrictMouseLook();
        GameObject loaders = new GameObject("loaders");
        loaders.AddComponent<levelLoader>();
        loaders.AddComponent<PositionLoader>();
        Do("wait 0.1");
        Assert.Contains("Level -3  (-60,60)\nMission 1, level 3: eliminate 15 enemies.", Output);
        Assert.Contains("Level -2  (-60,60)\n(-30,30)", Output);
    }

    [Fact]
    public void AdAndPageRequestsReachTheStandIns()
    {
        Start();
        Do("MainMenu.BtnPressed");
        Assert.Contains("Ads: interstitial requested", Output);
        Do("openurl.game1", "openurl.game2", "openurl.game3");
        // Splitting on the prefix of the store details page gives one more piece than there are
        // matches, so 3 matches give 4 pieces and 4 - 1 = 3.
        Assert.Equal(3, Output.Split("Application.OpenURL: https://play.google.com/store/apps/details?id=").Length - 1);
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        // GetTempFileName creates the file, so deleting it leaves a path with no saved preferences
        // for the first run.
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.Delete(file);
        Start();
        // The lines fed to standard input are read as commands by Program.Main, which saves
        // preferences to the given file; buying one pack is expected to leave 26 pistol bullets.
        System.Console.SetIn(new System.IO.StringReader("MainMenu.StoreButton\nGunsMenu.BuybulletsFunc\nBuyBulletsPistol.PackOf1BuyButton\nBuyBulletsPistol.YesButton\n"));
        Example.Program.Main(new[] { "--prefs", file });
        Assert.Equal(26, StoreRecord.PistolBulletsCount);

        // DeleteAll and empty input leave the file as the only source, so the 26 bullets must come
        // back from it when the host runs a second time.
        PlayerPrefs.DeleteAll();
        System.Console.SetIn(new System.IO.StringReader(""));
        Example.Program.Main(new[] { "--prefs", file });
        Assert.Equal(26, StoreRecord.PistolBulletsCount);
        // After the restart, coins and the money bar are expected to read 0, not the 100 seen
        // after a plain Start.
        Assert.Equal(0, GameRecord.CollectedCoins);
        Assert.Equal("0", Get<MainScreenMenu>().MoneyBar.text);
        System.IO.File.Delete(file);
    }
}
