/*
 * Spawns one wave of enemies when the scene starts, with the mix set by the selected level number.
 * Start looks up the level's wave length and enemy total in the level container, then calls
 * GenrateEnemy. GenrateEnemy runs one loop over the wave length for each five-level band and rolls
 * dice to pick foot soldiers, paratroopers, boats, helicopters or tanks. Spawn points come from
 * three slot trackers (enemy, boat and tank) that hand out unused indices and start over once all
 * are used. The boat tracker also picks helicopter points. Update and both damage handlers are
 * empty.
 */
using System;
using UnityEngine;
public class EnemyController : MonoBehaviour
{
	public const string path = "Items";
	private soundManager _refsoundManager;
	public GameObject Enemy1;
	public GameObject Enemy2;
	/// <summary>
	/// Foot soldier and paratrooper points. GetEnemyPosIndex returns 1 to 20, so this array needs
	/// at least 21 entries, and entry 0 is never used.
	/// </summary>
	public GameObject[] Enemypos;
	/// <summary>
	/// Boat points, indexed 1 to 5 by GetBoatPosIndex, so at least six entries are needed and entry
	/// 0 is not used.
	/// </summary>
	public GameObject[] boatpos;
	/// <summary>
	/// Indexed 1 to 5 by GetTankPosIndex, as is Tankpos2, so each needs at least six entries.
	/// </summary>
	public GameObject[] Tankpos;
	public GameObject[] Tankpos2;
	/// <summary>
	/// Both helicopter point arrays are indexed by GetBoatPosIndex, so they need at least six
	/// entries and share the boat slot marks.
	/// </summary>
	public GameObject[] heliposs;
	public GameObject[] heliposs2;
	public int die;
	public int dietotalenemy;
	public int indexh;
	public int indexh1;
	/// <summary>
	/// Fixed helicopter point used in levels 11 to 20. Helipos2 is the fixed point used by
	/// GenerateHeli.
	/// </summary>
	public GameObject Helipos;
	public GameObject Helipos2;
	public int rand;
	public int rand2;
	public GameObject tanker;
	public GameObject Helicop;
	public GameObject smallboat;
	private GameObject Enmy;
	private GameObject Enmy2;
	private GameObject boat;
	private int totalEnemies;
	private int index3;
	private int bindex;
	private int index = 1;
	private int index2 = 1;
	private int indext2 = 1;
	private int lvl;
	private int Wavelength;
	/// <summary>
	/// Slot marks: 1 means the point with that index is taken and 0 means free. Index 0 is never
	/// read or set, so slots 1 to 20 match the range GetEnemyPosIndex draws from.
	/// </summary>
	private int[] enemyPosAvailable = new int[21];
	/// <summary>
	/// Slots 1 to 5 for boats (and helicopter points) and for tanks, matching Random.Range(1, 6).
	/// </summary>
	private int[] BoatPosAvailable = new int[6];
	private int[] TankPosAvailable = new int[6];
	public GameObject mission1;
	public GameObject mission2;
	public GameObject mission3;
	private int tankhealth;
	private int HelicopHealth;
	/// <summary>
	/// Set by the matching scan method and read straight after it by the matching index getter.
	/// </summary>
	private bool isEnemySlotAvailable;
	private bool isSlotAvailableBoat;
	private bool isSlotAvailableTank;
	private void Start()
	{
		// The shared tank and helicopter way counters in GameRecord start from zero each time this
		// component starts.
		GameRecord.TankWayIndex = 0;
		GameRecord.HeliWayIndex = 0;
		// Each entry whose name equals the selected level overwrites the values, so with
		// duplicates the last one wins. With no match, Wavelength and totalEnemies stay 0 and the
		// spawn loops do not run.
		levelcontainer _refLevel = levelcontainer.Load("Items");
		for (int i = 0; i < _refLevel.Levels.Count; i++)
		{
			if (GameRecord.SelectedLevel == _refLevel.Levels[i].name)
			{
				Wavelength = _refLevel.Levels[i].Wavelength;
				totalEnemies = _refLevel.Levels[i].Enemy;
				GameRecord.Wavelength = Wavelength;
			}
		}
		// Published before GenrateEnemy runs, since that method reads the total back from
		// GameRecord.
		GameRecord.tolalEnemies = totalEnemies;
		GenrateEnemy();
	}
	private void Update()
	{
	}
	/// <summary>
	/// Returns a random free spawn slot from 1 to 20 and marks it taken, drawing again until it
	/// hits a free one. Example: with slots 3 and 7 taken, a draw of 7 is rejected and a later draw
	/// of 12 is returned and marked.
	/// </summary>
	private int GetEnemyPosIndex()
	{
		// Sets isEnemySlotAvailable when any slot is free.
		ResetEnemyPosArray();
		// Integer Random.Range leaves out the upper bound, so temp is 1 to 20.
		int temp = UnityEngine.Random.Range(1, 21);
		if (isEnemySlotAvailable)
		{
			// The flag says some slot is 0, so this loop ends.
			while (enemyPosAvailable[temp] == 1)
			{
				temp = UnityEngine.Random.Range(1, 21);
			}
			enemyPosAvailable[temp] = 1;
			UnityEngine.Debug.Log("Temp : " + temp);
			return temp;
		}
		// Reached when every slot is taken: all marks are cleared so points can be reused, then
		// temp is taken straight away.
		for (int i = 1; i < enemyPosAvailable.Length; i++)
		{
			enemyPosAvailable[i] = 0;
		}
		// After the clear, every slot but temp is free again, so the flag is set to match.
		isEnemySlotAvailable = true;
		enemyPosAvailable[temp] = 1;
		UnityEngine.Debug.Log("Temp : " + temp);
		return temp;
	}
	/// <summary>
	/// Only scans: it sets the flag when any of slots 1 to 20 is free and changes no marks. The
	/// clearing happens in GetEnemyPosIndex.
	/// </summary>
	private void ResetEnemyPosArray()
	{
		isEnemySlotAvailable = false;
		for (int i = 1; i < enemyPosAvailable.Length; i++)
		{
			if (enemyPosAvailable[i] == 0)
			{
				isEnemySlotAvailable = true;
				continue;
			}
			// Logged once for every taken slot, not only when all slots are full.
			UnityEngine.Debug.Log("Slot Full, Resetting The Array");
		}
	}
	/// <summary>
	/// Same draw-and-mark scheme over slots 1 to 5. Boat points and the helicopter points of the
	/// higher bands share these marks, so a boat and a helicopter get different indices until all
	/// five are used and cleared.
	/// </summary>
	private int GetBoatPosIndex()
	{
		ResetPosArrayBoat();
		int temp = UnityEngine.Random.Range(1, 6);
		if (isSlotAvailableBoat)
		{
			while (BoatPosAvailable[temp] == 1)
			{
				temp = UnityEngine.Random.Range(1, 6);
			}
			BoatPosAvailable[temp] = 1;
			UnityEngine.Debug.Log("Temp : " + temp);
			return temp;
		}
		// All five slots are taken: they are cleared and temp is handed out at once.
		for (int i = 1; i < BoatPosAvailable.Length; i++)
		{
			BoatPosAvailable[i] = 0;
		}
		isSlotAvailableBoat = true;
		BoatPosAvailable[temp] = 1;
		UnityEngine.Debug.Log("Temp : " + temp);
		return temp;
	}
	private void ResetPosArrayBoat()
	{
		isSlotAvailableBoat = false;
		for (int i = 1; i < BoatPosAvailable.Length; i++)
		{
			if (BoatPosAvailable[i] == 0)
			{
				isSlotAvailableBoat = true;
				continue;
			}
			UnityEngine.Debug.Log("Slot Full, Resetting The Array");
		}
	}
	/// <summary>
	/// Same scheme for tank slots 1 to 5. Both tanks of a pair draw from it, so they land on
	/// different indices unless the slots are cleared between the two calls.
	/// </summary>
	private int GetTankPosIndex()
	{
		ResetPosArrayTank();
		int temp = UnityEngine.Random.Range(1, 6);
		if (isSlotAvailableTank)
		{
			while (TankPosAvailable[temp] == 1)
			{
				temp = UnityEngine.Random.Range(1, 6);
			}
			TankPosAvailable[temp] = 1;
			UnityEngine.Debug.Log("Temp : " + temp);
			return temp;
		}
		for (int i = 1; i < TankPosAvailable.Length; i++)
		{
			TankPosAvailable[i] = 0;
		}
		isSlotAvailableTank = true;
		TankPosAvailable[temp] = 1;
		UnityEngine.Debug.Log("Temp : " + temp);
		return temp;
	}
	private void ResetPosArrayTank()
	{
		isSlotAvailableTank = false;
		for (int i = 1; i < TankPosAvailable.Length; i++)
		{
			if (TankPosAvailable[i] == 0)
			{
				isSlotAvailableTank = true;
				continue;
			}
			UnityEngine.Debug.Log("Slot Full, Resetting The Array");
		}
	}
	/// <summary>
	/// Spawns one wave of Wavelength passes. TotalEnemiesincreased starts at Wavelength, and every
	/// branch lowers it by one per pass it uses, so at the top of pass i it equals Wavelength - i +
	/// 1. Two-unit spawns subtract two and skip the next pass with an extra increment. They are
	/// allowed only when the count is even, so at least two passes remain and the loop never runs
	/// past the wave length.
	/// </summary>
	public void GenrateEnemy()
	{
		tankhealth = 100;
		HelicopHealth = 100;
		int TotalEnemiesinLevel = GameRecord.tolalEnemies;
		int TotalEnemiesincreased;
		// Levels up to 5, including 0 or below, get foot soldiers and boats only. Levels above 30
		// match no band and spawn nothing.
		if (GameRecord.SelectedLevel <= 5)
		{
			TotalEnemiesincreased = Wavelength;
			mission1.gameObject.SetActive(value: true);
			mission2.gameObject.SetActive(value: false);
			mission3.gameObject.SetActive(value: false);
			for (int i = 1; i <= Wavelength; i++)
			{
				// The soldier slot is reserved before the roll, so it is marked even on passes
				// that end up spawning a boat.
				index = GetEnemyPosIndex();
				UnityEngine.Debug.Log("Index" + index);
				// rand is 1 to 9. A roll of 2, 3, 6 or 7 gives a soldier; 1, 4, 5, 8 or 9 gives a
				// boat when the count is even and a soldier when it is odd.
				rand = UnityEngine.Random.Range(1, 10);
				UnityEngine.Debug.Log("random num" + rand);
				if (rand == 2 || rand == 3 || rand == 6 || rand == 7 || rand == 10)
				{
					UnityEngine.Debug.Log("totalenemiesbefore" + TotalEnemiesinLevel);
					TotalEnemiesincreased--;
					UnityEngine.Debug.Log("totalenemiesafter" + TotalEnemiesinLevel);
					Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
				}
				else if (TotalEnemiesincreased % 2 == 0 && (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9))
				{
					UnityEngine.Debug.Log("totalenemiesbefore" + TotalEnemiesinLevel);
					TotalEnemiesincreased -= 2;
					UnityEngine.Debug.Log("totalenemiesafter" + TotalEnemiesinLevel);
					bindex = GetBoatPosIndex();
					boat = (UnityEngine.Object.Instantiate(smallboat, boatpos[bindex].transform.position, boatpos[bindex].transform.rotation) as GameObject);
					// The extra step makes the boat's two troopers use up two passes.
					i++;
					UnityEngine.Debug.Log("i increment sue to smallboats " + i);
					continue;
				}
				// Reached only with an odd count, where a two-unit boat is not allowed, so a
				// single soldier is spawned instead.
				if (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9)
				{
					TotalEnemiesincreased--;
					Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
				}
			}
			return;
		}
		// Levels 6 to 10: paratroopers on the first and last pass, with rolled soldiers or boats
		// in between.
		if (GameRecord.SelectedLevel > 5 && GameRecord.SelectedLevel <= 10)
		{
			TotalEnemiesincreased = Wavelength;
			mission1.gameObject.SetActive(value: true);
			mission2.gameObject.SetActive(value: false);
			mission3.gameObject.SetActive(value: false);
			for (int j = 1; j <= Wavelength; j++)
			{
				// j % Wavelength is 0 only at j == Wavelength and 1 only at j == 1 (for Wavelength
				// above 1). With Wavelength 8, paratroopers come at passes 1 and 8; with
				// Wavelength 1, every pass matches.
				if (j % Wavelength == 0 || j % Wavelength - 1 == 0)
				{
					index = GetEnemyPosIndex();
					UnityEngine.Debug.Log("Index" + index);
					// The paratrooper appears 100 to 150 units above its ground point, gets
					// enemytype 1, and is then handed that ground point through MoveToGround.
					Enmy2 = (UnityEngine.Object.Instantiate(Enemy2, new Vector3(Enemypos[index].transform.position.x, Enemypos[index].transform.position.y + UnityEngine.Random.Range(100f, 150f), Enemypos[index].transform.position.z), Enemypos[index].transform.rotation) as GameObject);
					Enmy2.GetComponent<enemy>().enemytype = 1;
					Enmy2.GetComponent<enemy>().MoveToGround(Enemypos[index].transform.position);
					TotalEnemiesincreased--;
				}
				else
				{
					// index here is still the slot reserved by the previous spawn.
					UnityEngine.Debug.Log("Index" + index);
					rand = UnityEngine.Random.Range(1, 10);
					UnityEngine.Debug.Log("random num" + rand);
					if (rand == 2 || rand == 3 || rand == 6 || rand == 7 || rand == 10)
					{
						TotalEnemiesincreased--;
						// The soldier takes the slot already held in index, and a fresh slot is
						// reserved afterwards. The branch below reserves first and then spawns.
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
						index = GetEnemyPosIndex();
					}
					else
					{
						if (TotalEnemiesincreased % 2 == 0 && (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9))
						{
							bindex = GetBoatPosIndex();
							boat = (UnityEngine.Object.Instantiate(smallboat, boatpos[bindex].transform.position, boatpos[bindex].transform.rotation) as GameObject);
							TotalEnemiesincreased -= 2;
							j++;
							UnityEngine.Debug.Log("i increment sue to smallboats " + j);
							continue;
						}
						if (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9)
						{
							UnityEngine.Debug.Log("totalenemiesbefore" + TotalEnemiesinLevel);
							TotalEnemiesincreased--;
							UnityEngine.Debug.Log("totalenemiesafter" + TotalEnemiesinLevel);
							index = GetEnemyPosIndex();
							Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
						}
					}
				}
			}
			return;
		}
		// Levels 11 to 15 switch to the second mission object and add single helicopters.
		if (GameRecord.SelectedLevel > 10 && GameRecord.SelectedLevel <= 15)
		{
			TotalEnemiesincreased = Wavelength;
			mission1.gameObject.SetActive(value: false);
			mission2.gameObject.SetActive(value: true);
			mission3.gameObject.SetActive(value: false);
			for (int k = 1; k <= Wavelength; k++)
			{
				// Passes 1 and Wavelength drop a paratrooper and leave through continue, skipping
				// the roll below.
				if (k % Wavelength == 0 || k % Wavelength - 1 == 0)
				{
					if (TotalEnemiesincreased > 0)
					{
						index = GetEnemyPosIndex();
						UnityEngine.Debug.Log("Index" + index);
						Enmy2 = (UnityEngine.Object.Instantiate(Enemy2, new Vector3(Enemypos[index].transform.position.x, Enemypos[index].transform.position.y + UnityEngine.Random.Range(100f, 150f), Enemypos[index].transform.position.z), Enemypos[index].transform.rotation) as GameObject);
						Enmy2.GetComponent<enemy>().enemytype = 1;
						Enmy2.GetComponent<enemy>().MoveToGround(Enemypos[index].transform.position);
						UnityEngine.Debug.Log("Enemeies whe paratropper generated" + TotalEnemiesinLevel);
						TotalEnemiesincreased--;
						continue;
					}
				}
				UnityEngine.Debug.Log("Index" + index);
				rand = UnityEngine.Random.Range(1, 10);
				// rand2 is 1 to 9, so a roll of 1 or 6 (two in nine) turns a soldier pass into one
				// helicopter at Helipos, counted as a single enemy.
				rand2 = UnityEngine.Random.Range(1, 10);
				UnityEngine.Debug.Log("random num" + rand);
				if (rand == 2 || rand == 3 || rand == 6 || rand == 7 || rand == 10)
				{
					if (rand2 == 1 || rand2 == 6)
					{
						TotalEnemiesincreased--;
						UnityEngine.Object.Instantiate(Helicop, Helipos.transform.position, Helipos.transform.rotation);
					}
					else
					{
						TotalEnemiesincreased--;
						index = GetEnemyPosIndex();
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
					}
				}
				else
				{
					if (TotalEnemiesincreased % 2 == 0 && (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9))
					{
						TotalEnemiesincreased -= 2;
						bindex = GetBoatPosIndex();
						boat = (UnityEngine.Object.Instantiate(smallboat, boatpos[bindex].transform.position, boatpos[bindex].transform.rotation) as GameObject);
						k++;
						UnityEngine.Debug.Log("i increment sue to smallboats " + k);
						continue;
					}
					if (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9)
					{
						UnityEngine.Debug.Log("totalenemiesbefore" + TotalEnemiesinLevel);
						TotalEnemiesincreased--;
						UnityEngine.Debug.Log("totalenemiesafter" + TotalEnemiesinLevel);
						index = GetEnemyPosIndex();
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
					}
				}
			}
			return;
		}
		// Levels 16 to 20 add pass 2 to the paratrooper passes through the - 2 term, so with
		// Wavelength 8 they fall on passes 1, 2 and 8.
		if (GameRecord.SelectedLevel > 15 && GameRecord.SelectedLevel <= 20)
		{
			TotalEnemiesincreased = Wavelength;
			mission1.gameObject.SetActive(value: false);
			mission2.gameObject.SetActive(value: true);
			mission3.gameObject.SetActive(value: false);
			for (int l = 1; l <= Wavelength; l++)
			{
				if ((l % Wavelength == 0 || l % Wavelength - 1 == 0 || l % Wavelength - 2 == 0) && TotalEnemiesincreased > 0)
				{
					index = GetEnemyPosIndex();
					UnityEngine.Debug.Log("Index" + index);
					Enmy2 = (UnityEngine.Object.Instantiate(Enemy2, new Vector3(Enemypos[index].transform.position.x, Enemypos[index].transform.position.y + UnityEngine.Random.Range(100f, 150f), Enemypos[index].transform.position.z), Enemypos[index].transform.rotation) as GameObject);
					Enmy2.GetComponent<enemy>().enemytype = 1;
					Enmy2.GetComponent<enemy>().MoveToGround(Enemypos[index].transform.position);
					UnityEngine.Debug.Log("paratrooper generated 1 enemy>>>>>>>>>>>>>>>>> " + TotalEnemiesinLevel);
					TotalEnemiesincreased--;
				}
				else
				{
					rand = UnityEngine.Random.Range(1, 10);
					UnityEngine.Debug.Log("random num" + rand);
					if (rand == 2 || rand == 3 || rand == 6 || rand == 7 || rand == 10)
					{
						UnityEngine.Debug.Log("Rand generaion> 2 3 6 7 10 no enemey geneated so far>>>>>>>>>>");
						// rand2 is 1 to 4. A roll of 1, 2 or 3 with an even count spawns two
						// helicopters, one at Helipos and one at Helipos2 through GenerateHeli,
						// counted as two and using two passes. Otherwise one soldier is spawned.
						rand2 = UnityEngine.Random.Range(1, 5);
						UnityEngine.Debug.Log("Rand2 generaion>>>>>>>>>>>");
						if ((rand2 == 2 || rand2 == 1 || rand2 == 3) && TotalEnemiesincreased % 2 == 0)
						{
							UnityEngine.Debug.Log("Rand2 2 1 3  generaion 2 enemies genrate heli>>>>>>>>>>>");
							TotalEnemiesincreased -= 2;
							UnityEngine.Object.Instantiate(Helicop, Helipos.transform.position, Helipos.transform.rotation);
							GenerateHeli();
							l++;
							continue;
						}
						UnityEngine.Debug.Log("Rand2 4 5  generaion 1 enemy genrated foot trooper>>>>>>>>>>>");
						index = GetEnemyPosIndex();
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
						TotalEnemiesincreased--;
					}
					else if (TotalEnemiesincreased % 2 == 0 && (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9))
					{
						UnityEngine.Debug.Log("Rand 1 4 5 9 8  generaion 2 enemeis generated on boat>>>>>>>>>>>");
						TotalEnemiesincreased -= 2;
						bindex = GetBoatPosIndex();
						boat = (UnityEngine.Object.Instantiate(smallboat, boatpos[bindex].transform.position, boatpos[bindex].transform.rotation) as GameObject);
						l++;
						continue;
					}
					if (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9)
					{
						UnityEngine.Debug.Log("Rand foot  enemy generate 1 4 5 9 8  generaion 1 foot tropper generated>>>>>>>>>>>");
						TotalEnemiesincreased--;
						index = GetEnemyPosIndex();
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
					}
				}
			}
			return;
		}
		// Levels 21 to 25 switch to the third mission object and bring in tanks. Helicopter points
		// here come from heliposs and heliposs2 through the boat slot tracker.
		if (GameRecord.SelectedLevel > 20 && GameRecord.SelectedLevel <= 25)
		{
			TotalEnemiesincreased = Wavelength;
			mission1.gameObject.SetActive(value: false);
			mission2.gameObject.SetActive(value: false);
			mission3.gameObject.SetActive(value: true);
			for (int m = 1; m <= Wavelength; m++)
			{
				if ((m % Wavelength == 0 || m % Wavelength - 1 == 0 || m % Wavelength - 2 == 0) && TotalEnemiesincreased > 0)
				{
					index = GetEnemyPosIndex();
					UnityEngine.Debug.Log("Index" + index);
					Enmy2 = (UnityEngine.Object.Instantiate(Enemy2, new Vector3(Enemypos[index].transform.position.x, Enemypos[index].transform.position.y + UnityEngine.Random.Range(100f, 150f), Enemypos[index].transform.position.z), Enemypos[index].transform.rotation) as GameObject);
					Enmy2.GetComponent<enemy>().enemytype = 1;
					Enmy2.GetComponent<enemy>().MoveToGround(Enemypos[index].transform.position);
					TotalEnemiesincreased--;
					UnityEngine.Debug.Log("Paratrooper Generated 1 enemygenerated>>>>>>>>>>>>>>>>> " + TotalEnemiesinLevel);
					continue;
				}
				UnityEngine.Debug.Log("Index" + index);
				rand = UnityEngine.Random.Range(1, 10);
				UnityEngine.Debug.Log("random num at the start from 1 to 10" + rand);
				if (rand == 2 || rand == 3 || rand == 6 || rand == 7 || rand == 10)
				{
					UnityEngine.Debug.Log("Rand Generated number= 2 3 6 7 10. No enemey generated " + rand);
					// rand2 is 1 to 11. A roll of 1 to 6 with an even count gives a helicopter
					// pair, 7 to 11 gives one tank at a Tankpos point, and 1 to 6 with an odd
					// count gives a foot soldier.
					rand2 = UnityEngine.Random.Range(1, 12);
					UnityEngine.Debug.Log("Rand2 Generated=" + rand);
					if ((rand2 == 2 || rand2 == 1 || rand2 == 3 || rand2 == 4 || rand2 == 5 || rand2 == 6) && TotalEnemiesincreased % 2 == 0)
					{
						UnityEngine.Debug.Log("2 heli generated rand2= 1 2 3 4 5 6 " + rand2);
						indexh = GetBoatPosIndex();
						TotalEnemiesincreased -= 2;
						UnityEngine.Object.Instantiate(Helicop, heliposs[indexh].transform.position, heliposs[indexh].transform.rotation);
						GenerateHeli2();
						m++;
						continue;
					}
					if (rand2 == 7 || rand2 == 8 || rand2 == 9 || rand2 == 10 || rand2 == 11 || rand2 == 12)
					{
						UnityEngine.Debug.Log("1 tank generated rand2= 7 8 9 10 11 12 " + rand2);
						index2 = GetTankPosIndex();
						TotalEnemiesincreased--;
						UnityEngine.Object.Instantiate(tanker, Tankpos[index2].transform.position, Tankpos[index2].transform.rotation);
					}
					else
					{
						UnityEngine.Debug.Log("1 foot generated rand2= 1 2 3 4 5 6 " + rand2);
						index = GetEnemyPosIndex();
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
						TotalEnemiesincreased--;
					}
				}
				else
				{
					if ((rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9) && TotalEnemiesincreased % 2 == 0)
					{
						UnityEngine.Debug.Log("2 troppers generated on boat generated rand= 1 4 5 8 9 " + rand);
						TotalEnemiesincreased -= 2;
						bindex = GetBoatPosIndex();
						boat = (UnityEngine.Object.Instantiate(smallboat, boatpos[bindex].transform.position, boatpos[bindex].transform.rotation) as GameObject);
						m++;
						continue;
					}
					if (rand == 1 || rand == 4 || rand == 5 || rand == 8 || rand == 9)
					{
						UnityEngine.Debug.Log("1 troppers generated rand= 1 4 5 8 9 " + rand);
						TotalEnemiesincreased--;
						index = GetEnemyPosIndex();
						Enmy = (UnityEngine.Object.Instantiate(Enemy1, Enemypos[index].transform.position, Enemypos[index].transform.rotation) as GameObject);
					}
				}
			}
			return;
		}
		// Levels 26 to 30: a roll of 2, 3, 6, 7, 8 or 9 rolls again for helicopters or tanks, and
		// a roll of 1, 4 or 5 gives a boat or a lone helicopter.
		if (GameRecord.SelectedLevel > 25 && GameRecord.SelectedLevel <= 30)
		{
			TotalEnemiesincreased = Wavelength;
			mission1.gameObject.SetActive(value: false);
			mission2.gameObject.SetActive(value: false);
			mission3.gameObject.SetActive(value: true);
			for (int n = 1; n <= Wavelength; n++)
			{
				if ((n % Wavelength == 0 || n % Wavelength - 1 == 0 || n % Wavelength - 2 == 0) && TotalEnemiesincreased > 0)
				{
					index = GetEnemyPosIndex();
					UnityEngine.Debug.Log("Index" + index);
					Enmy2 = (UnityEngine.Object.Instantiate(Enemy2, new Vector3(Enemypos[index].transform.position.x, Enemypos[index].transform.position.y + UnityEngine.Random.Range(100f, 150f), Enemypos[index].transform.position.z), Enemypos[index].transform.rotation) as GameObject);
					Enmy2.GetComponent<enemy>().enemytype = 1;
					Enmy2.GetComponent<enemy>().MoveToGround(Enemypos[index].transform.position);
					TotalEnemiesincreased--;
				}
				else
				{
					UnityEngine.Debug.Log("Index" + index);
					rand = UnityEngine.Random.Range(1, 10);
					if (rand == 2 || rand == 3 || rand == 6 || rand == 7 || rand == 10 || rand == 8 || rand == 9)
					{
						rand2 = UnityEngine.Random.Range(1, 12);
						UnityEngine.Debug.Log("Rand2 Generated=" + rand);
						// With an even count, rand2 of 1 to 6 gives two helicopters and 7 to 11
						// gives two tanks (one at Tankpos, one at Tankpos2), each pair skipping a
						// pass. With an odd count, a single tank at a Tankpos2 point is spawned.
						if ((rand2 == 2 || rand2 == 1 || rand2 == 3 || rand2 == 4 || rand2 == 5 || rand2 == 6) && TotalEnemiesincreased % 2 == 0)
						{
							indexh = GetBoatPosIndex();
							TotalEnemiesincreased -= 2;
							UnityEngine.Object.Instantiate(Helicop, heliposs[indexh].transform.position, heliposs[indexh].transform.rotation);
							GenerateHeli2();
							n++;
							continue;
						}
						if ((rand2 == 7 || rand2 == 8 || rand2 == 9 || rand2 == 10 || rand2 == 11 || rand2 == 12) && TotalEnemiesincreased % 2 == 0)
						{
							index2 = GetTankPosIndex();
							TotalEnemiesincreased -= 2;
							UnityEngine.Object.Instantiate(tanker, Tankpos[index2].transform.position, Tankpos[index2].transform.rotation);
							GenerateTank();
							n++;
							continue;
						}
						GenerateTank();
						TotalEnemiesincreased--;
					}
					else
					{
						if ((rand == 1 || rand == 4 || rand == 5) && TotalEnemiesincreased % 2 == 0)
						{
							TotalEnemiesincreased -= 2;
							bindex = GetBoatPosIndex();
							boat = (UnityEngine.Object.Instantiate(smallboat, boatpos[bindex].transform.position, boatpos[bindex].transform.rotation) as GameObject);
							n++;
							continue;
						}
						// With an odd count, the lone unit is a helicopter at a heliposs2 point
						// rather than a soldier.
						if (rand == 1 || rand == 4 || rand == 5)
						{
							TotalEnemiesincreased--;
							GenerateHeli2();
						}
					}
				}
			}
		}
	}
	public void receiveDamageforTank(int h)
	{
	}
	public void receiveDamageforHelicop(int h)
	{
	}
	/// <summary>
	/// Spawns a helicopter at the single fixed point Helipos2. It is the second helicopter of a
	/// pair in levels 16 to 20.
	/// </summary>
	public void GenerateHeli()
	{
		GameObject NewHeli = UnityEngine.Object.Instantiate(Helicop, Helipos2.transform.position, Helipos2.transform.rotation) as GameObject;
	}
	/// <summary>
	/// Spawns one helicopter at a heliposs2 point whose index comes from the boat slot tracker, so
	/// the call also marks that boat slot.
	/// </summary>
	public void GenerateHeli2()
	{
		indexh1 = GetBoatPosIndex();
		GameObject NewHeli = UnityEngine.Object.Instantiate(Helicop, heliposs2[indexh1].transform.position, heliposs2[indexh1].transform.rotation) as GameObject;
	}
	/// <summary>
	/// Spawns one tank at a Tankpos2 point chosen by the tank slot tracker. indext2 keeps the last
	/// index handed out.
	/// </summary>
	public void GenerateTank()
	{
		indext2 = GetTankPosIndex();
		GameObject NewTank = UnityEngine.Object.Instantiate(tanker, Tankpos2[indext2].transform.position, Tankpos2[indext2].transform.rotation) as GameObject;
	}
}
