/*
 * Checks the defaults that GameRecord and StoreRecord report on empty PlayerPrefs, and which
 * writes they keep or ignore. Test parallelization is turned off for the assembly because every
 * test reads and wipes the same PlayerPrefs store.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>GameRecord and StoreRecord over PlayerPrefs: their defaults and the writes they drop.</summary>
public class RecordTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so DeleteAll runs before every test and the
    /// defaults are read from empty prefs.
    /// </summary>
    public RecordTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void DefaultsHoldUntilTheFirstWrite()
    {
        Assert.Equal(100, GameRecord.CollectedCoins);
        Assert.Equal(1, StoreRecord.CollectedGold);
        Assert.Equal(1, GameRecord.OpenedLevel);
        Assert.Equal(1, StoreRecord.EquipedGun);
        Assert.Equal(1, StoreRecord.UnlockedWeapon);
        Assert.Equal(2, StoreRecord.WeaponUnLockLevel);
        Assert.Equal(4f, StoreRecord.Clipsize_3);
        Assert.Equal(0, StoreRecord.EquipedArmor);
        Assert.Equal(1, StoreRecord.SelectedArmor);
    }

    [Fact]
    public void OutOfRangeWritesAreDropped()
    {
        GameRecord.CollectedCoins = 250;
        // An accepted value is written first, so a dropped second write shows as the value staying
        // put: coins stay 250, not -1, and OpenedLevel stays 30, not 31.
        GameRecord.CollectedCoins = -1;
        GameRecord.OpenedLevel = 30;
        GameRecord.OpenedLevel = 31;
        // These fields get no accepted write, so a dropped value leaves the default.
        GameRecord.SelectedLevel = 31;
        GameRecord.SelectedMission = 4;
        StoreRecord.SelectedArmor = 4;
        StoreRecord.EquipedGun = 6;
        GameRecord.RateUsCounter = 2;
        GameRecord.videoCounter = 11;
        StoreRecord.CollectedMedipacks = -1;

        Assert.Equal(250, GameRecord.CollectedCoins);
        Assert.Equal(30, GameRecord.OpenedLevel);
        Assert.Equal(1, GameRecord.SelectedLevel);
        Assert.Equal(1, GameRecord.SelectedMission);
        Assert.Equal(1, StoreRecord.SelectedArmor);
        Assert.Equal(1, StoreRecord.EquipedGun);
        Assert.Equal(0, GameRecord.RateUsCounter);
        Assert.Equal(0, GameRecord.videoCounter);
        Assert.Equal(0, StoreRecord.CollectedMedipacks);
    }

    [Fact]
    public void WritesWithinRangeAreKept()
    {
        // Ranges differ per record: gold keeps -3 though coins drop -1, and SelectedLevel keeps 0
        // though it drops 31.
        StoreRecord.CollectedGold = -3;
        GameRecord.SelectedLevel = 0;
        StoreRecord.SelectedArmor = 3;
        GameRecord.Health = 0.5f;
        // -1 is dropped, so Health stays 0.5.
        GameRecord.Health = -1f;

        Assert.Equal(-3, StoreRecord.CollectedGold);
        Assert.Equal(0, GameRecord.SelectedLevel);
        Assert.Equal(3, StoreRecord.SelectedArmor);
        Assert.Equal(0.5f, GameRecord.Health);
    }
}
