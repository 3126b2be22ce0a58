/*
 * Each frame, Update tints the crosshair by raycasting from the main camera's screen center and
 * applies the zoom slider to the first-person camera's field of view. It then acts on button flags
 * in GameRecord that are set elsewhere: it shows the buttons suited to the selected gun number (1
 * to 5), fires or reloads, and cycles to the next bought gun. Most flags are cleared once handled
 * so each press acts a single time, while gun 3 treats FireButton 1 as a held trigger that flashes
 * the muzzle every 0.1 seconds. ZoomFunc1 and ZoomFunc2 toggle the scope overlay, and SwitchGun
 * undoes that zoom before changing models.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyGuns : MonoBehaviour
{
    /// <summary>
    /// Seconds accumulated while gun 3's fire flag is 1; it is reset each time it reaches 0.1,
    /// which gives about ten muzzle flashes a second.
    /// </summary>
    public float timeCounter;
    int zoom = 0;
    /// <summary>
    /// First-person field of view captured in Start; it seeds the slider, is restored when
    /// AimInvoker is 2, and is reapplied on a gun switch.
    /// </summary>
    float value;
	/// <summary>
	/// Indexed directly by gun number 1 to 5; SwitchGun's loop starts at 1, so element 0 is never
	/// switched on or off.
	/// </summary>
	public GameObject[] Guns;
	public int anilenght; 
	public Animator _anim;
    public Button ReloadButton;
    public Button FireButton;
    public Button MiniButton;
    public Image ZoomSliderImage;
    public Camera _Maincam;


	public int index;
    public Slider ZoomGameplaySlider;
    public Image bgZoom;
	public Image crosshairImg;
	public Camera FpsCamera ;//1st person
    public Camera GunCamera;
    /// <summary>
    /// Absolute Time.time before which Update will not start another shot; for example, a pistol
    /// shot at 10.0 s sets it to 10.2.
    /// </summary>
    public float TimeDelay = 0; 
    public bool minigunfire=false; 

    /// <summary>
    /// Cooldowns in seconds added to Time.time, chosen by SelectedGun in both Update and
    /// FireButtonFunc.
    /// </summary>
    public float PistolTimeDelay = 0.2f;
    public float SniperTimeDelay = 2.2f;
    public float BazukaTimeDelay = 2.3f;
    public float MiniGunTimeDelay = 0.1f;
    public float Ak47TimeDelay = 0.2f;
    Quaternion position2;
    Vector3 position3;
    Vector3 position4;

    public float LifeTimeBullet = 5f;
    private BulletLauncher _refbulletluncher;
    public float MoveSpeed; 
        
    public soundManager _refsoundManager;
    void Start()
    {   
        _anim = gameObject.GetComponent<Animator>();
        // FindGameObjectWithTag returns null when no object has the tag, so the GetComponent call
        // here throws if the SoundManager object is missing.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        _refbulletluncher = FindObjectOfType<BulletLauncher>();
        GameRecord.SelectedGun = index;

        // Cached before any zoom changes it, so it holds the unzoomed field of view.
        value = FpsCamera.fieldOfView;
        zoom = 0;
        ZoomGameplaySlider.value = value;
        _Maincam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
    }
	public void ZoomViaSlider()
    {  
        // AimInvoker 2 resets the slider once and is then cleared, so later frames follow the
        // slider again.
        if (GameRecord.AimInvoker ==2)
        {
            ZoomGameplaySlider.value = value;
            GameRecord.AimInvoker = 0;
        }
        // The slider value is used directly as the field of view in degrees.
        FpsCamera.fieldOfView = ZoomGameplaySlider.value;
      

    } 
    public void animationstop()
    {
        // Update itself never sets the isfired parameter; only animationstop and animationplay
        // change it.
        _anim.SetBool("isfired", false);
    }
    public void animationplay()
    {
        _anim.SetBool("isfired", true);
    }
    void Update()
	{ 
		  
            // Runs before the gun checks, so the crosshair color and zoom update every frame
            // whatever gun is selected.
            colorswapfunc();
            ZoomViaSlider();  

        // FireButton 1 is not cleared here, so flashes repeat for as long as the flag stays 1; at
        // 60 fps the counter passes 0.1 about every sixth or seventh frame.
        if (GameRecord.SelectedGun == 3 && GameRecord.FireButton == 1)
        {
            timeCounter += Time.deltaTime;
            
            

            if(timeCounter >= 0.1f)
            {
                timeCounter = 0f;

		        if(_refbulletluncher !=null){
                			Debug.Log("animation cALLED");
                			_refbulletluncher.Muzzleflasher();
		           }    
            }

        }
        
        // Gun 3 hides reload and fire and shows MiniButton instead, and only guns 2 and 5 show the
        // zoom slider; any other number leaves the buttons as they were.
        if(GameRecord.SelectedGun ==1)
        {//pistol
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(false);
            FireButton.gameObject.SetActive(true);
            MiniButton.gameObject.SetActive(false); 
             Debug.Log("pistol" + GameRecord.SelectedGun);     
        }
        else if(GameRecord.SelectedGun ==2)
        {//sniperr
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);
            FireButton.gameObject.SetActive(true);
            MiniButton.gameObject.SetActive(false);
                Debug.Log("sniper gun" + GameRecord.SelectedGun);

        }
        else if(GameRecord.SelectedGun ==3)
        {//mini gun
            ReloadButton.gameObject.SetActive(false);
            ZoomSliderImage.gameObject.SetActive(false);
            FireButton.gameObject.SetActive(false);
            MiniButton.gameObject.SetActive(true);
                Debug.Log("mini gun" + GameRecord.SelectedGun);

        }
        else if(GameRecord.SelectedGun ==4)
        {//ak47
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(false);
            FireButton.gameObject.SetActive(true);
            MiniButton.gameObject.SetActive(false);  
                Debug.Log("ak47" + GameRecord.SelectedGun);
        }
        else if(GameRecord.SelectedGun ==5)
        {//bazuka
            ReloadButton.gameObject.SetActive(true);
            ZoomSliderImage.gameObject.SetActive(true);
            FireButton.gameObject.SetActive(true);
            MiniButton.gameObject.SetActive(false); 
                Debug.Log("bazuka" + GameRecord.SelectedGun);
        }
        
            
			// FireButton 2 is a single press; if the cooldown has not passed, the flag stays 2, so
			// the shot starts on the first frame after the cooldown ends.
			if(Time.time > TimeDelay && GameRecord.FireButton == 2)
			{
                if (GameRecord.SelectedGun == 1)
                {
                    TimeDelay = Time.time + PistolTimeDelay;
                }
                else if (GameRecord.SelectedGun == 2)
                {
                    TimeDelay = Time.time + SniperTimeDelay;
                }
                else if(GameRecord.SelectedGun == 3)
                {
                    TimeDelay = Time.time + MiniGunTimeDelay;
                }
                else if(GameRecord.SelectedGun == 4)
                {
                    TimeDelay = Time.time + Ak47TimeDelay;
                }
                else if(GameRecord.SelectedGun == 5)
                {
                    TimeDelay = Time.time + BazukaTimeDelay;
                }
				// The second CrossFade argument is a normalized transition length, so the reload
				// calls below use longer blends than this fire blend.
				_anim.CrossFade("Fire",0.01f);
                 GameRecord.FireButton =0;			
      

			} 
     
        // Only guns 1, 2, 4 and 5 have reload branches; with gun 3 the flag is simply cleared.
        if(GameRecord.ReloadButton == 1)
        {
            if (GameRecord.SelectedGun == 1)
            {
                _anim.CrossFade("Reload Mag", 0.6f);
                _refsoundManager.PistolReloadFunc();
            }
            else if(GameRecord.SelectedGun == 2)
            {
                _anim.CrossFade("Reload Mag", 1);
                _refsoundManager.SniperReloadFunc();
            }
            else if (GameRecord.SelectedGun == 5)
            {
                _anim.CrossFade("Reload", 2);
                _refsoundManager.BazukaReloadFunc();

            }
            else if (GameRecord.SelectedGun == 4)
            {
                _anim.CrossFade("Reload Mag", 1);
                _refsoundManager.Ak47SReloadFunc();

            }
            GameRecord.ReloadButton = 0;      
			 
        }

       
        
        // Swapflag is raised only after SwitchGun has finished updating SelectedGun.
        if(GameRecord.SwithButton == 1)
        {
            SwitchGun();
            GameRecord.SwithButton = 0;  
            GameRecord.Swapflag = true;  
        }
	}


       
	public void ZoomFunc1()
	{
		// Zooming acts only while the first-person camera is enabled; it hides the gun camera and
		// crosshair and shows the scope background.
		if(FpsCamera.GetComponent<Camera>().enabled)
		{		
			zoom = 1;
           
			GunCamera.GetComponent<Camera>().enabled = false;
			bgZoom.gameObject.SetActive(true);
			crosshairImg.gameObject.SetActive(false);
            GameRecord.isZoomed = true;

		}
	}


	public void ZoomFunc2()
	{
		// Undoes ZoomFunc1 under the same camera check.
		if(FpsCamera.GetComponent<Camera>().enabled)
		{		
			zoom = 0;
        
			GunCamera.GetComponent<Camera>().enabled = true;
			bgZoom.gameObject.SetActive(false);
			crosshairImg.gameObject.SetActive(true);
            GameRecord.isZoomed = false;
		}
	}
   public void colorswapfunc()
    {
        RaycastHit hit;
        // Integer division picks the center pixel; for example, a 1920 by 1080 screen casts
        // through (960, 540).
        Ray ray = _Maincam.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2));

        // When the ray hits nothing, the crosshair keeps its previous color.
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.tag == "body")
            {
                crosshairImg.color = new Color(0, 1f, 0, 1f);
            }
            
            else if (hit.collider.tag == "head" || hit.collider.tag == "Tanks" || hit.collider.tag == "Helicops")
            {
                // Head hits and the Tanks and Helicops tags share red at 0.8 alpha, while body
                // hits get opaque green.
                crosshairImg.color = new Color(1f, 0, 0, 0.8f);
            }
                 else
            {
                crosshairImg.color = new Color(1f, 1f, 1f, 0.8f); 
            }
            

        }
    }

	public void SwitchGun()
	{
		// Switching undoes zoom exactly as ZoomFunc2 does, but without the camera check.
		zoom = 0;
		bgZoom.gameObject.SetActive(false);
		crosshairImg.gameObject.SetActive(true);
		GunCamera.GetComponent<Camera>().enabled = true;
        // The next ZoomViaSlider call applies this maximum slider value as the field of view,
        // replacing the cached value restored on the line below.
        ZoomGameplaySlider.value = ZoomGameplaySlider.maxValue;
        FpsCamera.GetComponent<Camera>().fieldOfView = value;


        int indx = GameRecord.SelectedGun;
        // Below UnlockedWeapon, this moves to the next higher gun number that is bought and falls
        // back to 1 when none is; for example, gun 2 with the minigun not bought but the Ak47
        // bought goes to 4. A gun equal to UnlockedWeapon wraps to 1, and a higher one stays
        // unchanged.
        if (indx < StoreRecord.UnlockedWeapon)
        {
            if(indx == 1)
            {
                 if (StoreRecord.sniperBought == 1)
                {
                    indx = 2;
                }
                else if (StoreRecord.MiniGunBought == 1)
                {
                    indx = 3;
                }
                else if (StoreRecord.Ak47Bought == 1)
                {
                    indx = 4;
                }
                else if (StoreRecord.BazukaBought == 1)
                {
                    indx = 5;
                }
                else
                {
                    indx = 1;
                }
            }
            else if(indx == 2)
            {
                if (StoreRecord.MiniGunBought == 1)
                {
                    indx = 3;
                }
                else if (StoreRecord.Ak47Bought == 1)
                {
                    indx = 4;
                }
                else if (StoreRecord.BazukaBought == 1)
                {
                    indx = 5;
                }
                else
                {
                    indx = 1;
                }
            }
            else if (indx == 3)
            {
                 if (StoreRecord.Ak47Bought == 1)
                {
                    indx = 4;
                }
                else if (StoreRecord.BazukaBought == 1)
                {
                    indx = 5;
                }
                else
                {
                    indx = 1;
                }
            }
            else if (indx == 4)
            {
                if (StoreRecord.BazukaBought == 1)
                {
                    indx = 5;
                }
                else
                {
                    indx = 1;
                }
            }
            else if(indx == 5)
            {
                indx = 1;
            }
        }
        else if(indx == StoreRecord.UnlockedWeapon)
        {
            indx = 1;
        }
        
		SwitchGun(indx);
	}    

	public void SwitchGun(int indx)
	{	
		// Does nothing unless the first-person camera is enabled; indx must be below Guns.Length
		// or the activation below throws.
		if(FpsCamera.enabled)
		{

                
            // All models are turned off before the chosen one is shown, so exactly one of elements
            // 1 and up stays active.
            for(int i=1; i < Guns.Length; i++)
            {   //turn off all other gun models 
                Guns[i].gameObject.SetActive(false);
            }
               
            Guns[indx].gameObject.SetActive(true);

            
			//sets the SelectedGun variable to the new value
			GameRecord.SelectedGun = indx;
			StoreRecord.EquipedGun = indx;
		}
	}

	/// <summary>
	/// Starts the selected gun's cooldown, with the same gun numbers as Update.
	/// </summary>
	public void FireButtonFunc()
	{
        // Unlike the fire branch in Update, this neither checks that the earlier cooldown has
        // passed nor clears GameRecord.FireButton.
        if(GameRecord.SelectedGun == 1)
        {
            TimeDelay = Time.time + PistolTimeDelay;
        }
        else if(GameRecord.SelectedGun == 2)
        {
            TimeDelay = Time.time + SniperTimeDelay;
        }
        else if(GameRecord.SelectedGun == 3)
        {
            TimeDelay = Time.time + MiniGunTimeDelay;
        }
        else if(GameRecord.SelectedGun == 4)
        {
            TimeDelay = Time.time + Ak47TimeDelay;
        }
        else if(GameRecord.SelectedGun == 5)
        {
            TimeDelay = Time.time + BazukaTimeDelay;
        }

		_anim.CrossFade("Fire",0.05f);
 		} 

 
}
