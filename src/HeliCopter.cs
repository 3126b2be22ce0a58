/*
 * Drives one enemy helicopter. It spins its rotors, and once a level has run for 20 seconds it
 * hits the player every few seconds; it dies after taking 100 damage. Each shot lowers the
 * player's health through UIController and plays a sound. Each death lowers the shared enemy
 * count, which either completes the mission or asks EnemyController for a new wave.
 */
using UnityEngine;

public class HeliCopter : MonoBehaviour
{
	public GameObject[] 	Helicopterwaypoints;
	public GameObject 		upperRooter;
	public GameObject 		backRooter;
	public GameObject 		splash;
	private int 			index=1;
	private float 			health = 100f;
	private float 			HeliSpeed = 50f;
	public    soundManager 	_refsoundManager;
	private 	bool 		flag;
	private UIController 	_refUIController;
	private EnemyController _refEnemyCntroller;
	private float 			delayinfire =0;
	private bool 			isFiring;

	void Start ()
	{
		flag = false;
		// Cycles the shared waypoint index through 1 to Length-1: with four waypoints, successive
		// helicopters get 1, 2, 3, then 1 again.
		if (GameRecord.HeliWayIndex >= Helicopterwaypoints.Length - 1) {
			GameRecord.HeliWayIndex=0;
		}
		GameRecord.HeliWayIndex++;
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager> ();
		_refUIController=FindObjectOfType<UIController>();
		_refEnemyCntroller=FindObjectOfType<EnemyController>();
		splash.gameObject.SetActive(false);
	}

	void Update ()
	{
		// Hiding the splash at the start of every frame means a shot shows it only until the next
		// Update.
		splash.gameObject.SetActive(false);
		if (GameRecord.gameStarts && !GameRecord.gamePaused && !GameRecord.gameFailed && !GameRecord.gameCompleted) {
			// The timer is never reset, so after the first 20 seconds a shot fires whenever the
			// 5-second cooldown started in Shoot ends.
			delayinfire=delayinfire+Time.deltaTime;
			if(delayinfire>=20f && ! isFiring && !flag)
			{
				isFiring = true;
				Shoot();
			}
			upperRooter.transform.RotateAround (upperRooter.transform.position, new Vector3 (0.0f, 1.0f, 0.0f), Time.deltaTime * 2000);
			backRooter.transform.RotateAround (backRooter.transform.position, new Vector3 (-1.0f, 0f, 0f), Time.deltaTime * 2000);
		}

		Debug.Log(" GameRecord.HeliFlag"+GameRecord.HeliFlag);
	}


	/// <summary>
	/// shots for heli that decrement player everytime until he die
	/// </summary>
	private void Shoot()
	{
		_refUIController.decresehealth();
		float delay = 5f;
		_refsoundManager.HelicopterFiringFunc();
		splash.gameObject.SetActive(true);
		Invoke ("ResetToIdle", delay);
	}
	private void ResetToIdle()
	{
		isFiring = false;
	}
	public void dstroy()
	{
		GameRecord.tolalEnemies--;
		if (GameRecord.tolalEnemies <= 0) {
			GameRecord.gameCompleted = true;
			if(FindObjectOfType<UIController>())
			{
				FindObjectOfType<UIController>().MissionCompleted();
			}
		} else {
			// A new wave starts when the remaining count is a positive multiple of Wavelength.
			// With Wavelength 5, dropping to 10 or 5 spawns one and dropping to 7 does not.
			if(GameRecord.tolalEnemies>=GameRecord.Wavelength){
			if(GameRecord.tolalEnemies%GameRecord.Wavelength==0)
					_refEnemyCntroller.GenrateEnemy();
				
			}
		}
		Destroy (gameObject);

	}
	public void Die()
	{
		_refsoundManager.Tank_and_heli_blastFunc();
		dstroy ();
	}

	/// <summary>
	/// receivin damage and heli die killed when health is zero
	/// </summary>
	public void RecieveDamage(float h)
	{
		// The early return means Die is scheduled only once. At 100 health, hits of 30 leave 70,
		// 40, 10, then -20 clamped to 0, and any later hits are ignored.
		if (health <= 0)
			return;
		health -= h;
		if (health <= 0) {
			health=0f;
			Invoke("Die",.5f);
		}

	}
}
