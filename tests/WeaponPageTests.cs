/*
 * Drives the weapon pages and the AK47 play path through Play steps, checking purchase records,
 * coins and equipped-weapon numbers. The minigun test changes coins and the unlock record mid-test
 * so the lock refusal and the price refusal are seen apart. The AK47 test follows an equipped
 * weapon from the store into a level, where the shown gun, SelectedGun and the fire sound are
 * checked.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The minigun page, and the AK47 and sniper pages' weapon numbers.</summary>
public class WeaponPageTests
{
    [Fact]
    public void TheMinigunPageBuysOnlyWhenUnlockedAndPaidThenEquips()
    {
        // 3500 coins cover the minigun price, so this first refusal comes from UnlockedWeapon
        // still being 1.
        Start(setup: () => GameRecord.CollectedCoins = 3500);
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.MiniGunButton");
        MiniGunMenu page = Get<MiniGunMenu>();
        Assert.True(Showing(page.BuyButton));
        Do("MiniGunMenu.BuyButtonFunc");
        Assert.Equal(0, StoreRecord.MiniGunBought);

        // Now the minigun is unlocked, but 3499 is one under the 3500 price that the next buy
        // takes from 3600, leaving 100.
        StoreRecord.UnlockedWeapon = 3;
        GameRecord.CollectedCoins = 3499;
        Do("MiniGunMenu.BuyButtonFunc");
        Assert.Equal(0, StoreRecord.MiniGunBought);

        GameRecord.CollectedCoins = 3600;
        Do("MiniGunMenu.BuyButtonFunc");
        Assert.Equal(1, StoreRecord.MiniGunBought);
        Assert.Equal(100, GameRecord.CollectedCoins);
        Assert.True(Showing(page.EquipButton));
        Assert.False(Showing(page.BuyButton));

        // Equipping records weapon 3 and leaves an equipped button that cannot be pressed.
        Do("MiniGunMenu.EquipButtonFunc");
        Assert.Equal(3, StoreRecord.EquipedGun);
        Assert.True(Showing(page.EquipedButton));
        Assert.False(page.EquipedButton.interactable);
    }

    [Fact]
    public void TheMinigunPageLeadsToItsUpgradeAndBulletPagesAndBack()
    {
        // MiniGunBought is seeded, so the page opens already bought. Here it is reached from the
        // pistol page.
        Start(setup: () => StoreRecord.MiniGunBought = 1);
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.PistolButton", "9mmMenu.MiniGunButton");
        Assert.True(Showing(Get<MiniGunMenu>().EquipButton));
        Do("MiniGunMenu.UpgradeButton");
        Assert.NotNull(Shown("UpgradeMiniGunMenu"));
        Do("UpgradeMiniGunMenu.BackButton", "MiniGunMenu.BuyBulletsFunction");
        Assert.NotNull(Shown("BuyBulletsMiniGun"));
        Do("BuyBulletsMiniGun.BackButton", "Guns.SniperButton", "SniperMenu.MiniGunButton", "MiniGunMenu.Ak47Button");
        Assert.NotNull(Shown("Ak47Menu"));
        Do("Ak47Menu.MiniGunButton", "MiniGunMenu.BackButton");
        Assert.NotNull(Shown("StoreMenu"));
    }

    [Fact]
    public void TheAk47EquippedOnItsPageIsTheAk47InTheLevelScreenAndInPlay()
    {
        Start(setup: () =>
        {
            // 4000 coins equal the AK47 price, so the buy leaves 0.
            GameRecord.CollectedCoins = 4000;
            StoreRecord.UnlockedWeapon = 4;
        });
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.Ak47Button", "Ak47Menu.BuyButtonFunc");
        Assert.Equal(1, StoreRecord.Ak47Bought);
        Assert.Equal(0, GameRecord.CollectedCoins);
        Do("Ak47Menu.EquipButtonFunc");
        Assert.Equal(4, StoreRecord.EquipedGun);

        // Leaves the store, starts mission 1 and rotates the first level button. The level
        // description then ends with the equipped weapon's name.
        Do("Ak47Menu.BackButton", "StoreMenu.BackButton", "MainMenu.playbutton", "MissionMenu.Mission1Button 1", "levelBtn1[1].Rotatefunc");
        Assert.EndsWith("AK47!!", Get<LevelSelection>().Discription.text);

        // After the level starts and the wait step runs, gun 4 is shown and SelectedGun matches
        // the EquipedGun of 4.
        Do("LevelMenu_1.NextButtonFunc", "wait 5");
        Assert.True(Showing(Get<GunController>().Guns[4]));
        Assert.Equal(4, GameRecord.SelectedGun);
        // Reloading and then firing must write the AK47 shot sound to Output.
        Do("Objective.tapButton", "UIController.ReloadButtonFunc", "UIController.FireButtonFunc");
        Assert.Contains("Sound: Ak47Shoot", Output);
    }

    [Fact]
    public void TheSniperPageSellsWeaponTwoAtItsPrice()
    {
        // 3000 coins equal the sniper price also charged on the guns menu, and equipping records
        // weapon 2.
        Start(setup: () =>
        {
            GameRecord.CollectedCoins = 3000;
            StoreRecord.UnlockedWeapon = 2;
        });
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.SniperButton", "SniperMenu.BuyButtonFunc", "SniperMenu.EquipButtonFunc");
        Assert.Equal(1, StoreRecord.sniperBought);
        Assert.Equal(0, GameRecord.CollectedCoins);
        Assert.Equal(2, StoreRecord.EquipedGun);
    }
}
