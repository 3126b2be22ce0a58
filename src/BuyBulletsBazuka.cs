/*
 * Sells bullet packs for StoreRecord.BazukaBulletsCount in exchange for GameRecord.CollectedCoins.
 * A pack button only checks the price and, if it is affordable, opens the popup and records which
 * pack was picked in index. YesButton checks the price again, deducts it and adds the multiplied
 * bullet count, and NoButton closes the popup. The arrow buttons page through PackImages, and
 * BackButton returns to a new "Guns" prefab and destroys this page.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBulletsBazuka : MonoBehaviour {

	soundManager _refsoundManager;
	/// <summary>
	/// Pack number 1 to 6 shared between the pack buttons, which write it, and YesButton, which
	/// reads it; it is not cleared after a purchase, so it starts at 0.
	/// </summary>
	int index;

	public Image PopUpBuyItNow; // sets as empty and is active when player clicks which pack ; sets active false again when back pressed
	
	public Image[] PackImages; // 2 sets first of 4 gameobs and than rest of the 4 gameobs ; relevent only when wanna call all bullet pack at a time
	public Button ForwardArrowButton,BackwardArrowButton;
	
	/// <summary>
	/// YesButton scales this by the pack multipliers: the pack of 10 gives 25 * 12 = 300 bullets
	/// for 1000 coins.
	/// </summary>
	int BulletsNumber = 25;
	int PackOf3Multiplier = 4, PackOf5Multiplier = 7 , PackOf10Multiplier = 12 , PackOf15Multiplier = 17 , PackOf25Multiplier = 27; // these number are multiplied by bullesNumber to raise bullets count for 3,5,10,15,25 packs
	
	void Awake()
	{
		
		for(int i = 4; i < PackImages.Length; i++)
		{
			PackImages[i].gameObject.SetActive(false);
			// Runs once per element past index 3, so with four or fewer PackImages the back arrow
			// stays interactable and the popup keeps its scene state.
			BackwardArrowButton.interactable = false;
			PopUpBuyItNow.gameObject.SetActive(false);
		}
		
	}
	
	void Start()
	{
		// The handlers below call PlayBtnSound on this, so they depend on a tagged SoundManager
		// object with a soundManager component and on Start having run.
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager>();
	}
	
	void Update () {
		
	}

	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Instantiates the "Guns" prefab, parents it to Canvas, sets local position (1,1,1) and a
		// fixed scale, then removes this page by destroying its object.
		GameObject go1 = Instantiate(Resources.Load("Guns"), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0f,0f))as GameObject;
		go1.transform.parent = GameObject.Find ("Canvas").transform;
		go1.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f,1);
		go1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f,0.9158579f,0.9158579f);
		Destroy (gameObject);
	}

	public void PackOf1BuyButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Coins are only compared here, not spent; success opens the popup with index 1, failure
		// just logs.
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

		// Clears elements 1 onward, then shows 4 onward; element 0 keeps its state in both
		// directions.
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
			// Uses indexes 1 to 3, so PackImages must hold at least four entries.
			PackImages[i].gameObject.SetActive(true);
		}
		
		BackwardArrowButton.interactable = false; ForwardArrowButton.interactable = true;
	}
	
	public void YesButton()
	{
		_refsoundManager.PlayBtnSound ();

		// The coin check is repeated here because the popup can stay open while the balance
		// changes; a failed check only logs, and an index of 0 buys nothing.
		if (index == 1)
		{
			if (GameRecord.CollectedCoins >=100)
			{
				GameRecord.CollectedCoins -= 100;
				StoreRecord.BazukaBulletsCount+=BulletsNumber;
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
				
				StoreRecord.BazukaBulletsCount+=BulletsNumber*PackOf3Multiplier;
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
				
				StoreRecord.BazukaBulletsCount+=BulletsNumber*PackOf5Multiplier;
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
				
				StoreRecord.BazukaBulletsCount+=BulletsNumber*PackOf10Multiplier;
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
				
				StoreRecord.BazukaBulletsCount+=BulletsNumber*PackOf15Multiplier;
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
				StoreRecord.BazukaBulletsCount+=BulletsNumber*PackOf25Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}
		
		// Runs after every branch, successful or not, so the popup always closes; index is left
		// unchanged.
		PopUpBuyItNow.gameObject.SetActive (false);
	}
	
	public void NoButton()
	{
		_refsoundManager.PlayBtnSound ();

		PopUpBuyItNow.gameObject.SetActive (false);
	}
}
