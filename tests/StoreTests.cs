/*
 * Drives the store screens end to end through Play. Each test seeds coins and unlock records in
 * Start's setup, runs a chain of named button steps with Do, and then checks the shown screens, UI
 * text and records. Get fetches a screen component to inspect, and Showing and Shown check what is
 * on display. Coin records are at times set in the middle of a test so a purchase crosses its
 * price threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The store jobs of ../shared/JOBS.md (8 to 14), through the example host.</summary>
public class StoreTests
{
    /// <summary>
    /// Seeds coins and the highest unlocked weapon, then opens the store from the main menu. The
    /// callers then read GunsManager, so this button lands on the guns menu.
    /// </summary>
    static void OpenGunsMenu(int coins, int unlocked)
    {
        Start(setup: () =>
        {
            GameRecord.CollectedCoins = coins;
            StoreRecord.UnlockedWeapon = unlocked;
        });
        Do("MainMenu.StoreButton");
    }

    [Fact]
    public void AWeaponBoughtWithTooFewCoinsShowsTheMoneyPopUpAndWithEnoughTakesThePrice()
    {
        // 2999 is one coin under the 3000 price shown below, so the first buy must fail with the
        // money pop-up.
        OpenGunsMenu(2999, 2);
        GunsManager guns = Get<GunsManager>();
        Do("GunsMenu.SniperFunction 2");
        Assert.Equal("3000", guns.GunPriceText.text);
        Assert.Equal("4", guns.GunGoldPriceText.text);
        Assert.True(Showing(guns.BuyButton));

        Do("GunsMenu.BuyButtonFunc");
        Assert.True(Showing(guns.MoneyPopup));
        Assert.Equal(0, StoreRecord.sniperBought);
        Do("GunsMenu.okbutton");
        Assert.False(Showing(guns.MoneyPopup));

        // Coins are raised without leaving the menu, and the buy then takes the 3000 price from
        // 3200, leaving 200.
        GameRecord.CollectedCoins = 3200;
        Do("GunsMenu.BuyButtonFunc");
        Assert.Equal(1, StoreRecord.sniperBought);
        Assert.Equal(200, GameRecord.CollectedCoins);
        Assert.True(Showing(guns.EquipButton));
        // Equipping stores the same number passed to SniperFunction, 2, and the equipped button
        // shows but cannot be pressed.
        Do("GunsMenu.EquipButtonFunc");
        Assert.Equal(2, StoreRecord.EquipedGun);
        Assert.True(Showing(guns.EquipedButton));
        Assert.False(guns.EquipedButton.interactable);
    }

    [Fact]
    public void AWeaponAboveTheUnlockedOneShowsTheLockedPopUp()
    {
        // 9000 coins cover any price, so only the lock can refuse the minigun. Its number 3 is
        // above the unlocked 2, which gives the locked pop-up with coins untouched.
        OpenGunsMenu(9000, 2);
        GunsManager guns = Get<GunsManager>();
        Do("GunsMenu.MiniGunFunction 3", "GunsMenu.BuyButtonFunc");
        Assert.True(Showing(guns.LockedPopup));
        Assert.Equal(0, StoreRecord.MiniGunBought);
        Assert.Equal(9000, GameRecord.CollectedCoins);

        // Selecting the unbought bazooka hides the upgrade button and image at index 1.
        Do("GunsMenu.BazukaFunction 5");
        Assert.False(Showing(guns.UpgradeBtns[1]));
        Assert.False(Showing(guns.upgaradeImages[1]));
    }

    [Fact]
    public void AnUpgradeIsPaidOrUndone()
    {
        // 200 coins cover the 124 damage upgrade, but what remains after it does not cover the
        // clip size upgrade.
        OpenGunsMenu(200, 1);
        GunsManager guns = Get<GunsManager>();
        // Pressing a stat button previews the upgrade before anything is paid: the main slider
        // moves to 30 and the back slider to 50.
        Do("GunsMenu.DamageButton");
        Assert.Equal(30f, guns.MainSliders[1].value);
        Assert.Equal(50f, guns.BackSliders[1].value);
        Assert.Equal("124", guns.BuyItNow.text);
        Assert.True(Showing(guns.UpgradePopUp));

        // Yes pays 200 − 124 = 76 and stores both slider values in Damage_1 and UpDamage_1.
        Do("GunsMenu.YesUpgradeButtonFunc");
        Assert.Equal(76, GameRecord.CollectedCoins);
        Assert.Equal(30f, StoreRecord.Damage_1);
        Assert.Equal(50f, StoreRecord.UpDamage_1);

        // With 76 coins the clip size upgrade is refused: the money pop-up shows, and both the
        // slider and Clipsize_1 stay at 4.
        Do("GunsMenu.ClipSizeButton", "GunsMenu.YesUpgradeButtonFunc");
        Assert.True(Showing(guns.MoneyPopup));
        Assert.Equal(4f, guns.MainSliders[3].value);
        Assert.Equal(4f, StoreRecord.Clipsize_1);
        Assert.Equal(76, GameRecord.CollectedCoins);

        // No drops the preview: the fire rate slider reads 10 and the pop-up closes.
        Do("GunsMenu.FireRateButton", "GunsMenu.NoUpgradeButtonFunc");
        Assert.Equal(10f, guns.MainSliders[2].value);
        Assert.False(Showing(guns.UpgradePopUp));
    }

    [Fact]
    public void AStatAtTheTopShowsTheMaxedOutPopUp()
    {
        // Reload_1 at 100 is the top, so the reload button shows the maxed-out pop-up instead of
        // an upgrade offer.
        Start(setup: () => StoreRecord.Reload_1 = 100);
        Do("MainMenu.StoreButton", "GunsMenu.ReloadButton");
        GunsManager guns = Get<GunsManager>();
        Assert.True(Showing(guns.MaxedOut));
        Assert.False(Showing(guns.UpgradePopUp));
        Do("GunsMenu.OkButtonMaxedOut");
        Assert.False(Showing(guns.MaxedOut));
    }

    [Fact]
    public void GunsMenuLeadsToTheOtherScreens()
    {
        // Each Do chain ends on the screen checked after it. Pressing back from Guns and then from
        // StoreMenu, followed by the main menu's store button, returns to the guns menu.
        OpenGunsMenu(100, 1);
        Do("GunsMenu.upgradeButtonFunc");
        GunsManager guns = Get<GunsManager>();
        Assert.True(Showing(guns.BackfromUpgrade));
        Assert.False(Showing(guns.UpgradeButton));
        Do("GunsMenu.BackfromUpgrademenu");
        Assert.NotNull(Shown("Guns"));
        Do("Guns.BackButton", "StoreMenu.BackButton", "MainMenu.StoreButton", "GunsMenu.Ak47Function 4", "GunsMenu.BuybulletsFunc");
        Assert.NotNull(Shown("BuyBulletsAk47"));
        // The armour, gold and medkit screens each return through their own GunButton, and the
        // guns menu's NextButton leaves the store for MissionMenu.
        Do("BuyBulletsAk47.BackButton", "Guns.BackButton", "StoreMenu.BackButton", "MainMenu.StoreButton", "GunsMenu.SheildButton");
        Assert.NotNull(Shown("Armor"));
        Do("Armor.GunButton", "GunsMenu.GoldButton");
        Assert.NotNull(Shown("GoldMenu"));
        Do("GoldMenu.GunButton", "GunsMenu.MedikitButton");
        Assert.NotNull(Shown("health"));
        Do("health.GunButton", "GunsMenu.NextButton");
        Assert.NotNull(Shown("MissionMenu"));
    }

    [Fact]
    public void AWeaponPageBuysEquipsAndLinks()
    {
        // 4999 is one under the bazooka price, and weapon 5 is unlocked, so only the price can
        // refuse the first buy.
        Start(setup: () =>
        {
            GameRecord.CollectedCoins = 4999;
            StoreRecord.UnlockedWeapon = 5;
        });
        // Weapon pages are reached through settings, the store and the guns list.
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.BazukaButton");
        BazukaMenu page = Get<BazukaMenu>();
        Assert.True(Showing(page.BuyButton));
        Do("BazukaMenu.BuyButtonFunc");
        Assert.Equal(0, StoreRecord.BazukaBought);

        // Exactly 5000 is enough: coins equal to the price pass, leaving 0.
        GameRecord.CollectedCoins = 5000;
        Do("BazukaMenu.BuyButtonFunc");
        Assert.Equal(1, StoreRecord.BazukaBought);
        Assert.Equal(0, GameRecord.CollectedCoins);
        Assert.True(Showing(page.EquipButton));
        Do("BazukaMenu.EquipButtonFunc");
        Assert.Equal(5, StoreRecord.EquipedGun);

        Do("BazukaMenu.UpgradeButton");
        Assert.NotNull(Shown("UpgradeBazukaMenu"));
        Do("UpgradeBazukaMenu.BackButton", "BazukaMenu.BuyBulletsFunction");
        Assert.NotNull(Shown("BuyBulletsBazuka"));
        // The bazooka page links to the pistol page, 9mmMenu, and back. On return it shows
        // EquipedButton because EquipedGun is now 5.
        Do("BuyBulletsBazuka.BackButton", "Guns.BazukaButton", "BazukaMenu.PistolButton");
        Assert.NotNull(Shown("9mmMenu"));
        Do("9mmMenu.BazukaButton");
        Assert.True(Showing(Get<BazukaMenu>().EquipedButton));
        // Back from a weapon page goes to StoreMenu.
        Do("BazukaMenu.BackButton");
        Assert.NotNull(Shown("StoreMenu"));
    }

    [Fact]
    public void AWeaponPageRefusesALockedWeapon()
    {
        // UnlockedWeapon keeps its default of 1, so even 9000 coins cannot buy weapon 5.
        Start(setup: () => GameRecord.CollectedCoins = 9000);
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.BazukaButton", "BazukaMenu.BuyButtonFunc");
        Assert.Equal(0, StoreRecord.BazukaBought);
        Assert.Equal(9000, GameRecord.CollectedCoins);
    }

    [Fact]
    public void UpgradePagesRaiseTheirSlidersAndTheAk47PagePaysPerStep()
    {
        Start(setup: () => GameRecord.CollectedCoins = 250);
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.Gunbutton", "Guns.Ak47Button", "Ak47Menu.UpgradeButton");
        UpgradeAk47Menu ak47 = Get<UpgradeAk47Menu>();
        // Two taps move the damage preview to 30 on the main slider and 40 on the back slider,
        // with 200 due.
        Do("UpgradeAk47Menu.DamageButton", "UpgradeAk47Menu.DamageButton");
        Assert.Equal(30f, ak47.MainSlider[0].value);
        Assert.Equal(40f, ak47.BackSlider[0].value);
        Assert.Equal("200", ak47.BuyitNow.text);
        // Buying takes 250 − 200 = 50 and resets the amount due to 0.
        Do("UpgradeAk47Menu.BuyButtonFunc");
        Assert.Equal(50, GameRecord.CollectedCoins);
        Assert.Equal("0", ak47.BuyitNow.text);

        // With 50 coins left, the zoom purchase leaves coins unchanged.
        Do("UpgradeAk47Menu.ZoomButton", "UpgradeAk47Menu.BuyButtonFunc");
        Assert.Equal(50, GameRecord.CollectedCoins);

        Do("UpgradeAk47Menu.BackButton", "Ak47Menu.SniperButton", "SniperMenu.UpgradeButton", "UpgradeSniperMenu.ZoomButton");
        UpgradeSniperMenu sniper = Get<UpgradeSniperMenu>();
        // Float slider values are compared to three decimals.
        Assert.Equal(0.1f, sniper.MainSlider[5].value, 3);
        Assert.Equal(0.3f, sniper.BackSlider[5].value, 3);
        Do("UpgradeSniperMenu.BackButton");
        Assert.NotNull(Shown("SniperMenu"));
    }

    [Fact]
    public void ABulletPackCreditsTwentyFiveTimesItsMultiplier()
    {
        // 1000 coins pay for the pack of 10 exactly. The pack of 25 opens no pop-up here.
        Start(setup: () => GameRecord.CollectedCoins = 1000);
        Do("MainMenu.StoreButton", "GunsMenu.SniperFunction 2", "GunsMenu.BuybulletsFunc");
        BuyBulletsSniper shop = Get<BuyBulletsSniper>();
        Do("BuyBulletsSniper.PackOf25BuyButton");
        Assert.False(Showing(shop.PopUpBuyItNow));
        Do("BuyBulletsSniper.PackOf10BuyButton");
        Assert.True(Showing(shop.PopUpBuyItNow));
        Do("BuyBulletsSniper.NoButton");
        Assert.False(Showing(shop.PopUpBuyItNow));
        Assert.Equal(1000, GameRecord.CollectedCoins);

        // Yes takes all 1000 coins and adds 25 × 12 = 300 bullets to the default 1, giving 301.
        Do("BuyBulletsSniper.PackOf10BuyButton", "BuyBulletsSniper.YesButton");
        Assert.Equal(0, GameRecord.CollectedCoins);
        Assert.Equal(1 + 25 * 12, StoreRecord.SniperBulletsCount);
        Assert.False(Showing(shop.PopUpBuyItNow));

        // Forward pages to the last set: pack 5 shows, pack 2 hides, and the forward arrow is
        // disabled. Back restores pack 2 and hides packs 4 and 5.
        Do("BuyBulletsSniper.ForwardArrowButtonFunct");
        Assert.True(Showing(shop.PackImages[5]));
        Assert.False(Showing(shop.PackImages[2]));
        Assert.False(shop.ForwardArrowButton.interactable);
        Do("BuyBulletsSniper.BackwardArrowButtonFunct");
        Assert.True(Showing(shop.PackImages[2]));
        Assert.False(Showing(shop.PackImages[5]));
        Assert.False(Showing(shop.PackImages[4]));
    }

    [Fact]
    public void TheArrowsPageBackToTheFirstPageTheShopOpenedOn()
    {
        // Start runs again on each pass, so each shop is checked from fresh records. Both shops
        // open on a page with pack 3 but not pack 4, and they return to that page after forward
        // then back.
        foreach ((string gun, string shop) in new[] { ("PistolFunction 1", "BuyBulletsPistol"), ("MiniGunFunction 3", "BuyBulletsMiniGun") })
        {
            Start();
            Do("MainMenu.StoreButton", "GunsMenu." + gun, "GunsMenu.BuybulletsFunc");
            Assert.NotNull(Shown("PackImages[3]"));
            Assert.Null(Shown("PackImages[4]"));
            Do(shop + ".ForwardArrowButtonFunct", shop + ".BackwardArrowButtonFunct");
            Assert.NotNull(Shown("PackImages[3]"));
            Assert.Null(Shown("PackImages[4]"));
        }
    }

    [Fact]
    public void ArmourIsBoughtAtItsPriceAndEquipped()
    {
        // 1800 coins match the second armour's shown cost exactly.
        Start(setup: () => GameRecord.CollectedCoins = 1800);
        Do("MainMenu.SettingButton", "SettingMenu.StoreButton", "StoreMenu.ArmorButton", "Armor.button2 2");
        ArmorPrefab armor = Get<ArmorPrefab>();
        // Selecting armour 2 highlights only its own background.
        Assert.True(Showing(armor.BGs[2]));
        Assert.False(Showing(armor.BGs[1]));
        Assert.Equal("1800", armor.arm2cost.text);

        // The buy sets boughtArmorScutum and takes all 1800 coins. Equipping then records armour
        // 2.
        Do("Armor.Armor2BuyButton");
        Assert.Equal(1, StoreRecord.boughtArmorScutum);
        Assert.Equal(0, GameRecord.CollectedCoins);
        Assert.True(Showing(armor.equipButtonSculer));
        Do("Armor.EquipScutumbutton");
        Assert.Equal(2, StoreRecord.EquipedArmor);
        Assert.True(Showing(armor.equipedButtonSculer));

        // With no coins left, the first armour is refused with the money pop-up.
        Do("Armor.Armor1BuyButton");
        Assert.True(Showing(armor.Moneypopup));
        Assert.Equal(0, StoreRecord.boughtArmorBuller);
        Do("Armor.okbutton");
        Assert.False(Showing(armor.Moneypopup));
        Do("Armor.NextButton");
        Assert.NotNull(Shown("MissionMenu"));
    }

    [Fact]
    public void GoldShopSellsGoldAndMedkits()
    {
        // The first three gold packs add 6 gold to the default 1 and cost 1800 together, leaving
        // 1500 of the 3300 coins. The medkit pack then uses up those 1500 coins while adding 4
        // medipacks.
        Start(setup: () => GameRecord.CollectedCoins = 3300);
        Do("MainMenu.StoreButton", "GunsMenu.GoldButton", "GoldMenu.BuyButton1", "GoldMenu.BuyButton2", "GoldMenu.BuyButton3");
        Assert.Equal(1 + 6, StoreRecord.CollectedGold);
        Assert.Equal(1500, GameRecord.CollectedCoins);
        Do("GoldMenu.BuyButton4");
        Assert.Equal(4, StoreRecord.CollectedMedipacks);
        Assert.Equal(0, GameRecord.CollectedCoins);

        GoldMenu gold = Get<GoldMenu>();
        // With 0 coins, a gold buy shows the money pop-up.
        Do("GoldMenu.BuyButton1");
        Assert.True(Showing(gold.Moneypopup));
        Do("GoldMenu.okbutton", "GoldMenu.button3 3");
        Assert.False(Showing(gold.Moneypopup));
        Assert.True(Showing(gold.BGs[3]));
        // GoldMenu's back button returns to MainMenu.
        Do("GoldMenu.BackButton");
        Assert.NotNull(Shown("MainMenu"));
    }

    [Fact]
    public void MedkitShopSellsPacksAtTheirPrices()
    {
        // The four packs spend the 5450 coins down to exactly 0 and add 1 + 2 + 3 + 4 = 10
        // medipacks to the default 0.
        Start(setup: () => GameRecord.CollectedCoins = 5450);
        Do("MainMenu.StoreButton", "GunsMenu.MedikitButton", "health.BuyButton1", "health.BuyButton2", "health.BuyButton3", "health.BuyButton4");
        Assert.Equal(1 + 2 + 3 + 4, StoreRecord.CollectedMedipacks);
        Assert.Equal(0, GameRecord.CollectedCoins);

        HealthMenu health = Get<HealthMenu>();
        // A further buy with 0 coins shows the money pop-up and adds nothing.
        Do("health.BuyButton3");
        Assert.True(Showing(health.Moneypopup));
        Assert.Equal(10, StoreRecord.CollectedMedipacks);
        Do("health.okbutton", "health.NextButton");
        Assert.NotNull(Shown("MissionMenu"));
    }
}
