/*
 * Controls one enemy: it faces the main camera every frame, fires at the player after a random
 * pause while the game is running, and takes damage until it dies. When it is removed, it updates
 * the shared enemy count to finish the mission or call the next wave. Its shots hurt the player
 * through UIController, and the length of the current animation clip sets when ResetToIdle or
 * dstroy runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy : MonoBehaviour {


    soundManager _refsoundManager;
	public GameObject muzzleFlash;
	UIController _uicontroller;
	EnemyController _refEnemyCntroller;

	Transform player;
	Animator _anim;
	float health;
	public GameObject _parashoot;
	public Slider Helth;

	public int enemytype;
	float delayinfire=0;
	bool isFiring=false;
	bool isDie = false;

	Vector3 mtg;
	// Use this for initialization
	void Start () {
        health = 100; Helth.value = health;
		_anim = gameObject.GetComponent<Animator> ();
		if (_anim != null) {
			_anim.CrossFade ("Still", 0.05f);
		}
		_uicontroller = FindObjectOfType<UIController>();
		_refEnemyCntroller = FindObjectOfType<EnemyController>();
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();


    }

	// Update is called once per frame
	void Update () {
		muzzleFlash.gameObject.SetActive (false);
	 	player = GameObject.FindGameObjectWithTag ("MainCamera").gameObject.transform;
		transform.LookAt (player);
		if (GameRecord.gameStarts == true && GameRecord.gamePaused == false && GameRecord.gameFailed == false && GameRecord.gameCompleted == false) {
			delayinfire = delayinfire + Time.deltaTime;
			// The threshold is drawn again every frame between 5 and 10 s, so each shot comes
			// somewhere in that window after the last reset; isFiring blocks new shots until
			// ResetToIdle clears the timer.
			if (delayinfire >= (5 + UnityEngine.Random.Range(0f,5f)) && isFiring == false && isDie == false) {
				isFiring = true;
				Shoot ();
				muzzleFlash.gameObject.SetActive (true);
			} 
			// Type 1 enemies glide toward the point set by MoveToGround, covering part of the
			// remaining distance each frame.
			if (enemytype == 1) {
				transform.position = Vector3.Slerp (transform.position, mtg, (Time.deltaTime));
			}
		}
	
	}

    void Shoot()
    {
        _anim.CrossFade("Fire", 0.05f);
        _uicontroller.DecreaseHealthfactor();
        _refsoundManager.EnemyFiringFunc();
        var currentClipLength = _anim.GetCurrentAnimatorClipInfo(0)[0].clip.length;
        Invoke("ResetToIdle", currentClipLength);
    }

    void ResetToIdle()
    {
        isFiring = false;
        _anim.CrossFade("Still", 0.05f);
		delayinfire = 0;
    }

    public void Die()
    {
        _anim.CrossFade("Die1", 0.05f);
        var currentClipLength = _anim.GetCurrentAnimatorClipInfo(0)[0].clip.length;
        Invoke("dstroy", currentClipLength);
    }

    public void dstroy(){

		GameRecord.tolalEnemies--;
		if (GameRecord.tolalEnemies <= 0) {
			GameRecord.gameCompleted = true;
			if (FindObjectOfType<UIController> ()) {
				FindObjectOfType<UIController> ().MissionCompleted ();
			}
		} else if (GameRecord.tolalEnemies >= GameRecord.Wavelength && GameRecord.tolalEnemies % GameRecord.Wavelength == 0) {
			// A new wave is requested each time the remaining count lands on a multiple of
			// Wavelength, e.g. with Wavelength 5, at 10 and 5 remaining, but not at 0, which
			// completes the mission instead.
			_refEnemyCntroller.GenrateEnemy ();
		}
		Destroy (this.gameObject);
	}

    /// <summary>
    /// Health runs from 100 and is mirrored to this enemy's slider. At zero or below, death starts
    /// after 0.5 s; a dying enemy takes no more hits and fires no more.
    /// </summary>
    public void RecieveDamage(float h)
    {
        if (isDie)
            return;
        health = health - h;
        Helth.value = health;
        if (health <= 0){
            Debug.Log("hehhhh");
            health = 0;
            isDie = true;
            Invoke("Die", 0.5f);
        }
    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("Parashoot detected ");

        // Landing on Ground plays the parachute's Landed state and removes this enemy's Rigidbody
        // and CapsuleCollider so it stays where it landed. The parachute is destroyed once its
        // current clip ends.
        if (col.gameObject.tag == "Ground" && _parashoot != null)
        {
            _parashoot.gameObject.GetComponent<Animator>().StopPlayback();
            _parashoot.gameObject.GetComponent<Animator>().SetBool("Landed", true);

            _parashoot.gameObject.GetComponent<Animator>().Play("Landed");
            _parashoot.gameObject.GetComponent<Animator>().SetBool("Landed", false);
            Debug.Log("Parashoot detected ");
            Destroy(gameObject.GetComponent<Rigidbody>());
            Destroy(gameObject.GetComponent<CapsuleCollider>());
            Destroy(_parashoot.gameObject, _parashoot.gameObject.GetComponent<Animator>().GetCurrentAnimatorClipInfo(0)[0].clip.length);

        }
    }

	public void MoveToGround(Vector3 DesPos){

		mtg = DesPos;

		Debug.Log ("Des Pos : " + DesPos);
	}
}
