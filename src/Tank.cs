/*
 * Enemy tank that turns toward the main camera every frame and, while the game is running, fires a
 * rocket once 20 seconds have accumulated, lowering player health through UIController. After each
 * shot it waits 10 seconds before it can fire again. At zero health it plays a blast sound, and
 * dstroy then lowers the shared enemy count, ends the mission at zero, or asks EnemyController for
 * more enemies on a wave boundary.
 */
using UnityEngine;

public class Tank : MonoBehaviour
{
    float health = 100;
    public GameObject tank;
    Transform player;
    private float tankSpeed = 30.0f;
    int index = 1;
    bool flag =true;
    EnemyController _refEnemyCntroller; 
    /// <summary>
    /// Running-play seconds; it is never reset, so after the first 20 seconds each ResetToIdle
    /// reopens firing, giving about one shot every 10 seconds.
    /// </summary>
    float delayinfire = 0.0f;
    bool isFiring = false;
    public GameObject startpoint;
    public GameObject rocket;


    soundManager _refsoundManager;
    UIController _refUIController;

    void Start ()
    {
        flag = false;
        GameRecord.TankWayIndex++;
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        _refUIController = FindObjectOfType<UIController>();
        _refEnemyCntroller = FindObjectOfType<EnemyController>();	
    }

    void Update ()
    {
        // The player is looked up by tag every frame, so the tank follows whichever object
        // currently holds the MainCamera tag.
        player = GameObject.FindGameObjectWithTag("MainCamera").gameObject.transform;
        transform.LookAt(player);
        
        // The timer advances only while the game has started and is not paused, failed or
        // completed, so pauses do not count toward the 20 seconds.
        if (GameRecord.gameStarts == true && GameRecord.gamePaused == false && GameRecord.gameFailed == false && GameRecord.gameCompleted == false)
        {
            delayinfire = delayinfire + Time.deltaTime;
            if (delayinfire >= 20 && isFiring == false && flag==false)
            {
                // isFiring blocks further shots until ResetToIdle runs 10 seconds later.
                isFiring = true;
                Shoot();
            }
        }
    }

    void Shoot()
    {
        _refUIController.decresehealth();
        float bulletshoottime = 10f;
        _refsoundManager.TankFiringFunc();
        GameObject bullet = Instantiate(rocket, startpoint.transform.position, startpoint.transform.rotation) as GameObject;
        Invoke("ResetToIdle", bulletshoottime);
    }

    void ResetToIdle()
    {
        isFiring = false;
    }

    public void Die()
    {
        _refsoundManager.Tank_and_heli_blastFunc();
		dstroy();
    }

	public void dstroy()
	{
        // A new wave is requested only when the remaining count is a positive multiple of
        // Wavelength; for example, with Wavelength 5 a kill that takes 11 to 10 calls
        // GenrateEnemy, while 10 to 9 does not.
        GameRecord.tolalEnemies -= 1;
        if (GameRecord.tolalEnemies <= 0)
        {
            GameRecord.gameCompleted = true;
            if (FindObjectOfType<UIController>())
            {
                FindObjectOfType<UIController>().MissionCompleted();     
            }
        }

        else if (GameRecord.tolalEnemies >= GameRecord.Wavelength && GameRecord.tolalEnemies % GameRecord.Wavelength == 0)
        {
            _refEnemyCntroller.GenrateEnemy();
        }
            Destroy(this.gameObject);

    }

    /// <summary>
    /// Damage past zero clamps health at zero; Die runs after half a second. Once health is zero
    /// further hits are ignored, so Die is scheduled only once.
    /// </summary>
    public void RecieveDamage(float h)
    {
        if (health <= 0)
            return;
        health -= h;
        if (health <= 0)
        {
            health = 0;
            Invoke("Die", 0.5f);
        }
    }
   
}
