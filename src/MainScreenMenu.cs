using UnityEngine;
using UnityEngine.UI;

public class MainScreenMenu : MonoBehaviour {

	public Text XpBar;
	public Text MoneyBar;
	public Text GoldBar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads PlayerPrefs every frame so the totals show changes made elsewhere without an
		// event.
		XpBar.text = GameRecord.CalculatedXp.ToString ();
		GoldBar .text= StoreRecord.CollectedGold.ToString();
		MoneyBar.text=GameRecord.CollectedCoins.ToString();
		// Holding A wipes all saved progress every frame it is down, same as ResetGame.
		if (Input.GetKey (KeyCode.A))
			PlayerPrefs.DeleteAll();
	}
}
