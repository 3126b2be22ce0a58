/*
 * Drives an armor shop panel with three armors. Each armor has its own buy, equip and equipped
 * buttons, and which one is visible comes from the static StoreRecord bought flags and its
 * EquipedArmor id (1, 2 or 3). Buying takes the price from GameRecord.CollectedCoins and only
 * marks the armor as bought; a separate equip call then records it as equipped. The tab methods
 * button1 to button3 show one background from BGs and rebuild the matching armor's buttons from
 * StoreRecord, and Awake does the same for the first armor. The navigation methods may show an
 * interstitial ad, spawn another menu prefab under the Canvas and destroy this panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArmorPrefab : MonoBehaviour {

	/// <summary>
	/// Set in Start, so it is still null during Awake; every button handler calls it without a
	/// check, so the scene needs an object tagged SoundManager that carries a soundManager
	/// component.
	/// </summary>
	private soundManager _refsoundManager;
	/// <summary>
	/// May stay null when the scene has no GoogleMobileAdsImplement; the navigation handlers check
	/// for null before showing an ad, so the panel works without ads.
	/// </summary>
	private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

	/// <summary>
	/// Backgrounds indexed by the tab index passed to button1 to button3; the hide loops start at
	/// 1, so entry 0 is never hidden here, and entry 1 is the one shown by Awake.
	/// </summary>
	public Image[] BGs;
	public Image Moneypopup;
	public Button buyButtonbuler;
	public Button buyButtonSculer;
	public Button buyButtonparma;

	public Button equipButtonbuler;
	public Button equipButtonSculer;
	public Button equipButtonparma;

	public Button equipedButtonbuler;
	public Button equipedButtonSculer;
	public Button equipedButtonparma;

	/// <summary>
	/// Price labels; Update fills them with the same amounts the buy handlers check and deduct.
	/// </summary>
	public Text arm1cost;
	public Text arm2cost;
	public Text arm3cost;

	// Use this for initialization
	void Start () {
		// Hidden at start so the insufficient-coins popup appears only after a failed purchase;
		// okbutton hides it again.
		Moneypopup.gameObject.SetActive (false);
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager> ();
		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement> ();
	}

	void Update(){
		// Rewritten every frame with fixed prices, so changing a price means changing both this
		// value and the matching check and deduction in Armor1BuyButton, Armor2BuyButton or
		// Armor3BuyButton.
		arm1cost.text = 900.ToString ();
		arm2cost.text = 1800.ToString ();
		arm3cost.text = 2400.ToString ();
	}

	/// <summary>
	/// Tab handler for the first armor, given the BGs index to show. It hides backgrounds 1 and up
	/// and shows BGs[index], which throws for an index outside the array. Then it picks one of
	/// three button states: bought and equipped shows the disabled equipped button, bought but not
	/// equipped shows the equip button, and not bought shows the buy button. A bought flag other
	/// than 0 or 1 matches no branch and leaves the buttons as they were.
	/// </summary>
	public void button1(int index){

		_refsoundManager.PlayBtnSound ();
		for(int i=1;i<BGs.Length;i++){
			BGs[i].gameObject.SetActive(false);
		}
		BGs [index].gameObject.SetActive (true);

		if(StoreRecord.boughtArmorBuller ==1 && StoreRecord.EquipedArmor==1){
			buyButtonbuler.gameObject.SetActive(false);
			equipButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.interactable = false;
		}
		else if(StoreRecord.boughtArmorBuller ==1 && StoreRecord.EquipedArmor!=1){
			buyButtonbuler.gameObject.SetActive(false);
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.interactable = false;
		}
		else if(StoreRecord.boughtArmorBuller ==0){
			buyButtonbuler.gameObject.SetActive(true);
			equipButtonbuler.gameObject.SetActive (false);
			equipedButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.interactable = false;
		}
	}

	/// <summary>
	/// Same flow as button1 for the second armor, using boughtArmorScutum and equipped id 2.
	/// </summary>
	public void button2(int index){
		_refsoundManager.PlayBtnSound ();
		for(int i=1;i<BGs.Length;i++){
			BGs[i].gameObject.SetActive(false);
		}
		BGs [index].gameObject.SetActive (true);

		if(StoreRecord.boughtArmorScutum ==1 && StoreRecord.EquipedArmor==2){
			buyButtonSculer.gameObject.SetActive(false);
			equipButtonSculer.gameObject.SetActive(false);
			equipedButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.interactable = false;
		}
		else if(StoreRecord.boughtArmorScutum ==1 && StoreRecord.EquipedArmor!=2){
			buyButtonSculer.gameObject.SetActive(false);
			equipButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.gameObject.SetActive(false);
			equipedButtonSculer.interactable = false;
		}
		else if(StoreRecord.boughtArmorScutum ==0){
			buyButtonSculer.gameObject.SetActive(true);
			equipButtonSculer.gameObject.SetActive (false);
			equipedButtonSculer.gameObject.SetActive(false);
			equipedButtonSculer.interactable = false;
		}
	}

	/// <summary>
	/// Same flow as button1 for the third armor, using boughtArmorParma and equipped id 3.
	/// </summary>
	public void button3(int index){
		_refsoundManager.PlayBtnSound ();
		for(int i=1;i<BGs.Length;i++){
			BGs[i].gameObject.SetActive(false);
		}
		BGs [index].gameObject.SetActive (true);

		if(StoreRecord.boughtArmorParma ==1 && StoreRecord.EquipedArmor==3){
			buyButtonparma.gameObject.SetActive(false);
			equipButtonparma.gameObject.SetActive(false);
			equipedButtonparma.gameObject.SetActive (true);
			equipedButtonparma.interactable = false;
		}
		else if(StoreRecord.boughtArmorParma ==1 && StoreRecord.EquipedArmor!=3){
			buyButtonparma.gameObject.SetActive(false);
			equipButtonparma.gameObject.SetActive (true);
			equipedButtonparma.gameObject.SetActive(false);
			equipedButtonparma.interactable = false;
		}
		else if(StoreRecord.boughtArmorParma ==0){
			buyButtonparma.gameObject.SetActive(true);
			equipButtonparma.gameObject.SetActive (false);
			equipedButtonparma.gameObject.SetActive(false);
			equipedButtonparma.interactable = false;
		}
	}
	/// <summary>
	/// Runs before Start, so it cannot use the sound manager and plays no sound. It shows BGs[1]
	/// and applies the button1 rules to the first armor only; the other armors' buttons keep their
	/// scene state until their tab is opened.
	/// </summary>
	void Awake(){
		for(int i=1;i<BGs.Length;i++){
			BGs[i].gameObject.SetActive(false);
		}
		BGs [1].gameObject.SetActive (true);

		if(StoreRecord.boughtArmorBuller ==1 && StoreRecord.EquipedArmor==1){
			buyButtonbuler.gameObject.SetActive(false);
			equipButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.interactable = false;
		}
		else if(StoreRecord.boughtArmorBuller ==1 && StoreRecord.EquipedArmor!=1){
			buyButtonbuler.gameObject.SetActive(false);
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.interactable = false;
		}
		else if(StoreRecord.boughtArmorBuller ==0){
			buyButtonbuler.gameObject.SetActive(true);
			equipButtonbuler.gameObject.SetActive (false);
			equipedButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.interactable = false;
		}
	}

	//MEDIKIT BUTTON
	public void MedikitButton(){
		// Shows an interstitial first if an ad component was found, then swaps this panel for the
		// "health" prefab. GoldButton, GunButton, NextButton and BackButton repeat the same swap
		// with other prefabs and differ only in whether the sound or the ad comes first.
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("health"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		// The new menu is parented to the object named "Canvas" before localPosition and
		// localScale are set, so both values are relative to that Canvas.
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		// Comes last so the new menu is already in place; Unity destroys the object at the end of
		// the frame, so any code after this call would still run.
		Destroy (this.gameObject);
	}

	//GOLD BUTTON
	public void GoldButton(){
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("GoldMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		Destroy (this.gameObject);
	}

	//GUN BUTTON
	public void GunButton(){
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		_refsoundManager.PlayBtnSound ();
		GameObject go= Instantiate(Resources.Load("GunsMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		Destroy (this.gameObject);
	}

	//NEXT BUTTON
	public void NextButton(){
		_refsoundManager.PlayBtnSound ();
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		GameObject go= Instantiate(Resources.Load("MissionMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		Destroy (this.gameObject);
	}

	//BACK BUTTON
	public void BackButton(){
		_refsoundManager.PlayBtnSound ();
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		GameObject go= Instantiate(Resources.Load("MainMenu"), new Vector3(0,0,0), Quaternion.Euler (0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find ("Canvas").transform;
		RectTransform rect = go.GetComponent<RectTransform> ();
		rect.localPosition = new Vector3(1f,1f,1f);
		rect.localScale = new Vector3 (0.9158578f, 0.9158579f, 0.9158579f);
		Destroy (this.gameObject);
	}

	/// <summary>
	/// Marks the first armor as equipped by setting EquipedArmor to 1 and showing its disabled
	/// equipped button. It does not read boughtArmorBuller, so it depends on the equip button being
	/// visible only after a purchase.
	/// </summary>
	public void EquipBullerbutton(){
		_refsoundManager.PlayBtnSound ();

		buyButtonbuler.gameObject.SetActive(false);
		equipButtonbuler.gameObject.SetActive (false);
		equipedButtonbuler.gameObject.SetActive (true);
		equipedButtonbuler.interactable = false;

		StoreRecord.EquipedArmor = 1;
	}
	/// <summary>
	/// Same as EquipBullerbutton for the second armor, storing id 2.
	/// </summary>
	public void EquipScutumbutton(){
		_refsoundManager.PlayBtnSound ();

		buyButtonSculer.gameObject.SetActive(false);
		equipButtonSculer.gameObject.SetActive (false);
		equipedButtonSculer.gameObject.SetActive (true);
		equipedButtonSculer.interactable = false;

		StoreRecord.EquipedArmor = 2;
	}
	/// <summary>
	/// Same as EquipBullerbutton for the third armor, storing id 3.
	/// </summary>
	public void EquipParmabutton(){
		_refsoundManager.PlayBtnSound ();

		buyButtonparma.gameObject.SetActive(false);
		equipButtonparma.gameObject.SetActive (false);
		equipedButtonparma.gameObject.SetActive (true);
		equipedButtonparma.interactable = false;

		StoreRecord.EquipedArmor = 3;
	}

	//BUTTONS
	//BUYBULLER
	public void Armor1BuyButton(){
		_refsoundManager.PlayBtnSound ();
		// Uses >= so an exact balance is enough: 900 coins buys the armor and leaves 0, while 899
		// shows the popup and changes nothing. A purchase sets the bought flag and shows the equip
		// button but does not equip the armor.
		if(GameRecord.CollectedCoins>=900)
		{
			GameRecord.CollectedCoins -= 900;

			buyButtonbuler.gameObject.SetActive(false);
			equipButtonbuler.gameObject.SetActive (true);
			equipedButtonbuler.gameObject.SetActive(false);
			equipedButtonbuler.interactable = false;
			StoreRecord.boughtArmorBuller = 1;
		}
		else{
			Moneypopup.gameObject.SetActive (true);
			Debug.Log("Insufficient Coins");
		
	}
}

	//BUYSCULAR
	public void Armor2BuyButton(){
		_refsoundManager.PlayBtnSound ();
		// Same rule with a price of 1800; for example, 2000 coins leave 200 after buying.
		if(GameRecord.CollectedCoins>=1800)
		{
			GameRecord.CollectedCoins -= 1800;

			buyButtonSculer.gameObject.SetActive(false);
			equipButtonSculer.gameObject.SetActive (true);
			equipedButtonSculer.gameObject.SetActive(false);
			equipedButtonSculer.interactable = false;
			StoreRecord.boughtArmorScutum = 1;
		}
		else{
			Moneypopup.gameObject.SetActive (true);
			Debug.Log("Insufficient Coins");

		}
	}

	//BUYPARMA
	public void Armor3BuyButton(){
		_refsoundManager.PlayBtnSound ();
		// Price 2400; on failure only the popup appears, and coins and flags stay unchanged.
		if(GameRecord.CollectedCoins>=2400)
		{
			GameRecord.CollectedCoins -= 2400;

			buyButtonparma.gameObject.SetActive(false);
			equipButtonparma.gameObject.SetActive (true);
			equipedButtonparma.gameObject.SetActive(false);
			equipedButtonparma.interactable = false;
			StoreRecord.boughtArmorParma = 1;
		}
		else{
			Moneypopup.gameObject.SetActive (true);
			Debug.Log("Insufficient Coins");
			
		}
	}
	/// <summary>
	/// Closes the insufficient-coins popup opened by a failed purchase.
	/// </summary>
	public void okbutton(){
		_refsoundManager.PlayBtnSound ();
		Moneypopup.gameObject.SetActive (false);
	}
}
