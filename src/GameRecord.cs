/*
 * Holds game-wide constants and static flags, and keeps progress in PlayerPrefs through static
 * properties. Each getter reads its key with a fixed default when the key is absent, so a fresh
 * install starts at level 1 with 100 coins and health 1.0. Most setters check a range and drop
 * values outside it without error, so the stored value stays unchanged. No property here calls
 * PlayerPrefs.Save. The static bool fields live only in memory and are not stored.
 */
using UnityEngine;

public class GameRecord   {

	public const string rateUS = "https://play.google.com/store/apps/details?id=com.example.navy.gunner.battle.world.war";
	public const string share = "https://www.google.com/";
	public const string MoreGames = "https://play.google.com/store/apps/developer?id=Example+Studio";
	/// <summary>
	/// Upper bound shared by the SelectedLevel, OpenedLevel and LevelInvoked setters.
	/// </summary>
	public const int TotlalLevels = 30;
	/// <summary>
	/// Cap for videoCounter, so a write of 11 or more is ignored.
	/// </summary>
	public const int LevelsPermission = 10;
	public	const int TotalMissions = 3;
	public	static int minigunfire;
	public	static bool gameStarts;
	public	static bool gameFailed;
	public	static bool gameCompleted;
	public	static bool gamePaused;
	public	static bool storeFlag;
	public	static bool levelflag;
	public	static bool Swapflag;
	public	static bool reloadmini;
	public	static bool HeliFlag;
	public	static bool TankFlag;
	public	static bool isZoomed;
	public static bool GamePlayed ;
	public static bool Intimecompleted=true;
	public static bool RateUsFlag=true;
	public static int videoCounter
	{
		get
		{
			return PlayerPrefs.GetInt("videoCounter",0);
		}
		set
		{
			// Only the upper bound is checked: 10 is stored, 11 is dropped and the old count
			// stays, and a negative count is stored.
			if(value<=GameRecord.LevelsPermission)
				PlayerPrefs.SetInt("videoCounter",value);
		}
	}
	public static int RateUsCounter
	{
		get
		{
			return PlayerPrefs.GetInt("RateUsCounter",0);
		}
		set
		{
			// Works as a 0/1 toggle, so any other value, such as 2, leaves the stored value
			// unchanged.
			if(value==0||value==1)
				PlayerPrefs.SetInt("RateUsCounter",value);
		}
	}

	public static int Wavelength
	{
		get
		{
			// Defaults to 1, not 0, when the key has never been written.
			return PlayerPrefs.GetInt("Wavelength",1);
		}
		set
		{
				PlayerPrefs.SetInt("Wavelength",value);
		}
	}
	public static int  HeliWayIndex
	{
		get
		{
			return PlayerPrefs.GetInt("HeliWayIndex",0);
		}
		set
		{
			// Indices up to 2 are accepted and 3 is rejected, with no lower bound.
			if(value<=2)
				PlayerPrefs.SetInt("HeliWayIndex",value);
		}
	}
	public static int  TankWayIndex
	{
		get
		{
			return PlayerPrefs.GetInt("TankWayIndex",0);
		}
		set
		{
			if(value<=2)
				PlayerPrefs.SetInt("TankWayIndex",value);
		}
	}
	public static int CollectedCoins
	{
		get
		{
			// A player with no saved value starts with 100 coins. Negative totals are refused, so
			// subtracting more than the balance leaves the balance unchanged.
			return PlayerPrefs.GetInt("CollectedCoins",100);
		}
		set
		{
			if(value>=0)
				PlayerPrefs.SetInt("CollectedCoins",value);
		}
	}
	public static float Health
	{
		get
		{
			return PlayerPrefs.GetFloat("Health",1.0f);
		}
		set
		{
			// Zero health is stored, but a negative value is not.
			if(value>=0.0f)
				PlayerPrefs.SetFloat("Health",value);
		}
	}
	public static int tolalEnemies
	{
		get
		{
			return PlayerPrefs.GetInt("tolalEnemies",0);
		}
		set
		{
			PlayerPrefs.SetInt("tolalEnemies",value);
		}
	}
	public static int CalculatedXp
	{
		get
		{
			return PlayerPrefs.GetInt("CalculatedXp",0);
		}
		set
		{
			PlayerPrefs.SetInt("CalculatedXp",value);
		}
	}

	public static int SelectedMission
	{
		get
		{
			return PlayerPrefs.GetInt("SelectedMission",1);
		}
		set
		{
			if(value<=GameRecord.TotalMissions)
				PlayerPrefs.SetInt("SelectedMission",value);
		}
	}

	public static int SelectedLevel 
	{
		get
		{
			return PlayerPrefs.GetInt("SelectedLevel",1);
		}
		set
		{
			// Writes above 30 are ignored, and there is no lower bound.
			if(value<=GameRecord.TotlalLevels)
				PlayerPrefs.SetInt("SelectedLevel",value);
		}
	}
	public static int OpenedLevel 
	{
		get
		{
			return PlayerPrefs.GetInt("OpenedLevel",1);
		}
		set
		{
			if(value<=GameRecord.TotlalLevels)
				PlayerPrefs.SetInt("OpenedLevel",value);
		}
	}
	public static int LevelInvoked
	{
		get
		{
			return PlayerPrefs.GetInt("LevelInvoked",1);
		}
		set
		{
			if(value<=GameRecord.TotlalLevels)
				PlayerPrefs.SetInt("LevelInvoked",value);
		}
	}

	public static int SelectedGun
	{
		get
		{
			return PlayerPrefs.GetInt("SelectedGun",0);
		}
		set
		{
			// Capped at 5 with a default of 0, so any index up to 5 is accepted.
			if(value<=5)
				PlayerPrefs.SetInt("SelectedGun",value);
		}
	}
	public static int AimInvoker
	{
		get
		{
			return PlayerPrefs.GetInt("AimInvoker",0);
		}
		set
		{
			if(value<=2)
				PlayerPrefs.SetInt("AimInvoker",value);
		}
	}
	public static int FireButton
	{
		get
		{
			return PlayerPrefs.GetInt("FireButton",0);
		}
		set
		{
			if(value <=2)
				PlayerPrefs.SetInt("FireButton",value);
		}
	}
	public static int ReloadButton
	{
		get
		{
			return PlayerPrefs.GetInt("ReloadButton",0);
		}
		set
		{
			if(value==1||value==0)
				PlayerPrefs.SetInt("ReloadButton",value);
		}
	}
	public static int SwithButton
	{
		get
		{
			return PlayerPrefs.GetInt("SwithButton",0);
		}
		set
		{
			if(value==1||value==0)
				PlayerPrefs.SetInt("SwithButton",value);
		}
	}
	public static int Position
	{
		get
		{
			return PlayerPrefs.GetInt("Position",1);
		}
		set
		{
			PlayerPrefs.SetInt("Position",value);
		}
	}
	public static int Enemy
	{
		get
		{
			return PlayerPrefs.GetInt("Enemy",0);
		}
		set
		{
			// Binary flag stored as an int: only 0 or 1 is written.
			if(value==1||value==0)
			PlayerPrefs.SetInt("Enemy",value);

		}
	}
	public static int StopGame
	{
		get
		{
			return PlayerPrefs.GetInt("StopGame",0);
		}
		set
		{
			if(value==1||value==0)
				PlayerPrefs.SetInt("StopGame",value);
		}
	}
	/// <summary>
	/// The four bounds are stored as ints and all default to 0, so min equals max until they are
	/// written.
	/// </summary>
	public static int	MinX
	{
		get
		{
			return PlayerPrefs.GetInt("MinX",0);
		}
		set
		{
			PlayerPrefs.SetInt("MinX",value);
		}
	}
	public static int	MaxX
	{
		get
		{
			return PlayerPrefs.GetInt("MaxX",0);
		}
		set
		{
			PlayerPrefs.SetInt("MaxX",value);
		}
	}
	public static int	MinY
	{
		get
		{
			return PlayerPrefs.GetInt("MinY",0);
		}set
		{
			PlayerPrefs.SetInt("MinY",value);
		}
	}
	public static int	MaxY
	{
		get
		{
			return PlayerPrefs.GetInt("MaxY",0);
		}
		set
		{
			PlayerPrefs.SetInt("MaxY",value);
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {

	}
}
