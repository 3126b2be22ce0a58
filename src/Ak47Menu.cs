/*
 * Runs the rifle's shop page. Awake picks which purchase button to show from StoreRecord. The buy
 * and equip handlers update StoreRecord and the GameRecord coins, then swap the buttons in place.
 * Every navigation handler plays the click sound, builds another page prefab from Resources under
 * the scene's Canvas, and then destroys this page. Start must have found the tagged soundManager
 * before any navigation handler runs, because each handler calls it first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop page for the rifle at weapon index 4; it shows exactly one of Buy, Equip or Equipped
/// depending on stored state.
/// </summary>
public class Ak47Menu : MonoBehaviour {

	private soundManager _refsoundManager;
	public Button BuyButton;
	public Button EquipedButton;
	public Button EquipButton;

	/// <summary>
	/// Weapon slot this page sells, compared against StoreRecord.EquipedGun and
	/// StoreRecord.UnlockedWeapon.
	/// </summary>
	int index = 4;
	void Awake()
	{

		// Equipped wins over bought: a rifle that is both bought and equipped takes this branch,
		// so the second test in the else-if is already settled when it runs.
		if (index == StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive (true);
			EquipButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(false);
			// The Equipped button stays visible but disabled, so clicking it cannot run equipping
			// again.
			EquipedButton.interactable = false;
		}
		else
			if(StoreRecord.Ak47Bought == 1 && index != StoreRecord.EquipedGun)
		{
			EquipedButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(true);
			BuyButton.gameObject.SetActive(false);

		}
		else
		{
			EquipedButton.gameObject.SetActive(false);
			EquipButton.gameObject.SetActive(false);
			BuyButton.gameObject.SetActive(true);

		}

	}
	void Start () {
		// Found by tag each time a page is built; every navigation handler below depends on this
		// reference.
		_refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
	}
	
	// Update is called once per frame
	void Update () {

	}


	public void PistolButton()
	{
		_refsoundManager.PlayBtnSound();
		
		// Resources.Load finds the prefab by name under a Resources folder, and the "as
		// GameObject" cast gives null if the loaded asset is not a GameObject.
		GameObject menu = Instantiate(Resources.Load("9mmMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		// Assigning transform.parent keeps the world position and scale, which is why the next two
		// lines reset local position and scale after parenting.
		menu.transform.parent = GameObject.Find("Canvas").transform;
		
		menu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1) ;
		
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		// Destroying this page after the new one is built leaves one shop page on the Canvas at a
		// time.
		Destroy(gameObject);
		
	}
	public void SniperButton()
	{
		_refsoundManager.PlayBtnSound();
		GameObject menu = Instantiate(Resources.Load("SniperMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		menu.transform.parent = GameObject.Find("Canvas").transform;
		
		menu.GetComponent<RectTransform>().localPosition = new Vector3( 1, 1, 1) ;
		
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		Destroy(gameObject);
		
	}
	public void MiniGunButton()
	{
		_refsoundManager.PlayBtnSound();
		GameObject menu = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		menu.transform.parent = GameObject.Find("Canvas").transform;
		
		menu.GetComponent<RectTransform>().localPosition = new Vector3( 1, 1, 1) ;
		
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		Destroy(gameObject);
		
	}
	public void Ak47Button()
	{
		_refsoundManager.PlayBtnSound();
		// Rebuilds this same page; the fresh instance runs Awake again and so re-reads the stored
		// state.
		GameObject menu = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		menu.transform.parent = GameObject.Find("Canvas").transform;
		
		menu.GetComponent<RectTransform>().localPosition = new Vector3( 1, 1, 1) ;
		
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		Destroy(gameObject);
		
	}
	public void BazukaButton()
	{
		_refsoundManager.PlayBtnSound();
		GameObject menu = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		menu.transform.parent = GameObject.Find("Canvas").transform;
		
		menu.GetComponent<RectTransform>().localPosition = new Vector3( 1, 1, 1) ;
		
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		Destroy(gameObject);
		
	}

	public void BuyButtonFunc()
	{
		// Buying needs the weapon unlocked (index at or below UnlockedWeapon) and at least 4000
		// coins; otherwise only a log line results and nothing changes.
		if (index <= StoreRecord.UnlockedWeapon)
		{
			if (GameRecord.CollectedCoins >= 4000) 
			
			{


				
				// The bought flag is set before coins are taken. With 4500 coins the balance ends
				// at 500, and the page swaps Buy for Equip without equipping.
				StoreRecord.Ak47Bought = 1;



				GameRecord.CollectedCoins -= 4000;
				EquipedButton.gameObject.SetActive(false);
				EquipButton.gameObject.SetActive(true);
				BuyButton.gameObject.SetActive(false);
				
				
			}
			
			else 
			{
				Debug.Log("Sorry!! Insufficient Coins");
			}
		}
		else 
		{
			Debug.Log("Sorry!! Weapon is locked");
		}
		
		
	}
	
	public void EquipButtonFunc()
	{
		Debug.Log ("Now you have equiped Ak47");
		// Only the stored EquipedGun changes here. The Buy button is left alone because Equip is
		// shown only once the rifle is bought, and by then Buy is already hidden.
		StoreRecord.EquipedGun = index;
		EquipedButton.gameObject.SetActive(true);
		EquipButton.gameObject.SetActive(false);
		EquipedButton.interactable = false;
	}


	public void BackButton(){

		_refsoundManager.PlayBtnSound();
		GameObject menu = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

		menu.transform.parent = GameObject.Find("Canvas").transform;

		menu.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1) ;

		// The store page gets its own non-unit scale instead of the 1,1,1 used for the weapon
		// pages.
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		Destroy (gameObject);

	}

	public void UpgradeButton(){
		_refsoundManager.PlayBtnSound();
		GameObject menu = Instantiate(Resources.Load("UpgradeAk47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		menu.transform.parent = GameObject.Find("Canvas").transform;
		
		menu.GetComponent<RectTransform>().localPosition = new Vector3( 1, 1, 1) ;
		
		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		Destroy(gameObject);
	}
	
	public void BuyBulletsFunction()
	{
		_refsoundManager.PlayBtnSound();
		GameObject menu = Instantiate(Resources.Load("BuyBulletsAk47"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;

		menu.transform.parent = GameObject.Find("Canvas").transform;

		menu.GetComponent<RectTransform>().localPosition = new Vector3( 1, 1, 1) ;

		menu.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
		Destroy (gameObject);
	}
}
