/*
 * Controls the Bazuka page of the weapon shop, whose gun id is 5. When it wakes, its buy, equip
 * and equipped buttons are set from StoreRecord.EquipedGun and BazukaBought. Buying needs the id
 * to be no higher than StoreRecord.UnlockedWeapon and 5000 coins, and equipping stores the id in
 * EquipedGun. The other handlers replace this page with another menu prefab placed under the
 * Canvas, then destroy it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BazukaMenu : MonoBehaviour {

	/// <summary>
	/// Set in Start, so Awake cannot use it; BuyButtonFunc and EquipButtonFunc play no sound.
	/// </summary>
	private soundManager _refsoundManager;

	public Button BuyButton;
	public Button EquipedButton;
	public Button EquipButton;
	/// <summary>
	/// Gun id for this page, compared with StoreRecord.EquipedGun and StoreRecord.UnlockedWeapon;
	/// whether it is bought is kept separately in BazukaBought.
	/// </summary>
	private int index=5;

	void Awake(){
		// The equipped test comes first and ignores BazukaBought, so an EquipedGun of 5 always
		// shows the disabled equipped button. Otherwise a BazukaBought of 1 shows the equip
		// button, and any other value shows the buy button.
		if (index == StoreRecord.EquipedGun) {
			EquipedButton.gameObject.SetActive (true);
			EquipButton.gameObject.SetActive (false);
			BuyButton.gameObject.SetActive (false);
			EquipedButton.interactable = false;
		} else if(StoreRecord.BazukaBought==1 && index!=StoreRecord.EquipedGun) {
			EquipedButton.gameObject.SetActive (false);
			EquipButton.gameObject.SetActive (true);
			BuyButton.gameObject.SetActive (false);
		} else {
			EquipedButton.gameObject.SetActive (false);
			EquipButton.gameObject.SetActive (false);
			BuyButton.gameObject.SetActive (true);
		}
	}

	void Start () {
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager> ();
	}

	void Update () {
	
	}

	//OPEN MENU BUTTONS
	public void PistolButton(){
		_refsoundManager.PlayBtnSound ();
		// Each open-menu handler loads a named prefab from Resources, parents it under the object
		// named "Canvas", gives it unit scale and destroys this page; BazukaButton reopens this
		// same page as a new instance.
		GameObject go= Instantiate(Resources.Load("9mmMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	public void SniperButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("SniperMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	public void MiniGunButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	public void Ak47Button(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("Ak47Menu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}	
	public void BazukaButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("BazukaMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}

	//BUTTON FUNCTIONS
	public void BuyButtonFunc(){
		// The lock is checked before the coins: with UnlockedWeapon at 4 the weapon stays locked
		// whatever the balance, and once unlocked, exactly 5000 coins buys it and leaves 0. Both
		// failures only log, with no popup, and leave coins and flags unchanged.
		if (index <= StoreRecord.UnlockedWeapon) {
			if (GameRecord.CollectedCoins >= 5000) {
				StoreRecord.BazukaBought = 1;
				GameRecord.CollectedCoins -= 5000;

				EquipedButton.gameObject.SetActive (false);
				// After buying, the equip button is shown but EquipedGun is not changed.
				EquipButton.gameObject.SetActive (true);
				BuyButton.gameObject.SetActive (false);
			} else {
				Debug.Log ("Sorry!! Insufficient Coins");
			}
		} else {
			Debug.Log ("Sorry!! Weapon is locked");
		}
	}
	public void EquipButtonFunc(){
		Debug.Log ("Now you have equiped Bazuka");

		// Replaces whatever gun id was stored before; the buy button is not touched because it is
		// already hidden whenever the equip button is visible.
		StoreRecord.EquipedGun = index;

		EquipedButton.gameObject.SetActive (true);
		EquipButton.gameObject.SetActive (false);
		EquipedButton.interactable = false;
	}

	public void BackButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("StoreMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		// Returns to the store with the same scale ArmorPrefab uses for its menus, not the unit
		// scale used for the gun pages.
		rect.localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		Destroy (this.gameObject);
	}
	public void UpgradeButton(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("UpgradeBazukaMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
	public void BuyBulletsFunction(){
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("BuyBulletsBazuka"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (1, 1, 1);
		Destroy (this.gameObject);
	}
}
