/*
 * Fires the selected gun from a first-person view, coordinating through static GameRecord fields
 * that other code sets. Each frame it waits until a shot is requested with FireButton set to 1 and
 * the gun's cooldown has passed. It then consumes the request, sets the next cooldown, plays that
 * gun's sound, and casts a ray through the screen centre. The tag of whatever the ray hits selects
 * the damage and effect. KillTank and KillHelicopter run by name through Invoke to finish off
 * vehicles hit by gun 5.
 */
using UnityEngine;
using UnityEngine.UI;
public class BulletLauncher : MonoBehaviour {
	
	public bool isAnimationPlayed;
	public Animator _anim;
	public GameObject SmokeParticle;
	public GameObject BulletMark;
	public GameObject BulletObject;
	public AudioSource Audio;
	private Tank _refTank;
	private HeliCopter _refHelicopter;
	private EnemyController _refEnemyController;
	private float TimeDelay;
	public GameObject muzzleFlash;
	private Camera _mainCam;
	public Image crossImg;
	public Image zoomImg;
	public Camera FpsCamera,GunCamera;

	private soundManager _refsoundManager;

	private Vector3 Arr;
	private Vector3 SmokeParticleVectorPos;
	private Quaternion SmokeParticleVectorRot;
	private Vector3 BullethitVerctorPos;
	private Quaternion BullethitVerctorRot;

	public float PistolTimeDelay = 0.5f;	
	public float SniperTimeDelay = 2.2f;
	public float BazukaTimeDelay = 2.3f;
	public float MiniGunTimeDelay = 0.2f;
	public float Ak47TimeDelay = 0.5f;
	float speed    = 50; 
	float Force = 1500;
	
	// Use this for initialization
	void Start ()
	{
	
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager> ();


		Arr = new Vector3(242.9f,200.0f,230.5f);
		
		_refEnemyController = FindObjectOfType<EnemyController>().GetComponent<EnemyController>();
		
		_mainCam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		
		


	}
	
	// Update is called once per frame
	void Update ()
	{

		// While this flag is set, all handling is suspended, including the aim setup below.
		if(isAnimationPlayed)
		{

			return;
		}
			 
		

		// An AimInvoker value of 1 is a one-time request: it enables both cameras and the
		// crosshair, then becomes 2 so this block does not run again.
		if (GameRecord.AimInvoker == 1) {

			FpsCamera.GetComponent<Camera>().enabled = true;
     	    GunCamera.GetComponent<Camera>().enabled = true;

			crossImg.gameObject.SetActive(true);

			GameRecord.AimInvoker = 2;
		}
	
		// For every gun except 3, the flash is switched off at the start of each frame, so one
		// enabled at a shot stays visible only until the next Update.
		if(GameRecord.SelectedGun != 3 ){
			muzzleFlash.gameObject.SetActive(false);
		}

		// TimeDelay holds the earliest time of the next shot; a sniper shot at Time.time 10 sets
		// it to 12.2. A SelectedGun outside 1 to 5 leaves TimeDelay unchanged, but the shot still
		// fires.
		if(Time.time > TimeDelay  && GameRecord.FireButton == 1)
		{
				if(GameRecord.SelectedGun == 1)
				{
					TimeDelay = Time.time + PistolTimeDelay;
				}
				
				if(GameRecord.SelectedGun == 2)
				{
					TimeDelay = Time.time + SniperTimeDelay;
				}
				
				if(GameRecord.SelectedGun == 3)
				{
					TimeDelay = Time.time + MiniGunTimeDelay;
				}
			
				if(GameRecord.SelectedGun == 4)
				{
					TimeDelay = Time.time + Ak47TimeDelay;
				}
				
				if(GameRecord.SelectedGun == 5)
				{
					TimeDelay = Time.time + BazukaTimeDelay;
				}
			// Setting FireButton to 2 consumes the request, so one press fires one shot even if
			// the cooldown is already over on the next frame.
			GameRecord.FireButton = 2;

			if(GameRecord.SelectedGun!=3){
				muzzleFlash.gameObject.SetActive(true);
			}


			if (GameRecord.SelectedGun == 1) {
		
				_refsoundManager.PistolShootFunc();
			}
			else if (GameRecord.SelectedGun == 2) {
		
				_refsoundManager.SniperShootFunc();
			} else if (GameRecord.SelectedGun == 3) {
		
				_refsoundManager.MiniGunShootFunc();
			} else if (GameRecord.SelectedGun == 4) {
		
				_refsoundManager.Ak47ShootFunc();
			} else if (GameRecord.SelectedGun == 5) {
		
				_refsoundManager.BazukaShootFunc();
			}


			RaycastHit hit;
		
			Ray ray = _mainCam.ScreenPointToRay (new Vector2 (Screen.width / 2, Screen.height / 2));
		if(Physics.Raycast(ray,out hit))
			{
				
				// A head hit deals 100 through the body part's parent enemy, whatever the gun; gun
				// 5 gets no smoke here.
				if(hit.collider.tag == "head")
				{
				
				hit.collider.gameObject.GetComponent<EnemyBodyParts>().HeadShot();
				if(GameRecord.SelectedGun != 5){
					GameObject _smoke = Instantiate(SmokeParticle, hit.point, hit.collider.gameObject.transform.rotation) as GameObject;
					Destroy(_smoke.gameObject, 1f);
				}
				}
			if(hit.collider.tag == "body")
				{
				
				hit.collider.gameObject.GetComponent<EnemyBodyParts>().BodyParts();


				GameObject _smoke = Instantiate(SmokeParticle, hit.point, hit.collider.gameObject.transform.rotation) as GameObject;
				Destroy(_smoke.gameObject, 1f);
				}

			if(hit.collider.tag == "Tanks")
			{	


				// Gun 5 deals 100 at once, then stores this tank and calls KillTank after 1 second
				// for another 100. Other guns deal 10 per hit.
				if(GameRecord.SelectedGun == 5){
			
				hit.collider.gameObject.GetComponent<Tank>().RecieveDamage(100f);
				GameObject _smoke = Instantiate(SmokeParticle, hit.point, hit.collider.gameObject.transform.rotation) as GameObject;
				Destroy(_smoke.gameObject, 1f);

					_refsoundManager.Tank_and_heli_blastFunc();

					// Only one tank is stored, so a second gun-5 hit within that second makes both
					// delayed calls damage the later tank.
					_refTank = hit.collider.gameObject.GetComponent<Tank>();
					Invoke("KillTank",1f);

				}else{
					hit.collider.gameObject.GetComponent<Tank>().RecieveDamage(10f);

				}
				
			}


			if(hit.collider.tag == "Helicops")
			{	
				if(GameRecord.SelectedGun == 5){

    				hit.collider.gameObject.GetComponent<HeliCopter>().RecieveDamage(100f);
					GameObject _smoke = Instantiate(SmokeParticle, hit.point, hit.collider.gameObject.transform.rotation) as GameObject;
					Destroy(_smoke.gameObject, 1f);

					
					_refsoundManager.Tank_and_heli_blastFunc();

					_refHelicopter = hit.collider.gameObject.GetComponent<HeliCopter>();
					Invoke("KillHelicopter",1f);

				}else{
					hit.collider.gameObject.GetComponent<HeliCopter>().RecieveDamage(10f);

				}

			}
				
			


			// Ground hits leave a bullet mark for one second, except with gun 5.
			if(hit.collider.tag == "Ground" )
			{
				if(GameRecord.SelectedGun != 5){
				GameObject _bulletMark = Instantiate(BulletMark,hit.point,hit.collider.gameObject.transform.rotation) as GameObject;
			    Destroy(_bulletMark.gameObject,1f);
				}
			}
			}
		}	
	}
	/// <summary>
	/// Called only through Invoke by its string name, so renaming it would stop the delayed damage
	/// silently.
	/// </summary>
	public void KillHelicopter(){
		
		_refHelicopter.RecieveDamage(100f);
	}

	public void KillTank(){
		
		_refTank.RecieveDamage(100f);
	}
	public void Muzzleflasher(){
		
		muzzleFlash.gameObject.SetActive(true);
	}
	
	public void Muzzleflasheroff(){
		
		muzzleFlash.gameObject.SetActive(false);
	}
}
