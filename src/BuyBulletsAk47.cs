/*
 * Runs a coin-priced store page that adds bullets to StoreRecord.Ak47BulletsCount. Each pack
 * button checks GameRecord.CollectedCoins against that pack's price and, if there are enough,
 * opens the confirm popup and stores a pack number in index. YesButton then checks the coins
 * again, takes the price and adds the bullets, while NoButton only closes the popup. The arrow
 * buttons switch PackImages between elements 1 to 3 and elements 4 onward, and BackButton swaps
 * the page for a new "Guns" prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBulletsAk47 : MonoBehaviour {

	soundManager _refsoundManager;

	/// <summary>
	/// Pack awaiting confirmation, from 1 (pack of 1) to 6 (pack of 25); set by the pack buttons,
	/// read by YesButton and never reset, so it stays 0 until a pack button passes its coin check.
	/// </summary>
	int index;

	public Image PopUpBuyItNow; // sets as empty and is active when player clicks which pack ; sets active false again when back pressed

	public Image[] PackImages; // 2 sets first of 4 gameobs and than rest of the 4 gameobs ; relevent only when wanna call all bullet pack at a time
	public Button ForwardArrowButton,BackwardArrowButton;

	/// <summary>
	/// Base bullet count that YesButton multiplies: the pack of 5 gives 25 * 7 = 175 bullets for
	/// 500 coins.
	/// </summary>
	int BulletsNumber = 25;
	int PackOf3Multiplier = 4, PackOf5Multiplier = 7 , PackOf10Multiplier = 12 , PackOf15Multiplier = 17 , PackOf25Multiplier = 27; // these number are multiplied by bullesNumber to raise bullets count for 3,5,10,15,25 packs
	
	void Awake()
	{

		for(int i = 4; i < PackImages.Length; i++)
		{
			PackImages[i].gameObject.SetActive(false);
			// This line and the next sit inside the loop, so the back arrow is disabled and the
			// popup hidden only when PackImages has more than four entries.
			BackwardArrowButton.interactable = false;
			PopUpBuyItNow.gameObject.SetActive(false);
		}

	}
	
	void Start()
	{
		// Every button handler uses this reference, so an object tagged SoundManager carrying a
		// soundManager must exist and Start must run before any click.
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager>();
	}

	void Update () {
	
	}

	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Builds a new "Guns" screen under the object named Canvas at local position (1,1,1) with
		// a fixed scale, then destroys this page's own object.
		GameObject go1 = Instantiate(Resources.Load("Guns"), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0f,0f))as GameObject;
		go1.transform.parent = GameObject.Find ("Canvas").transform;
		go1.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f,1);
		go1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f,0.9158579f,0.9158579f);
		Destroy (gameObject);

	}

	public void PackOf1BuyButton()
	{
		_refsoundManager.PlayBtnSound ();
		// Only a price gate: no coins are spent here, just the popup opened and index set; with
		// too few coins nothing but a log line happens.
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

		// Hides elements 1 onward, then shows 4 onward, so the second page holds elements 4 to the
		// end; element 0 is never touched by either arrow.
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
			// Reads index 3 directly, so PackImages needs at least four entries.
			PackImages[i].gameObject.SetActive(true);
		}

		BackwardArrowButton.interactable = false; ForwardArrowButton.interactable = true;
	}

	public void YesButton()
	{

		_refsoundManager.PlayBtnSound ();
		
		// Coins are checked again at confirm time and the price taken only if it still fits; index
		// 0 matches no branch, so nothing is bought.
		if (index == 1)
		{
			if (GameRecord.CollectedCoins >=100)
			{
				GameRecord.CollectedCoins -= 100;
				StoreRecord.Ak47BulletsCount+=BulletsNumber;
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
				
				StoreRecord.Ak47BulletsCount+=BulletsNumber*PackOf3Multiplier;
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
				
				StoreRecord.Ak47BulletsCount+=BulletsNumber*PackOf5Multiplier;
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
				
				StoreRecord.Ak47BulletsCount+=BulletsNumber*PackOf10Multiplier;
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
				
				StoreRecord.Ak47BulletsCount+=BulletsNumber*PackOf15Multiplier;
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
				StoreRecord.Ak47BulletsCount+=BulletsNumber*PackOf25Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}

		// Reached on every path, even a failed check, so confirming always closes the popup while
		// index keeps its value.
		PopUpBuyItNow.gameObject.SetActive (false);
	}

	public void NoButton()
	{
		_refsoundManager.PlayBtnSound ();

		PopUpBuyItNow.gameObject.SetActive (false);
	}
}
