/*
 * Buys bullet packs for StoreRecord.PistolBulletsCount with GameRecord.CollectedCoins through a
 * two-step popup. A pack button checks the price and, if it is affordable, shows PopUpBuyItNow and
 * stores the pack number in index. YesButton repeats the check, deducts the price and adds the
 * bullets, while NoButton only hides the popup. The arrow buttons swap which PackImages entries
 * are shown, and BackButton reopens the "Guns" prefab and destroys this page.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBulletsPistol : MonoBehaviour {

	soundManager _refsoundManager;

	public Image[] PackImages; // 2 sets first of 4 gameobs and than rest of the 4 gameobs ; relevent only when wanna call all bullet pack at a time
	public Image PopUpBuyItNow; // sets as empty and is active when player clicks which pack ; sets active false again when back pressed

	/// <summary>
	/// Pack number 1 (pack of 1) to 6 (pack of 25) passed from the pack buttons to YesButton; it
	/// starts at 0 and is never reset.
	/// </summary>
	int index;

	public Button ForwardArrowButton,BackwardArrowButton;

	/// <summary>
	/// The pack of 3 gives 25 * 4 = 100 bullets for 300 coins, and the pack of 1 gives 25 bullets
	/// for 100.
	/// </summary>
	int BulletsNumber = 25;
	int PackOf3Multiplier = 4, PackOf5Multiplier = 7 , PackOf10Multiplier = 12 , PackOf15Multiplier = 17 , PackOf25Multiplier = 27; // these number are multiplied by bullesNumber to raise bullets count for 3,5,10,15,25 packs
	
	void Awake()
	{

		for(int i = 4; i < PackImages.Length; i++)
		{
			PackImages[i].gameObject.SetActive(false);
			// Inside the loop, so it only takes effect when PackImages has a fifth entry or more.
			BackwardArrowButton.interactable = false;
			PopUpBuyItNow.gameObject.SetActive(false);
		}

	}
	
	void Start()
	{
		// Button handlers dereference this first, so a SoundManager-tagged object with a
		// soundManager must be present and Start must already have run.
		_refsoundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<soundManager>();
	}

	void Update () {
	
	}

	public void BackButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Loads and places the "Guns" prefab under Canvas at local position (1,1,1) with a fixed
		// scale, then destroys this page's object so the two screens swap.
		GameObject go1 = Instantiate(Resources.Load("Guns"), new Vector3(0f,0f,0f), Quaternion.Euler(0f,0f,0f))as GameObject;
		go1.transform.parent = GameObject.Find ("Canvas").transform;
		go1.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f,1);
		go1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f,0.9158579f,0.9158579f);
		Destroy (gameObject);
	}

	public void PackOf1BuyButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Affordability is only checked here, and nothing is deducted; a pass opens the popup with
		// index 1.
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

		// Hides elements 1 onward, then reveals 4 onward; element 0 is left as it was.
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
			// Accesses index 3, so at least four PackImages entries are required.
			PackImages[i].gameObject.SetActive(true);
		}

		BackwardArrowButton.interactable = false; ForwardArrowButton.interactable = true;
	}

	public void YesButton()
	{
		_refsoundManager.PlayBtnSound ();

		// Coins are checked again before the deduction in case they changed while the popup was
		// open; with index still 0 no branch runs.
		if (index == 1)
		{
			if (GameRecord.CollectedCoins >=100)
			{
				GameRecord.CollectedCoins -= 100;
				StoreRecord.PistolBulletsCount+=BulletsNumber;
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
				
				StoreRecord.PistolBulletsCount+=BulletsNumber*PackOf3Multiplier;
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
				
				StoreRecord.PistolBulletsCount+=BulletsNumber*PackOf5Multiplier;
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
				
				StoreRecord.PistolBulletsCount+=BulletsNumber*PackOf10Multiplier;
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
				
				StoreRecord.PistolBulletsCount+=BulletsNumber*PackOf15Multiplier;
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
				StoreRecord.PistolBulletsCount+=BulletsNumber*PackOf25Multiplier;
			}
			else
			{
				Debug.Log ("Not enought coins");
			}
		}

		// Runs whether or not a purchase went through, so the popup always closes.
		PopUpBuyItNow.gameObject.SetActive (false);
	}

	public void NoButton()
	{
		_refsoundManager.PlayBtnSound ();

		PopUpBuyItNow.gameObject.SetActive (false);
	}
}
