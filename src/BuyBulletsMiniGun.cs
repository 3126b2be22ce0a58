/*
 * Lets the player trade GameRecord.CollectedCoins for bullets stored in
 * StoreRecord.MiniGunBulletsCount. Pack buttons check the price and, if it is met, open the
 * confirm popup and remember the chosen pack in index. YesButton checks the price a second time,
 * deducts it and adds BulletsNumber times that pack's multiplier, and NoButton closes the popup
 * without a purchase. Arrow buttons switch between two pages of PackImages, and BackButton reopens
 * the "Guns" prefab and destroys this page.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBulletsMiniGun : MonoBehaviour {

	soundManager _refsoundManager;
	public Image PopUpBuyItNow; // sets as empty and is active when player clicks which pack ; sets active false again when back pressed
	
	/// <summary>
	/// Which pack the popup confirms, 1 to 6, written only by a successful pack button; never
	/// cleared, so a later YesButton reuses the last value.
	/// </summary>
	int index;
	
	public Image[] PackImages; // 2 sets first of 4 gameobs and than rest of the 4 gameobs ; relevent only when wanna call all bullet pack at a time
	public Button ForwardArrowButton,BackwardArrowButton;
	
	/// <summary>
	/// Worked example: the pack of 15 gives 25 * 17 = 425 bullets for 1500 coins.
	/// </summary>
	int BulletsNumber = 25;
	int PackOf3Multiplier = 4, PackOf5Multiplier = 7 , PackOf10Multiplier = 12 , PackOf15Multiplier = 17 , PackOf25Multiplier = 27; // these number are multiplied by bullesNumber to raise bullets count for 3,5,10,15,25 packs
	
	void Awake()
	{
		
		for(int i = 4; i < PackImages.Length; i++)
		{
			PackImages[i].gameObject.SetActive(false);
			// Both this and the next line depend on the loop running, which needs more than four
			// PackImages entries.
			BackwardArrowButton.interactable = false;
			PopUpBuyItNow.gameObject.SetActive(false);
		}
		
	}
	
	void Start()
	{
		// Must resolve before any button is pressed, since every handler first plays the button
		// sound through this reference.
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager>();
	}
	
	void Update () {
		
	}

	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Makes a new "Guns" screen under Canvas at local position (1,1,1) with a fixed scale,
		// then destroys the object holding this page.
		GameObject go1 = Instantiate(Resources.Load("Guns"), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0f,0f))as GameObject;
		go1.transform.parent = GameObject.Find ("Canvas").transform;
		go1.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f,1);
		go1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f,0.9158579f,0.9158579f);
		Destroy (gameObject);
	}

	public void PackOf1BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		
		// Checks the price without spending it; when enough coins are held, the popup opens and
		// index becomes 1.
		if (GameRecord.CollectedCoins >= 100)
		{
			PopUpBuyItNow.gameObject.SetActive (true);
			index = 1;
		}
		else
		{
			Debug.Log ("Not Enough coins");
		}
		
	}
	
	public void PackOf3BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		
		if (GameRecord.CollectedCoins >= 300)
		{
			PopUpBuyItNow.gameObject.SetActive (true);
			index = 2;
		}
		else
		{
			Debug.Log ("Not Enough coins");
		}
		
	}
	
	public void PackOf5BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		
		if (GameRecord.CollectedCoins >= 500)
		{
			PopUpBuyItNow.gameObject.SetActive (true);
			index = 3;
		}
		else
		{
			Debug.Log ("Not Enough coins");
		}
		
	}
	
	
	public void PackOf10BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		
		if (GameRecord.CollectedCoins >= 1000)
		{
			PopUpBuyItNow.gameObject.SetActive (true);
			index = 4;
		}
		else
		{
			Debug.Log ("Not Enough coins");
		}
		
	}
	
	public void PackOf15BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		
		if (GameRecord.CollectedCoins >= 1500)
		{
			PopUpBuyItNow.gameObject.SetActive (true);
			index = 5;
		}
		else
		{
			Debug.Log ("Not Enough coins");
		}
		
	}
	
	public void PackOf25BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		
		if (GameRecord.CollectedCoins >= 2000)
		{
			PopUpBuyItNow.gameObject.SetActive (true);
			index = 6;
		}
		else
		{
			Debug.Log ("Not Enough coins");
		}
		
	}
	
	
	public void ForwardArrowButtonFunct()
	{
		_refsoundManager.PlayBtnSound ();

		// Two passes: hide elements 1 onward, then show 4 onward, so the second page is elements 4
		// to the end and element 0 is untouched.
		for(int i=1 ; i<PackImages.Length;i++)
		{
			PackImages[i].gameObject.SetActive(false);
		}
		
		for(int i=4 ; i<PackImages.Length;i++)
		{
			PackImages[i].gameObject.SetActive(true);
		}
		
		ForwardArrowButton.interactable = false; BackwardArrowButton.interactable = true; 
	}
	
	public void BackwardArrowButtonFunct()
	{
		_refsoundManager.PlayBtnSound ();

		for(int i=1 ; i<PackImages.Length;i++)
		{
			PackImages[i].gameObject.SetActive(false);
		}
		
		// Elements 1 to 3, the first page as Awake leaves it.
		for(int i=1 ; i<4;i++)
		{
			// Needs PackImages to have at least four entries to reach index 3.
			PackImages[i].gameObject.SetActive(true);
		}
		
		BackwardArrowButton.interactable = false; ForwardArrowButton.interactable = true;
	}
	
	public void YesButton()
	{
		_refsoundManager.PlayBtnSound ();

		// The price is checked again at confirmation; failures only log, and an index of 0 matches
		// no branch.
		if (index == 1)
		{
			if (GameRecord.CollectedCoins >=100)
			{
				GameRecord.CollectedCoins -= 100;
				StoreRecord.MiniGunBulletsCount+=BulletsNumber;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		else if (index ==2)
		{
			if (GameRecord.CollectedCoins >=300)
			{
				GameRecord.CollectedCoins -= 300;
				
				StoreRecord.MiniGunBulletsCount+=BulletsNumber*PackOf3Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		
		else if (index ==3)
		{
			if (GameRecord.CollectedCoins >=500)
			{
				GameRecord.CollectedCoins -= 500;
				
				StoreRecord.MiniGunBulletsCount+=BulletsNumber*PackOf5Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		
		else if (index ==4)
		{
			if (GameRecord.CollectedCoins >=1000)
			{
				GameRecord.CollectedCoins -= 1000;
				
				StoreRecord.MiniGunBulletsCount+=BulletsNumber*PackOf10Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		
		else if (index ==5)
		{
			if (GameRecord.CollectedCoins >=1500)
			{
				GameRecord.CollectedCoins -= 1500;
				
				StoreRecord.MiniGunBulletsCount+=BulletsNumber*PackOf15Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		
		else if (index ==6)
		{
			if (GameRecord.CollectedCoins >=2000)
			{
				GameRecord.CollectedCoins -= 2000;
				
				
				// Pack of 25: 25 * 27 = 675 bullets for 2000 coins.
				StoreRecord.MiniGunBulletsCount+=BulletsNumber*PackOf25Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		
		// Closes the popup on every path; index stays as it was.
		PopUpBuyItNow.gameObject.SetActive (false);
	}
	
	public void NoButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Cancelling changes neither coins nor index.
		PopUpBuyItNow.gameObject.SetActive (false);
	}
}
