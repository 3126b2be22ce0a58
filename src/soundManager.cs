/*
 * Keeps one persistent audio object across scene loads. It holds the music and effects
 * AudioSources plus the clips that other scripts play through its public methods. Effects share
 * the single sound source via PlayOneShot, so overlapping calls mix rather than cut each other
 * off. Only PlayBtnSound checks the "Sound" preference; otherwise muting comes from the mute flags
 * other scripts set.
 */
using UnityEngine;

public class soundManager : MonoBehaviour
{
    #region creates single object of this class to avoid multiple objects by levelloading
    /// <summary>
    /// Static, so it survives scene loads; the first instance to wake claims it, and every later
    /// one is destroyed.
    /// </summary>
    private static bool objCreated = false;
    #endregion

    public AudioSource bgMusic;
    public AudioSource sound;

    public AudioClip btnPressed;
    public AudioClip PistolShoot;
    public AudioClip SniperShoot;
    public AudioClip MiniGunShoot;
    public AudioClip Ak47Shoot;
    public AudioClip BazukaShoot;
    public AudioClip PistolReload;
    public AudioClip SniperReload;
    public AudioClip MiniGunReload;
    public AudioClip Ak47Reload;
    public AudioClip BazukaReload;


    public AudioClip TankFiring;
    public AudioClip HelicopterFiring;
    public AudioClip EnemyFiring;
    public AudioClip PlayerDamage;

    public AudioClip Tank_and_heli_blast;
    public AudioClip EnemydieSound;
    public AudioClip MissionCompleteSound;








    void Awake()
    {
        // Keeps the screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
        if (!objCreated)
        {
            DontDestroyOnLoad(gameObject);
            objCreated = true;
        }

        else
        {
            // A copy loaded with a later scene removes itself, so the first object's AudioSource
            // state carries on.
            Destroy(gameObject);
        }
    }



    void Start()
    {
        // The stored int is used as the volume, so 1 plays at full volume and 0 silences music; a
        // missing key gives 1.
        bgMusic.volume = PlayerPrefs.GetInt("Music", 1);
    }

    public void soundbutton()
    {
    }

    public void musicbutton()
    {
    }

    public void PlayBtnSound()
    {
        // Only the click sound honours the "Sound" preference; a stored 0 logs a message instead
        // of playing.
        if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {
            Debug.Log("Sound off");
        }
        else
        {
            sound.PlayOneShot(btnPressed);
        }
    }

    public void BgMusic()
    {
        bgMusic.volume = PlayerPrefs.GetInt("Music", 1);
    }

    public void PistolShootFunc()
    {
        // PlayOneShot ignores the loop flag, so setting loop to false here affects only later Play
        // calls on this source.
        sound.PlayOneShot(PistolShoot);
        sound.loop = false;

    }

    public void SniperShootFunc()
    {
        sound.PlayOneShot(SniperShoot);
        sound.loop = false;

    }

    public void MiniGunShootFunc()
    {
            sound.PlayOneShot(MiniGunShoot);
            sound.loop = false;

    }

    public void Ak47ShootFunc()
    {
            sound.PlayOneShot(Ak47Shoot);
            sound.loop = false;

    }

    public void BazukaShootFunc()
    {
            sound.PlayOneShot(BazukaShoot);
            sound.loop = false;

    }

    public void PistolReloadFunc()
    {
            sound.PlayOneShot(PistolReload);
            sound.loop = false;


    }

    public void SniperReloadFunc()
    {
            sound.PlayOneShot(SniperReload);
            sound.loop = false;


    }
    public void MiniGunReloadFunc()
    {
            sound.PlayOneShot(MiniGunReload);
            sound.loop = false;


    }

    public void Ak47SReloadFunc()
    {
            sound.PlayOneShot(Ak47Reload);
            sound.loop = false;
    }

    public void BazukaReloadFunc()
    {
            sound.PlayOneShot(BazukaReload);
            sound.loop = false;
    }

    public void TankFiringFunc()
    {
        sound.PlayOneShot(TankFiring);
        sound.loop = false;

    }


    public void HelicopterFiringFunc()
    {
        sound.PlayOneShot(HelicopterFiring);
        sound.loop = false;

    }

    public void EnemyFiringFunc()
    {
        sound.PlayOneShot(EnemyFiring);
        sound.loop = false;

    }


    public void PlayerDamageFunc()
    {
        sound.PlayOneShot(PlayerDamage);
        sound.loop = false;

    }

    public void Tank_and_heli_blastFunc()
    {
        sound.PlayOneShot(Tank_and_heli_blast);
        sound.loop = false;

    }

    public void EnemydieSoundFunc()
    {

    }

    public void MissionCompleteSoundFunc()
    {
        sound.PlayOneShot(MissionCompleteSound);
        sound.loop = false;

    }
}
