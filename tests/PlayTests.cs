/*
 * Plays whole levels of the PlayGame scene to check a level's rules. These cover spawning by level
 * band, damage per gun and target, the clip and reload, gun switching, zoom, enemy and tank fire
 * against health and armour, waves, medkits, failing, winning and its rewards, pausing and aiming.
 * Level sets GameRecord fields in Start's setup callback, so they are in place before the scene
 * loads, and then taps the objective. Clear and OnlyOneSoldier cut the spawned enemies down so a
 * single target can be shot. Time passes only through Do("wait …"), so each expected health,
 * position or timer value follows from the waits written next to it.
 */
using System;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;
using static Play;
using Object = UnityEngine.Object;

/// <summary>The jobs of a level (15 to 23 of ../shared/JOBS.md) through the host's PlayGame scene.</summary>
public class PlayTests
{
    /// <summary>PlayGame at that level, with the gun of the last session selected, after the objective is tapped.</summary>
    static UIController Level(int level, Action setup = null)
    {
        Start("PlayGame", () =>
        {
            GameRecord.SelectedLevel = GameRecord.OpenedLevel = level;
            // Integer division maps levels to missions: 1–10 give mission 1, 11–20 mission 2, and
            // 21–30 mission 3.
            GameRecord.SelectedMission = (level - 1) / 10 + 1;
            setup?.Invoke();
            // The gun is copied after the caller's setup has run, so a setup that sets
            // StoreRecord.EquipedGun decides the starting gun.
            GameRecord.SelectedGun = StoreRecord.EquipedGun;
        });
        // The countdown only starts after this tap; the level-start test shows the timer text
        // empty before it.
        Do("Objective.tapButton");
        return Get<UIController>();
    }

    /// <summary>Removes every enemy, tank and helicopter of the first wave.</summary>
    static void Clear()
    {
        foreach (enemy e in Soldiers())
            Object.Destroy(e.gameObject);
        foreach (HeliCopter h in Object.FindObjectsOfType<HeliCopter>())
            Object.Destroy(h.gameObject);
        foreach (Tank t in Object.FindObjectsOfType<Tank>())
            Object.Destroy(t.gameObject);
        // Object.Destroy takes effect at the end of a frame, so the wait clears the wave before
        // the caller spawns its own tank or helicopter.
        Do("wait 0.1");
    }

    static enemy[] Soldiers()
    {
        return Object.FindObjectsOfType<enemy>();
    }

    /// <summary>Leaves one soldier, nearest the camera, and the count at one.</summary>
    static enemy OnlyOneSoldier()
    {
        // Sorting by z puts the soldier with the lowest z first, and that one is kept.
        enemy[] soldiers = Soldiers().OrderBy(e => e.transform.position.z).ToArray();
        foreach (enemy e in soldiers.Skip(1))
            Object.Destroy(e.gameObject);
        // With the count at one, killing the kept soldier ends the level.
        GameRecord.tolalEnemies = 1;
        Do("wait 0.1");
        return soldiers[0];
    }

    [Fact]
    public void FromTheMainMenuLevelOneIsWonAndLevelTwoLost()
    {
        Start();
        Do("MainMenu.playbutton", "MissionMenu.Mission1Button 1", "levelBtn1[1].Rotatefunc", "LevelMenu_1.NextButtonFunc", "wait 5", "Objective.tapButton");
        // Level 1 is reached through the menus and played by reloading and firing up to 40 times,
        // stopping as soon as MissionCompleted shows. The win shows 50 in money, leaves coins at
        // 150 and opens level 2.
        for (int shot = 0; shot < 40 && Shown("MissionCompleted") == null; shot++)
            Do("UIController.ReloadButtonFunc", "UIController.FireButtonFunc", "wait 0.6");
        Assert.NotNull(Shown("MissionCompleted"));
        Assert.Equal("50", Get<MissionComplete>().money.text);
        Assert.Equal(150, GameRecord.CollectedCoins);
        Assert.Equal(2, GameRecord.OpenedLevel);

        // Next and a tap start level 2. With 100 s passing and no shots fired, that level fails
        // with its count at 10.
        Do("MissionCompleted.Next", "Objective.tapButton", "wait 100");
        Assert.Equal(2, GameRecord.SelectedLevel);
        Assert.NotNull(Shown("MissionFailed"));
        Assert.Equal(10, GameRecord.tolalEnemies);
    }

    [Fact]
    public void ALevelStartsWithItsTimerClipMissionPanelObjectiveAndFirstWave()
    {
        // This start does not tap the objective. Level 14 with the pistol shows mission 2's panel,
        // a clip of 4 and a count of 70. The first wave has five soldiers and helicopters counted
        // together, matching a Wavelength of 5. The Music preference reads 0 until the tap sets it
        // to 1.
        Start("PlayGame", () =>
        {
            GameRecord.SelectedLevel = 14;
            GameRecord.SelectedMission = 2;
            GameRecord.SelectedGun = 1;
        });
        UIController ui = Get<UIController>();
        Assert.True(Showing(ui.mission2));
        Assert.False(Showing(ui.mission1));
        Assert.Equal("4", ui.bulletcounttxt.text);
        Assert.Equal("LEVEL 14\nELIMINATE 70 ENEMIES", Get<Objective>().discription.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Music", 1));
        Assert.Equal(70, GameRecord.tolalEnemies);
        Assert.Equal(5, GameRecord.Wavelength);
        Assert.Equal(5, Soldiers().Length + Object.FindObjectsOfType<HeliCopter>().Length);
        Assert.Contains("Mission 2, level 14: eliminate 70 enemies.", Output);

        // The timer text stays empty through 3 s without a tap; one second after the tap it reads
        // "04 : 28".
        Do("wait 3");
        Assert.Equal("", ui.timeRemaining_txt.text);
        Do("Objective.tapButton", "wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Music", 0));
        Assert.Null(Shown("Objective"));
        Assert.Equal("04 : 28", ui.timeRemaining_txt.text);
    }

    [Fact]
    public void EachBandSpawnsItsOwnMixOfFiveEnemies()
    {
        // One level is sampled from each five-level band. Every level spawns five enemies in all,
        // with tanks only above 20, helicopters only above 10, and paratroopers (enemytype 1) from
        // level 6 on.
        foreach (int level in new[] { 1, 6, 11, 16, 21, 26 })
        {
            Start("PlayGame", () => GameRecord.SelectedLevel = level);
            int tanks = Object.FindObjectsOfType<Tank>().Length, helis = Object.FindObjectsOfType<HeliCopter>().Length;
            int paratroopers = Soldiers().Count(e => e.enemytype == 1);
            Assert.Equal(5, Soldiers().Length + tanks + helis);
            Assert.True(level > 20 || tanks == 0);
            Assert.True(level > 10 || helis == 0);
            Assert.Equal(level > 5, paratroopers > 0);
            EnemyController spawner = Get<EnemyController>();
            // The index of the shown mission panel, plus one, must equal (level − 1) / 10 + 1, so
            // level 16 must show mission2. FindIndex gives −1 when no panel shows, which makes the
            // left side 0 and fails the check.
            Assert.Equal((level - 1) / 10 + 1, new[] { spawner.mission1, spawner.mission2, spawner.mission3 }.ToList().FindIndex(m => Showing(m)) + 1);
        }
    }

    [Fact]
    public void SoldiersSpawnOnlyAtSlotsOneToTwenty()
    {
        Start("PlayGame");
        EnemyController spawner = Get<EnemyController>();
        // Eight extra waves spread soldiers over many spawn points. Enemypos[0] is left out of the
        // allowed z values, and soldiers that have a parent are not checked.
        for (int wave = 0; wave < 8; wave++)
            spawner.GenrateEnemy();
        float[] slots = spawner.Enemypos.Skip(1).Select(p => p.transform.position.z).ToArray();
        foreach (enemy soldier in Soldiers().Where(e => e.transform.parent == null))
            Assert.Contains(soldier.transform.position.z, slots);
    }

    [Fact]
    public void FiringAtASoldierAheadTakesFiftyOnTheBodyAndKillsWithAHeadShot()
    {
        UIController ui = Level(1, () => StoreRecord.EquipedGun = 1);
        enemy soldier = OnlyOneSoldier();
        // The Die1 clip is set to 2 s. That is why the soldier is still present 2.2 s after the
        // killing shot and gone by 3 s.
        soldier.GetComponent<Animator>().lengths["Die1"] = 2;
        MyGuns gun = Get<MyGuns>();
        float pressed = Time.time;
        Do("MyGuns.FireButtonFunc");
        // Pressing MyGuns' fire sets TimeDelay to the press time plus PistolTimeDelay.
        Assert.Equal(gun.PistolTimeDelay, gun.TimeDelay - pressed, 3);
        // One shot spends one of four rounds and plays the pistol sound and the muzzle flash. A
        // body hit halves health to 50, and the crosshair is green while aimed at the body.
        Do("UIController.FireButtonFunc");
        Assert.Equal("3", ui.bulletcounttxt.text);
        Assert.Contains("Sound: PistolShoot", Output);
        Assert.True(Showing(Get<BulletLauncher>().muzzleFlash));
        Assert.Equal(50f, soldier.Helth.value);
        Assert.Equal(new Color(0, 1, 0, 1), Get<MyGuns>().crosshairImg.color);

        // Raising the aim twice with upPos turns the crosshair red at alpha 0.8, and the next
        // shot, a head shot, takes health to 0.
        Do("GunController.upPos", "GunController.upPos", "wait 0.1");
        Assert.Equal(new Color(1, 0, 0, 0.8f), Get<MyGuns>().crosshairImg.color);
        Do("UIController.FireButtonFunc", "wait 0.5");
        Assert.Equal(0f, soldier.Helth.value);
        Do("wait 1.7");
        Assert.True(soldier);
        Do("wait 0.8");
        Assert.False(soldier);
        Assert.Equal(0, GameRecord.tolalEnemies);
        // The count reached 0 with this kill, so MissionCompleted shows.
        Assert.NotNull(Shown("MissionCompleted"));
    }

    [Fact]
    public void ABazookaShotDestroysATankWithABlast()
    {
        // Gun 5 on level 21 is the bazooka. With the wave cleared, one shot at a tank 4 units
        // ahead plays the shot and blast sounds and raises smoke.
        Level(21, () => StoreRecord.EquipedGun = 5);
        Clear();
        Object.Instantiate(Get<EnemyController>().tanker, new Vector3(0, 0, 4), Quaternion.identity);
        GameRecord.tolalEnemies = 3;
        Do("wait 0.1", "UIController.FireButtonFunc");
        Assert.Contains("Sound: BazukaShoot", Output);
        Assert.Contains("Sound: Tank_and_heli_blast", Output);
        Assert.NotNull(Shown("SmokeParticle"));
        // Damaging the tank again after the blast, together with the final check that no "Error"
        // was logged, covers hits on a tank that is already dying.
        Get<Tank>().RecieveDamage(10);
        Do("wait 1.1");
        Assert.Null(Shown("tanker"));
        Assert.Null(Shown("SmokeParticle"));
        // Within 1.1 s the tank and its smoke are gone and the count drops from 3 to 2.
        Assert.Equal(2, GameRecord.tolalEnemies);

        Object.Instantiate(Get<EnemyController>().Helicop, new Vector3(0, 0, 4), Quaternion.identity);
        // After reloading and waiting 2.3 s, a second bazooka shot brings a helicopter down the
        // same way, and the count drops to 1.
        Do("UIController.ReloadButtonFunc", "wait 2.3", "UIController.FireButtonFunc", "wait 1.1");
        Assert.Null(Shown("Helicop"));
        Assert.Equal(1, GameRecord.tolalEnemies);
        Assert.DoesNotContain("Error", Output);
    }

    [Fact]
    public void AGunTakesTenFromAHelicopter()
    {
        Level(11, () => StoreRecord.EquipedGun = 1);
        Clear();
        Object.Instantiate(Get<EnemyController>().Helicop, new Vector3(0, 0, 4), Quaternion.identity);
        // Nine pistol hits, each after a reload, leave the helicopter flying and the tenth
        // destroys it, so each hit takes ten.
        for (int shot = 0; shot < 9; shot++)
            Do("UIController.ReloadButtonFunc", "UIController.FireButtonFunc", "wait 0.5");
        Assert.NotNull(Shown("Helicop"));
        Do("UIController.FireButtonFunc", "wait 0.6");
        Assert.Null(Shown("Helicop"));
    }

    [Fact]
    public void AnEmptyClipDisablesFireAndReloadRefillsIt()
    {
        UIController ui = Level(1, () => StoreRecord.EquipedGun = 1);
        // Four shots empty the four-round clip, yet the button is still interactable afterwards.
        for (int shot = 0; shot < 4; shot++)
            Do("UIController.FireButtonFunc", "wait 0.5");
        Assert.True(ui.firebutton.interactable);
        // Fire is disabled only by the press made on the empty clip. Reload then refills the clip
        // to 4 and enables fire again.
        Do("UIController.FireButtonFunc");
        Assert.False(ui.firebutton.interactable);
        Assert.Equal("0", ui.bulletcounttxt.text);

        Do("UIController.ReloadButtonFunc");
        Assert.True(ui.firebutton.interactable);
        Assert.Equal("4", ui.bulletcounttxt.text);
        Assert.Contains("Sound: PistolReload", Output);
    }

    [Fact]
    public void SwitchGoesToTheNextBoughtGunAndWrapsToThePistol()
    {
        UIController ui = Level(1, () =>
        {
            StoreRecord.UnlockedWeapon = 5;
            StoreRecord.MiniGunBought = 1;
            StoreRecord.BazukaBought = 1;
            StoreRecord.EquipedGun = 1;
        });
        GameObject[] guns = Get<GunController>().Guns;
        // With weapons unlocked up to 5 and only the minigun (3) and bazooka (5) bought, switching
        // goes 1 → 3 → 5 → 1 and skips guns that were not bought. Each switch shows that gun's
        // clip: 0 for the minigun here, 1 for the bazooka and 4 for the pistol.
        Do("UIController.SwitchButtonFunc", "wait 0.1");
        Assert.Equal(3, GameRecord.SelectedGun);
        Assert.True(Showing(guns[3]));
        Assert.False(Showing(guns[1]));
        Assert.Equal("0", ui.bulletcounttxt.text);
        Do("UIController.SwitchButtonFunc", "wait 0.1");
        // Switching also writes the new gun to StoreRecord.EquipedGun.
        Assert.Equal(5, GameRecord.SelectedGun);
        Assert.Equal(5, StoreRecord.EquipedGun);
        Assert.Equal("1", ui.bulletcounttxt.text);
        Do("UIController.SwitchButtonFunc", "wait 0.1");
        Assert.Equal(1, GameRecord.SelectedGun);
        Assert.Equal("4", ui.bulletcounttxt.text);
    }

    [Fact]
    public void SwitchStaysOnThePistolUntilAnotherGunIsUnlocked()
    {
        Level(1, () =>
        {
            StoreRecord.sniperBought = 1;
            StoreRecord.EquipedGun = 1;
        });
        // UnlockedWeapon is not raised, so switching keeps the pistol even though sniperBought is
        // set.
        Do("UIController.SwitchButtonFunc");
        Assert.Equal(1, GameRecord.SelectedGun);
    }

    [Fact]
    public void ZoomSwapsTheCrosshairForTheScopeAndTheSliderSetsTheView()
    {
        Level(1, () => StoreRecord.EquipedGun = 2);
        MyGuns gun = Get<MyGuns>();
        Assert.False(Showing(gun.bgZoom));
        // ZoomFunc1 on gun 2 sets isZoomed, shows the scope background, hides the crosshair and
        // disables the gun camera. ZoomFunc2 undoes each of these.
        Do("MyGuns.ZoomFunc1");
        Assert.True(GameRecord.isZoomed);
        Assert.True(Showing(gun.bgZoom));
        Assert.False(Showing(gun.crosshairImg));
        Assert.False(gun.GunCamera.enabled);

        // The slider value becomes the FPS camera's field of view.
        Do("slide ZoomGameplaySlider 30");
        Assert.Equal(30f, gun.FpsCamera.fieldOfView);
        Do("MyGuns.ZoomFunc2");
        Assert.False(GameRecord.isZoomed);
        Assert.True(Showing(gun.crosshairImg));
        Assert.True(gun.GunCamera.enabled);
    }

    [Fact]
    public void TheMinigunFiresWhileHeldAndReloadsTenSecondsAfterRunningDry()
    {
        UIController ui = Level(1, () => StoreRecord.EquipedGun = 3);
        Assert.True(Showing(ui.minibutton));
        Assert.False(Showing(ui.firebutton));
        // The minigun replaces the fire button with minibutton. Holding the trigger for 0.2 s
        // empties its clip and sets reloadmini.
        Do("UIController.istriggerpressed", "wait 0.2");
        Assert.Equal("0", ui.bulletcounttxt.text);
        Assert.True(GameRecord.reloadmini);
        // The refill to 4 comes between 9.5 s and 10.1 s after the trigger is released.
        Do("UIController.istriggerrelease", "wait 9.5");
        Assert.Equal("0", ui.bulletcounttxt.text);
        Do("wait 0.6");
        Assert.Equal("4", ui.bulletcounttxt.text);
    }

    [Fact]
    public void SoldiersFireOnTheirTimersEachShotTakingTheArmourFactor()
    {
        UIController ui = Level(1, () => StoreRecord.EquipedArmor = 3);
        enemy soldier = OnlyOneSoldier();
        Animator anim = soldier.GetComponent<Animator>();
        // With Fire set to 3 s and Die1 to 20 s, the firing timing and the long death can both be
        // timed.
        anim.lengths["Fire"] = 3;
        anim.lengths["Die1"] = 20;
        Do("wait 4.7");
        Assert.Equal(100f, ui.Helth.value);
        // No hit lands in the first 4.7 s. The loop waits in 0.1 s steps, for at most 5.4 s more,
        // until the first hit. With armour 3 that hit costs 0.5, leaving 99.5.
        for (int step = 0; step < 54 && ui.Helth.value == 100f; step++)
            Do("wait 0.1");
        Assert.Equal(99.5f, ui.Helth.value);
        Assert.Contains("Sound: EnemyFiring", Output);
        // While firing, the soldier stands upright and turned 180° about y.
        Assert.Equal(0f, soldier.transform.rotation.eulerAngles.x, 1);
        Assert.Equal(180f, soldier.transform.rotation.eulerAngles.y, 1);
        // Fire plays for its 3 s length and then gives way to Still.
        Do("wait 2.8");
        Assert.Equal("Fire", anim.GetCurrentAnimatorClipInfo(0)[0].clip.name);
        Do("wait 0.4");
        Assert.Equal("Still", anim.GetCurrentAnimatorClipInfo(0)[0].clip.name);

        // The 100 damage starts Die1, which lasts 20 s, so the soldier is still there after 12 s
        // and has dealt no further damage.
        soldier.RecieveDamage(100);
        Do("wait 12");
        Assert.True(soldier);
        Assert.Equal(99.5f, ui.Helth.value);
    }

    [Fact]
    public void ATankFiresAfterTwentySecondsAndItsRocketHitsTheCamera()
    {
        UIController ui = Level(21);
        Clear();
        Object.Instantiate(Get<EnemyController>().tanker, new Vector3(0, 0, 3), Quaternion.identity);
        // The tank, 3 units ahead, fires once 20 s after appearing: health is full at 19.9 s.
        Do("wait 19.9");
        Assert.Equal(100f, ui.Helth.value);
        Do("wait 0.2");
        // Health drops by 16.75 when the tank fires, and by another 16.75, to 66.5, when the
        // rocket reaches the camera and is removed.
        Assert.Equal(83.25f, ui.Helth.value);
        Assert.NotNull(Shown("rocket"));
        Do("wait 0.5");
        Assert.Null(Shown("rocket"));
        Assert.Equal(66.5f, ui.Helth.value, 3);
    }

    [Fact]
    public void ABoatSailsToItsWaypointAndStopsShortOfIt()
    {
        Level(1);
        // A small boat placed at z 20 is near 18 after 2 s and near 17.5 two seconds after that.
        GameObject boat = (GameObject)Object.Instantiate(Get<EnemyController>().smallboat, new Vector3(0, 0, 20), Quaternion.identity);
        Do("wait 2");
        Assert.Equal(18f, boat.transform.position.z, 1);
        Do("wait 2");
        Assert.Equal(17.5f, boat.transform.position.z, 1);
    }

    [Fact]
    public void ParatroopersDropToTheirSpawnPointAndLoseTheirParachutes()
    {
        Level(6);
        enemy paratrooper = Soldiers().First(e => e.enemytype == 1);
        Assert.True(paratrooper.transform.position.y > 90);
        Assert.NotNull(paratrooper.GetComponent<Rigidbody>());
        // The parachute's Landed clip is set to 3 s. The chute therefore still exists 2.8 s after
        // landing and is gone by 3.2 s.
        paratrooper._parashoot.GetComponent<Animator>().lengths["Landed"] = 3;
        // Landing is detected by the Rigidbody being removed, checked every 0.1 s for up to 10 s.
        // At that point the capsule collider is also gone and the soldier is at ground level.
        for (int step = 0; step < 100 && paratrooper.GetComponent<Rigidbody>() != null; step++)
            Do("wait 0.1");
        Assert.True(paratrooper.transform.position.y < 0.1f);
        Assert.Null(paratrooper.GetComponent<Rigidbody>());
        Assert.Null(paratrooper.GetComponent<CapsuleCollider>());
        Do("wait 2.8");
        Assert.True(paratrooper._parashoot);
        Do("wait 0.4");
        Assert.False(paratrooper._parashoot);
    }

    [Fact]
    public void ANewWaveComesWhenTheCountLeftIsAMultipleOfTheWavelength()
    {
        Level(2);
        Assert.Equal(10, GameRecord.tolalEnemies);
        // Each first-wave soldier takes 100 and then another 50 while already dead.
        foreach (enemy e in Soldiers())
        {
            e.RecieveDamage(100);
            e.RecieveDamage(50);
        }
        // Level 2 starts with 10. After 1.6 s the count is 5, so each soldier counted once and the
        // second hits changed nothing. Because 5 is a multiple of the wavelength, five new
        // soldiers have spawned.
        Do("wait 1.6");
        Assert.Equal(5, GameRecord.tolalEnemies);
        Assert.Equal(5, Soldiers().Length);
    }

    [Fact]
    public void TheMedkitButtonComesAtHalfHealthAndRestoresIt()
    {
        UIController ui = Level(1, () => StoreRecord.CollectedMedipacks = 2);
        // With no armour each hit costs 16.75, so two hits leave 66.5 and the medkit button stays
        // disabled.
        Do("UIController.decresehealth", "UIController.decresehealth");
        Assert.Equal(66.5f, ui.Helth.value);
        Assert.False(ui.medikitBtn.interactable);
        // A third hit brings health to 49.75, shown as "49.75%". It flashes blood for less than
        // 0.1 s and enables the medkit button.
        ui.decresehealth();
        Assert.True(Showing(ui.blood));
        Do("wait 0.1");
        Assert.False(Showing(ui.blood));
        Assert.Equal("49.75%", ui.healthCount.text);
        Assert.True(ui.medikitBtn.interactable);

        // The medkit restores 100, spends one of two packs and shows "1/2".
        Do("UIController.HelthButton");
        Assert.Equal(100f, ui.Helth.value);
        Assert.Equal(1, StoreRecord.CollectedMedipacks);
        Assert.Equal("1/2", ui.medipackCount.text);
    }

    [Fact]
    public void AHitWithArmourThreeCostsLessThanOneWithNone()
    {
        UIController ui = Level(1, () => StoreRecord.EquipedArmor = 3);
        ui.decresehealth();
        // Armour 3 makes a hit cost 15.5 (100 → 84.5). The next hit, with armour set back to 0,
        // costs 16.75.
        Assert.Equal(84.5f, ui.Helth.value);
        StoreRecord.EquipedArmor = 0;
        ui.decresehealth();
        Assert.Equal(84.5f - 16.75f, ui.Helth.value, 3);
    }

    [Fact]
    public void AtZeroHealthTheMissionFailsAndTheStoreOpensOnTheGunsScreen()
    {
        UIController ui = Level(1);
        // Five hits of 16.75 leave 16.25, and MissionFailed is not yet shown.
        for (int hit = 0; hit < 5; hit++)
            ui.decresehealth();
        Assert.Equal(16.25f, ui.Helth.value, 3);
        Assert.Null(Shown("MissionFailed"));
        // The sixth hit reaches zero. Within 0.1 s MissionFailed opens without the award popup,
        // gameFailed is set, the failure screen and event are logged, and the timer stops.
        ui.decresehealth();
        Do("wait 0.1");
        Assert.NotNull(Shown("MissionFailed"));
        Assert.Null(Shown("AwardPopUp"));
        Assert.True(GameRecord.gameFailed);
        Assert.Contains("Analytics: screen MFSK_MissionFailed", Output);
        Assert.Contains("Analytics: event MFSK: FailedLevel: 1 / MFSK_MissionFailed", Output);
        string timer = ui.timeRemaining_txt.text;
        Do("wait 2");
        Assert.Equal(timer, ui.timeRemaining_txt.text);

        // Store from the failure screen loads scene 0 on the guns menu and clears gameFailed.
        Do("MissionFailed.Store");
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Shown("GunsMenu"));
        Assert.False(GameRecord.gameFailed);
    }

    [Fact]
    public void HomeFromAFailedLevelLeavesAMenuThatTakesTheNextPress()
    {
        Level(1);
        // With 100 s passing and no shots, the level fails. Home and then Play must reach the
        // mission menu with nothing logged as an error.
        Do("wait 100", "MissionFailed.Home", "MainMenu.playbutton");
        Assert.NotNull(Shown("MissionMenu"));
        Assert.DoesNotContain("Error", Output);
    }

    [Fact]
    public void TheFourthFailureOffersARewardedVideo()
    {
        UIController ui = Level(1, () => GameRecord.videoCounter = 2);
        // The counter was set to 2 and reads 3 once the level is ready, so starting the level
        // added one.
        Assert.Equal(3, GameRecord.videoCounter);
        for (int hit = 0; hit < 6; hit++)
            ui.decresehealth();
        Do("wait 0.1");
        Assert.NotNull(Shown("AwardPopUp"));
        // Watching requests a rewarded video, resets the counter to 0 and closes the popup.
        Do("AwardPopUp.watchButton");
        Assert.Contains("Ads: rewarded video requested", Output);
        Assert.Equal(0, GameRecord.videoCounter);
        Assert.Null(Shown("AwardPopUp"));

        // Replay reloads scene 1 with level 1's count of 5. Pause followed by Home then returns to
        // the main menu in scene 0.
        Do("MissionFailed.Replay");
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Shown("Objective"));
        Assert.Equal(5, GameRecord.tolalEnemies);
        Do("Objective.tapButton");
        Do("UIController.pauseButton", "Pause.HomeButton");
        Assert.Equal(0, Application.loadedLevel);
        Assert.NotNull(Shown("MainMenu"));
    }

    [Fact]
    public void TheLastKillOpensMissionCompletedWithItsRewardsAndUnlocks()
    {
        Level(3, () =>
        {
            GameRecord.CollectedCoins = 100;
            StoreRecord.WeaponUnLockLevel = 4;
        });
        // With 100 coins and WeaponUnLockLevel 4, the level 3 win pays 150 coins (a total of 250),
        // 6 gold, 1 XP and both first stars. It also opens level 4, raises UnlockedWeapon to 2 and
        // moves the unlock level to 6.
        OnlyOneSoldier().RecieveDamage(100);
        Do("wait 1.6");
        MissionComplete complete = Get<MissionComplete>();
        Assert.Equal("150", complete.money.text);
        Assert.Equal("6", complete.gold.text);
        Assert.Equal("1", complete.xp.text);
        Assert.True(Showing(complete.star1_1) && Showing(complete.star2_1));
        Assert.Equal(250, GameRecord.CollectedCoins);
        Assert.Equal(7, StoreRecord.CollectedGold);
        Assert.Equal(1, GameRecord.CalculatedXp);
        Assert.Equal(4, GameRecord.OpenedLevel);
        Assert.Equal(2, StoreRecord.UnlockedWeapon);
        Assert.Equal(6, StoreRecord.WeaponUnLockLevel);
        Assert.Contains("Analytics: screen MFSK_MissionComplete", Output);

        // Yes on the rate popup opens the store page and counts one rating prompt.
        Do("RateUsPopUp.YesButton");
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.sampleapp", Output);
        Assert.Equal(1, GameRecord.RateUsCounter);
        // Next loads scene 1 at level 4, whose count is 20.
        Do("MissionCompleted.Next");
        Assert.Equal(4, GameRecord.SelectedLevel);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(20, GameRecord.tolalEnemies);
        Assert.Null(Shown("MissionCompleted"));
    }

    [Fact]
    public void ALateOrHurtWinEarnsNoGoldOrXp()
    {
        UIController ui = Level(10, () => GameRecord.RateUsCounter = 1);
        // Intimecompleted is cleared, and four hits leave health at 33.
        GameRecord.Intimecompleted = false;
        for (int hit = 0; hit < 4; hit++)
            ui.decresehealth();
        OnlyOneSoldier().RecieveDamage(100);
        Do("wait 1.6");
        MissionComplete complete = Get<MissionComplete>();
        // RateUsCounter 1 keeps the rate popup away. The win pays 0 gold and 0 XP, shows the
        // second stars and sets Intimecompleted again.
        Assert.Null(Shown("RateUsPopUp"));
        Assert.Equal("0", complete.gold.text);
        Assert.Equal("0", complete.xp.text);
        Assert.True(Showing(complete.star1_2) && Showing(complete.star2_2));
        Assert.Equal(1, StoreRecord.CollectedGold);
        Assert.True(GameRecord.Intimecompleted);

        // Next from level 10 moves on to level 11, which is in mission 2.
        Do("MissionCompleted.Next");
        Assert.Equal(11, GameRecord.SelectedLevel);
        Assert.Equal(2, GameRecord.SelectedMission);
    }

    [Fact]
    public void PauseStopsTheTimerUntilResumed()
    {
        UIController ui = Level(1);
        // While paused the timer text does not change; after Resume it moves again.
        Do("UIController.pauseButton", "wait 2");
        Assert.NotNull(Shown("Pause"));
        string timer = ui.timeRemaining_txt.text;
        Do("wait 2");
        Assert.Equal(timer, ui.timeRemaining_txt.text);
        Do("Pause.ResumeButton", "wait 2");
        Assert.Null(Shown("Pause"));
        Assert.NotEqual(timer, ui.timeRemaining_txt.text);

        // Replay from pause reloads scene 1, clears gamePaused and shows the objective again.
        Do("UIController.pauseButton", "Pause.Replay");
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(GameRecord.gamePaused);
        Assert.NotNull(Shown("Objective"));
    }

    [Fact]
    public void TheAimTurnsWithATouchWhileTheTriggerIsHeldWithinItsLimits()
    {
        Level(1);
        Transform camera = Get<GunController>().transform;
        // A touch without the trigger held does not turn the aim.
        Do("touch 640 360 10 0");
        Assert.Equal(0f, camera.rotation.eulerAngles.y, 3);
        // With the trigger held, a 10-pixel drag turns y by 10 × 15 / 7, about 21.43°.
        Do("GunController.istriggerpressed", "touch 640 360 10 0");
        Assert.Equal(10 * 15f / 7, camera.rotation.eulerAngles.y, 2);
        // A touch at x 1200 leaves the angle unchanged.
        Do("touch 1200 360 10 0");
        Assert.Equal(10 * 15f / 7, camera.rotation.eulerAngles.y, 2);
        // A 100-pixel drag would be about 214°, but the turn is clamped at 60°. The second-to-last
        // screen line then starts "aim: nothing,".
        Do("touch 640 360 100 0");
        Assert.Equal(60f, camera.rotation.eulerAngles.y, 2);
        Assert.StartsWith("aim: nothing,", Host.Screen().Split('\n')[^2]);

        // Once the trigger is released, touches turn nothing. upPos raises the camera to y 0.5 and
        // dnPos lowers it to 0.
        Do("GunController.istriggerrelease", "touch 640 360 -100 0");
        Assert.Equal(60f, camera.rotation.eulerAngles.y, 2);
        Do("GunController.upPos");
        Assert.Equal(0.5f, camera.position.y);
        Do("GunController.dnPos");
        Assert.Equal(0f, camera.position.y);
    }

    [Fact]
    public void TouchesTurnLessWhenZoomedAndByFrameTimeOnATablet()
    {
        Level(1);
        Transform camera = Get<GunController>().transform;
        // Zoomed, an 11-pixel drag turns y by 15°.
        Do("GunController.istriggerpressed", "MyGuns.ZoomFunc1", "touch 640 360 11 0");
        Assert.Equal(15f, camera.rotation.eulerAngles.y, 2);

        Engine.SetScreen(2560, 1600, 240, RuntimePlatform.Android);
        try
        {
            // At 2560 × 1600 and 240 dpi the diagonal is √(2560² + 1600²) ≈ 3018.9 pixels, which
            // is about 12.58 inches. On that screen a 16-pixel drag adds 16 × (15 / 16) ×
            // Host.Frame × 10 degrees.
            Assert.Equal(12.58f, GunController.DeviceDiagonalSizeInInches(), 2);
            Do("touch 640 360 16 0");
            Assert.Equal(15f + 16 * (15f / 16) * Host.Frame * 10, camera.rotation.eulerAngles.y, 2);
        }
        finally
        {
            // The screen is set back in finally, so later tests get the 1280 × 720, 320 dpi screen
            // even if an assertion fails.
            Engine.SetScreen(1280, 720, 320, RuntimePlatform.Android);
        }
    }

    [Fact]
    public void ClampAngleWrapsOnlyAFullTurnThenClamps()
    {
        // Exactly ±360 wraps to 0. 359 is not wrapped to −1, so it clamps to 60, and −75 clamps to
        // −60.
        Assert.Equal(0f, GunController.ClampAngle(360, -60, 60));
        Assert.Equal(0f, GunController.ClampAngle(-360, -60, 60));
        Assert.Equal(60f, GunController.ClampAngle(359, -60, 60));
        Assert.Equal(-60f, GunController.ClampAngle(-75, -60, 60));
    }
}
