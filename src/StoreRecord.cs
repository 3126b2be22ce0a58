/*
 * Holds store prices, stat limits and per-weapon upgrade stats, stored through PlayerPrefs-backed
 * static properties. Damage, range, reload, clip size and body each come as a current/Up pair for
 * slots 1 to 5, while zoom exists only for slots 2 and 4. Only a few setters check values, against
 * TotalWeapon, TotalArmor, 30 or zero. The stat, bullet and purchase setters store whatever they
 * receive. Some keys differ in case from their property names, and PlayerPrefs keys are
 * case-sensitive, so code that reads PlayerPrefs directly must use the exact key strings.
 */
using UnityEngine;

public class StoreRecord  {
	/// <summary>
	/// totalWeapons and TotalWeapon both hold 5, and the setters below compare against TotalWeapon.
	/// </summary>
	public const	int totalWeapons = 5; 
	/// <summary>
	/// Coin prices for weapons 1 to 5, with the matching gold prices below.
	/// </summary>
	public const	int	Weapon1Cost=100; 
	public const	int Weapon2Cost=3000; 
	public const	int Weapon3Cost=3500; 
	public const	int Weapon4Cost=4000; 
	public const	int Weapon5Cost=5000; 

	/// <summary>
	/// Gold prices for the same five weapons are 2, 4, 8, 12 and 16.
	/// </summary>
	public const	int Weapon1GoldCost=2; 
	public const	int Weapon2GoldCost=4; 
	public const	int Weapon3GoldCost=8; 
	public const	int Weapon4GoldCost=12; 
	public const	int Weapon5GoldCost=16; 

	/// <summary>
	/// Four armor price tiers are listed, and SelectedArmor accepts values only up to TotalArmor,
	/// which is 3.
	/// </summary>
	public const	int Armor1Cost=900; 
	public const	int Armor2Cost=1800; 
	public const	int Armor3Cost=2400; 
	public const	int Armor4Cost=3500;

	public const	int Armor1GoldCost=2; 
	public const	int Armor2GoldCost=4; 
	public const	int Armor3GoldCost=6; 
	public const	int Armor4GoldCost=8;

	public const	int Gold1Cost=300; 
	public const	int Gold2Cost=600; 
	public const	int Gold3Cost=900;

	/// <summary>
	/// Tier 4 costs 1500, less than tier 3 at 2000, so the tier number does not follow price.
	/// </summary>
	public const	int	Medipack1Cost=750; 
	public const	int	Medipack2Cost=1200; 
	public const	int	Medipack3Cost=2000; 
	public const	int	Medipack4Cost=1500; 

	/// <summary>
	/// Base stat figures kept as constants, separate from the per-weapon stats stored below.
	/// </summary>
	public const int Damage = 50;
	public const int Range = 50;
	public const int stability = 50;
	public const int ReloadSpeed = 3;
	public const int clipsize = 8;


	/// <summary>
	/// Packs cost 100 per unit up to 15 (1 costs 100, 15 costs 1500), but Pack25Cost is 2000, which
	/// is 80 per unit.
	/// </summary>
	public const int Pack1Cost = 100;
	public const int Pack3Cost = 300;
	public const int Pack5Cost = 500;
	public const int Pack10Cost = 1000;
	public const int Pack15Cost = 1500;
	public const int Pack25Cost = 2000;
	/// <summary>
	/// All twelve limits equal 100.0, and the per-weapon defaults below (10 and 20, or 4 and 6 for
	/// clip size) start under that figure.
	/// </summary>
	public const float DamageLimit = 100.0f;
	public const float UpDamageLimit = 100.0f;
	public const float RangeLimit = 100.0f;
	public const float UpRangeLimit = 100.0f;
	public const float ReloadSpeedLimit = 100.0f;
	public const float UpReloadSpeedLimit = 100.0f;
	public const float ClipSizeLimit = 100.0f;
	public const float UpClipSizeLimit = 100.0f;
	public const float ZoomLimit = 100.0f;
	public const float UpZoomLimit = 100.0f;
	public const float StabilityLimit = 100.0f;
	public const float UpStabilityLimit = 100.0f;
	/// <summary>
	/// Upper bound for the SelectedArmor setter, while WeaponClicked, EquipedGun and UnlockedWeapon
	/// check against TotalWeapon. None of them checks a lower bound.
	/// </summary>
	public const int TotalArmor = 3;
	public const int TotalWeapon = 5;


	public static int WeaponUnLockLevel
	{
		get
		{
			// Defaults to 2, and a write above 30 is dropped so the stored value stays.
			return PlayerPrefs.GetInt("WeaponUnLockLevel",2);
		}
		set
		{
			if(value<=30)
				PlayerPrefs.SetInt("WeaponUnLockLevel",value);
		}
	}
	public static int SelectedArmor
	{
		get
		{
			// Defaults to 1 and accepts values up to 3, so 4 is ignored.
			return PlayerPrefs.GetInt("SelectedArmor",1);
		}
		set
		{
			if(value<=StoreRecord.TotalArmor)
				PlayerPrefs.SetInt("SelectedArmor",value);
		}
	}
	public static int CollectedGold
	{
		get
		{
			// Starts at 1 gold, and the setter checks nothing, so any int is written, including a
			// negative one.
			return PlayerPrefs.GetInt("CollectedGold",1);
		}
		set
		{
			PlayerPrefs.SetInt("CollectedGold",value);
		}
	}

	public static int WeaponClicked 
	{
		get
		{
			return PlayerPrefs.GetInt("WeaponClicked",1);

		}
		set
		{
			// Values above 5 are dropped, while 0 and negatives are stored.
			if(value<=StoreRecord.TotalWeapon)
			PlayerPrefs.SetInt("WeaponClicked",value);
		}
	}
	public static int PistolBulletsCount
	{
		get
		{
			// Every bullet count defaults to 1 and its setter writes any value, so callers must
			// keep counts non-negative themselves.
			return PlayerPrefs.GetInt("PistolBulletsCount",1);
			
		}
		set
		{
            PlayerPrefs.SetInt("PistolBulletsCount", value);
		}
	}
	public static int SniperBulletsCount
	{
		get
		{
			return PlayerPrefs.GetInt("SniperBulletsCount",1);
			
		}
		set
		{			PlayerPrefs.SetInt("SniperBulletsCount",value);
		}
	}
	public static int MiniGunBulletsCount
	{
		get
		{
			return PlayerPrefs.GetInt("MiniGunBulletsCount",1);
			
		}
		set
		{
            PlayerPrefs.SetInt("MiniGunBulletsCount", value);
		}
	}
	public static int Ak47BulletsCount
	{
		get
		{
			return PlayerPrefs.GetInt("Ak47BulletsCount",1);
			
		}
		set
		{
			PlayerPrefs.SetInt("Ak47BulletsCount",value);
		}
	}
	public static int BazukaBulletsCount
	{
		get
		{
			return PlayerPrefs.GetInt("BazukaBulletsCount",1);
			
		}
		set
		{
			PlayerPrefs.SetInt("BazukaBulletsCount",value);
		}
	}
	public static int EquipedGun 
	{
		get
		{
			// The key is the lower-case "equipedGun", so reading "EquipedGun" from PlayerPrefs
			// returns the default instead.
			return PlayerPrefs.GetInt("equipedGun",1);			
		}
		set
		{
			if(value<=StoreRecord.TotalWeapon)
				PlayerPrefs.SetInt("equipedGun",value);
			
		}
	}
	public static int UnlockedWeapon 
	{
		get
		{
			// Defaults to 1 and accepts writes only up to TotalWeapon, so 6 is ignored.
			return PlayerPrefs.GetInt("UnlockedWeapon",1);			
		}
		set
		{
			if(value<=StoreRecord.TotalWeapon)
			PlayerPrefs.SetInt("UnlockedWeapon",value);
		}
	}
	public static int CollectedMedipacks
	{

		get
		{
			// Starts at 0, and negative writes are ignored, so subtracting 1 from 0 leaves 0
			// stored.
			return PlayerPrefs.GetInt("collectedMedipacks",0);			
		}
		set
		{
			if(value>=0)
			PlayerPrefs.SetInt("collectedMedipacks",value);
		}
	}
	public static int Ak47Bought
	{
		
		get
		{
			// Purchase markers are stored as ints that default to 0, with no check on the value
			// written. The same holds for sniper, minigun and bazooka.
			return PlayerPrefs.GetInt("Ak47Bought",0);			
		}set
		{
			PlayerPrefs.SetInt("Ak47Bought",value);
		}
	}
	public static int sniperBought
	{
		
		get
		{
			return PlayerPrefs.GetInt("sniperBought",0);			
		}set
		{
			PlayerPrefs.SetInt("sniperBought",value);

		}
	}
	public static int MiniGunBought
	{
		
		get
		{
			return PlayerPrefs.GetInt("MiniGunBought",0);			
		}set
		{
			PlayerPrefs.SetInt("MiniGunBought",value);

		}
	}


	public static int BazukaBought
	{
		
		get
		{
			return PlayerPrefs.GetInt("BazukaBought",0);			
		}set
		{
			PlayerPrefs.SetInt("BazukaBought",value);

		}
	}	

	public static float Damage_1
	{
		get
		{
			// Damage pairs for slots 1 to 5: the current value defaults to 10 and Up to 20, and
			// the keys use the lower-case "damage_" and "upDamage_" prefixes.
			return PlayerPrefs.GetFloat("damage_1",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("damage_1",value);
		}
	}
	public static float UpDamage_1
	{
		get
		{
			return PlayerPrefs.GetFloat("upDamage_1",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("upDamage_1",value);
		}
	}

	public static float Damage_2
	{
		
		get
		{
			return PlayerPrefs.GetFloat("damage_2",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("damage_2",value);

		}
	}
	public static float UpDamage_2
	{
		get
		{
			return PlayerPrefs.GetFloat("upDamage_2",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("upDamage_2",value);
		}
	}


	public static float Damage_3
	{
		get
		{
			return PlayerPrefs.GetFloat("damage_3",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("damage_3",value);
		}
	}
	public static float UpDamage_3
	{
		get
		{
			return PlayerPrefs.GetFloat("upDamage_3",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("upDamage_3",value);
		}
	}


	public static float Damage_4
	{
		get
		{
			return PlayerPrefs.GetFloat("damage_4",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("damage_4",value);
		}
	}
	public static float UpDamage_4
	{
		get
		{
			return PlayerPrefs.GetFloat("upDamage_4",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("upDamage_4",value);
		}
	}


	public static float Damage_5
	{
		get
		{
			return PlayerPrefs.GetFloat("damage_5",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("damage_5",value);
		}
	}
	public static float UpDamage_5
	{
		get
		{
			return PlayerPrefs.GetFloat("upDamage_5",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("upDamage_5",value);
		}
	}


	public static float Range_1
	{
		get
		{
			// Range pairs keep the same 10/20 defaults, with keys that match the property names
			// exactly.
			return PlayerPrefs.GetFloat("Range_1",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Range_1",value);
		}
	}
	public static float UpRange_1
	{
		get
		{
			return PlayerPrefs.GetFloat("UpRange_1",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpRange_1",value);
		}
	}


	public static float Range_2
	{
		get
		{
			return PlayerPrefs.GetFloat("Range_2",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Range_2",value);
		}
	}
	public static float UpRange_2
	{
		get
		{
			return PlayerPrefs.GetFloat("UpRange_2",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpRange_2",value);
		}
	}


	public static float Range_3
	{
		get
		{
			return PlayerPrefs.GetFloat("Range_3",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Range_3",value);
		}
	}
	public static float UpRange_3
	{
		get
		{
			return PlayerPrefs.GetFloat("UpRange_3",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpRange_3",value);
		}
	}


	public static float Range_4
	{
		get
		{
			return PlayerPrefs.GetFloat("Range_4",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Range_4",value);
		}
	}
	public static float UpRange_4
	{
		get
		{
			return PlayerPrefs.GetFloat("UpRange_4",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpRange_4",value);
		}
	}


	public static float Range_5
	{
		get
		{
			return PlayerPrefs.GetFloat("Range_5",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Range_5",value);
		}
	}
	public static float UpRange_5
	{
		get
		{
			return PlayerPrefs.GetFloat("UpRange_5",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpRange_5",value);
		}
	}

	public static float Reload_1
	{
		get
		{
			// Reload pairs for slots 1 to 5 also default to 10 for the current value and 20 for
			// Up.
			return PlayerPrefs.GetFloat("Reload_1",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Reload_1",value);
		}
	}
	public static float UpReload_1
	{
		get
		{
			return PlayerPrefs.GetFloat("UpReload_1",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpReload_1",value);
		}
	}


	public static float Reload_2
	{
		get
		{
			return PlayerPrefs.GetFloat("Reload_2",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Reload_2",value);
		}
	}
	public static float UpReload_2
	{
		get
		{
			return PlayerPrefs.GetFloat("UpReload_2",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpReload_2",value);
		}
	}


	public static float Reload_3
	{
		get
		{
			return PlayerPrefs.GetFloat("Reload_3",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Reload_3",value);
		}
	}
	public static float UpReload_3
	{
		get
		{
			return PlayerPrefs.GetFloat("UpReload_3",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpReload_3",value);
		}
	}


	public static float Reload_4
	{
		get
		{
			return PlayerPrefs.GetFloat("Reload_4",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Reload_4",value);
		}
	}
	public static float UpReload_4
	{
		get
		{
			return PlayerPrefs.GetFloat("UpReload_4",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpReload_4",value);
		}
	}


	public static float Reload_5
	{
		get
		{
			return PlayerPrefs.GetFloat("Reload_5",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Reload_5",value);
		}
	}
	public static float UpReload_5
	{
		get
		{
			return PlayerPrefs.GetFloat("UpReload_5",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpReload_5",value);
		}
	}

	public static float Clipsize_1
	{
		get
		{
			// Clip size pairs use different defaults: 4 for the current value and 6 for Up.
			return PlayerPrefs.GetFloat("Clipsize_1",4.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Clipsize_1",value);
		}
	}
	public static float UpClipsize_1
	{
		get
		{
			return PlayerPrefs.GetFloat("UpClipsize_1",6.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpClipsize_1",value);
		}
	}


	public static float Clipsize_2
	{
		get
		{
			return PlayerPrefs.GetFloat("Clipsize_2",4.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Clipsize_2",value);
		}
	}
	public static float UpClipsize_2
	{
		get
		{
			return PlayerPrefs.GetFloat("UpClipsize_2",6.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpClipsize_2",value);
		}
	}


	public static float Clipsize_3
	{
		get
		{
			return PlayerPrefs.GetFloat("Clipsize_3",4.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Clipsize_3",value);
		}
	}
	public static float UpClipsize_3
	{
		get
		{
			return PlayerPrefs.GetFloat("UpClipsize_3",6.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpClipsize_3",value);
		}
	}


	public static float Clipsize_4
	{
		get
		{
			return PlayerPrefs.GetFloat("Clipsize_4",4.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Clipsize_4",value);
		}
	}
	public static float UpClipsize_4
	{
		get
		{
			return PlayerPrefs.GetFloat("UpClipsize_4",6.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpClipsize_4",value);
		}
	}


	public static float Clipsize_5
	{
		get
		{
			return PlayerPrefs.GetFloat("Clipsize_5",4.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Clipsize_5",value);
		}
	}
	public static float UpClipsize_5
	{
		get
		{
			return PlayerPrefs.GetFloat("UpClipsize_5",6.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpClipsize_5",value);
		}
	}


	public static float Body_1
	{
		get
		{
			// Body pairs for slots 1 to 5 use the 10/20 defaults.
			return PlayerPrefs.GetFloat("Body_1",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Body_1",value);
		}
	}
	public static float UpBody_1
	{
		get
		{
			return PlayerPrefs.GetFloat("UpBody_1",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpBody_1",value);
		}
	}
	public static float Body_2
	{
		get
		{
			return PlayerPrefs.GetFloat("Body_2",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Body_2",value);
		}
	}
	public static float UpBody_2
	{
		get
		{
			return PlayerPrefs.GetFloat("UpBody_2",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpBody_2",value);
		}
	}
	public static float Body_3
	{
		get
		{
			return PlayerPrefs.GetFloat("Body_3",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Body_3",value);
		}
	}
	public static float UpBody_3
	{
		get
		{
			return PlayerPrefs.GetFloat("UpBody_3",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpBody_3",value);
		}
	}
	public static float Body_4
	{
		get
		{
			return PlayerPrefs.GetFloat("Body_4",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Body_4",value);
		}
	}
	public static float UpBody_4
	{
		get
		{
			return PlayerPrefs.GetFloat("UpBody_4",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpBody_4",value);
		}
	}
	public static float Body_5
	{
		get
		{
			return PlayerPrefs.GetFloat("Body_5",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Body_5",value);
		}
	}
	public static float UpBody_5
	{
		get
		{
			return PlayerPrefs.GetFloat("UpBody_5",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpBody_5",value);
		}
	}
	public static float Zoom_4
	{
		get
		{
			// Zoom is stored only for slots 4 and 2, with 10/20 defaults, so other slots have no
			// zoom keys.
			return PlayerPrefs.GetFloat("Zoom_4",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Zoom_4",value);
		}
	}
	public static float UpZoom_4
	{
		get
		{
			return PlayerPrefs.GetFloat("UpZoom_4",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpZoom_4",value);
		}
	}
	public static float Zoom_2
	{
		get
		{
			return PlayerPrefs.GetFloat("Zoom_2",10.0f);			
		}set
		{
			PlayerPrefs.SetFloat("Zoom_2",value);
		}
	}
	public static float UpZoom_2
	{
		get
		{
			return PlayerPrefs.GetFloat("UpZoom_2",20.0f);			
		}set
		{
			PlayerPrefs.SetFloat("UpZoom_2",value);
		}
	}
	public static int boughtArmorBuller
	{
		get
		{
			// One purchase marker per armor, four in all, each defaulting to 0 and written without
			// checks.
			return PlayerPrefs.GetInt("boughtArmorBuller",0);			
		}
		set
		{
			PlayerPrefs.SetInt("boughtArmorBuller",value);
		}
	}
	public static int boughtArmorScutum
	{
		get
		{
			return PlayerPrefs.GetInt("boughtArmorScutum",0);			
		}
		set
		{
			PlayerPrefs.SetInt("boughtArmorScutum",value);
			
		}
	}
	public static int boughtArmorParma
	{
		get
		{
			return PlayerPrefs.GetInt("boughtArmorParma",0);			
		}
		set
		{
			PlayerPrefs.SetInt("boughtArmorParma",value);			
		}
	}
	public static int boughtArmorHeater
	{
		get
		{
			return PlayerPrefs.GetInt("boughtArmorHeater",0);			
		}
		set
		{
			PlayerPrefs.SetInt("boughtArmorHeater",value);			
		}
	}
	public static int EquipedArmor
	{
		get
		{
			// Defaults to 0, while SelectedArmor defaults to 1, and this setter checks no bound.
			return PlayerPrefs.GetInt("EquipedArmor",0);			
		}
		set
		{
			PlayerPrefs.SetInt("EquipedArmor",value);
		}
	}

}
