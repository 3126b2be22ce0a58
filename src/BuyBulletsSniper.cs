/*
 * Runs a sniper-ammo shop screen. Pack buttons check the coin balance, open a confirmation popup
 * and record the chosen pack in index. YesButton later reads that index to charge coins and add
 * bullets. The pack images are split into two pages that the arrow buttons switch, and Awake hides
 * the second page. GameRecord.CollectedCoins and StoreRecord.SniperBulletsCount are static totals
 * shared with other menus, so a purchase changes state they also see. BackButton replaces this
 * screen with a newly loaded "Guns" prefab and destroys this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyBulletsSniper : MonoBehaviour {

    private soundManager _refsoundManager;

    /// <summary>
    /// Base bullet count that each pack multiplies; for example, the 300-coin pack gives 25 × 4 =
    /// 100 bullets.
    /// </summary>
    private int BulletsNumber = 25;
    private int PackOf3Multiplier = 4;
    private int PackOf5Multiplier = 7;
    private int PackOf10Multiplier = 12;
    private int PackOf15Multiplier = 17;
    /// <summary>
    /// The largest pack gives 25 × 27 = 675 bullets for 2000 coins.
    /// </summary>
    private int PackOf25Multiplier = 27;

    public Image[] PackImages;


    /// <summary>
    /// Pack picked by the last buy button, from 1 to 6; YesButton branches on it, and any other
    /// value, such as the default 0, buys nothing.
    /// </summary>
    private int index;
    public Image PopUpBuyItNow;

    public Button ForwardArrowButton;
    public Button BackwardArrowButton;

  

    // Use this for initialization
    void Awake () {

        // Indices 4 and up form the second page, so only 1 to 3 stay visible at first; neither
        // page loop touches index 0.
        for(int i=4;i<PackImages.Length;i++)
        {
            PackImages[i].gameObject.SetActive(false);
            BackwardArrowButton.interactable = false;
            PopUpBuyItNow.gameObject.SetActive(false);
        }
	}
	
    void Start()
    {
        // This is set in Start, so a button handler that runs before Start would call through a
        // null reference; it needs an object tagged "SoundManager" that carries a soundManager
        // component.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
    }

	// Update is called once per frame
	void Update () {

	}
    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        // Loads the "Guns" prefab from a Resources folder and mounts it under the object found by
        // the name "Canvas"; Find returns the first match, so the scene should hold only one
        // object with that name.
        GameObject prefab = Instantiate(Resources.Load("Guns"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        // Destroy takes effect at the end of the frame, after the new menu is already in place.
        Destroy(this.gameObject);
    }

    public void PackOf1BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        // This check only decides whether to open the popup; no coins move until YesButton.
        if(GameRecord.CollectedCoins >= 100)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 1;
        }
        else
        {
            Debug.Log("Not Enough coins");
        }
    }

    public void PackOf3BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= 300)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 2;
        }
        else
        {
            Debug.Log("Not Enough coins");
        }
    }

    public void PackOf5BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= 500)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 3;
        }
        else
        {
            Debug.Log("Not Enough coins");
        }
    }

    public void PackOf10BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= 1000)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 4;
        }
        else
        {
            Debug.Log("Not Enough coins");
        }
    }

    public void PackOf15BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= 1500)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 5;
        }
        else
        {
            Debug.Log("Not Enough coins");
        }
    }

    public void PackOf25BuyButton()
    {
        _refsoundManager.PlayBtnSound();

        if (GameRecord.CollectedCoins >= 2000)
        {
            PopUpBuyItNow.gameObject.SetActive(true);
            index = 6;
        }
        else
        {
            Debug.Log("Not Enough coins");
        }
    }

    /// <summary>
    /// Hides every entry from 1 on, then shows 4 onward, leaving only the second page; the
    /// interactable flags leave each arrow usable only from the opposite page.
    /// </summary>
    public void ForwardArrowButtonFunct()
    {
        _refsoundManager.PlayBtnSound();

        for(int i=1;i < PackImages.Length;i++)
        {
            PackImages[i].gameObject.SetActive(false);
        }

        for(int i=4;i<PackImages.Length;i++)
        {
            PackImages[i].gameObject.SetActive(true);
        }

        ForwardArrowButton.interactable = false;
        BackwardArrowButton.interactable = true;
    }

    public void BackwardArrowButtonFunct()
    {
        _refsoundManager.PlayBtnSound();

        for (int i = 1; i < PackImages.Length; i++)
        {
            PackImages[i].gameObject.SetActive(false);
        }

        // Shows indices 1 to 3, the same first page Awake leaves.
        for (int i = 1; i < 4; i++)
        {
            PackImages[i].gameObject.SetActive(true);
        }

        BackwardArrowButton.interactable = false;
        ForwardArrowButton.interactable = true;
    }

    public void YesButton()
    {
        _refsoundManager.PlayBtnSound();
        // Each branch checks the balance again before charging; for example, index 4 with 1200
        // coins leaves 200 coins and adds 25 × 12 = 300 bullets.
        if(index ==1)
        {
            if (GameRecord.CollectedCoins >= 100)
            {
                GameRecord.CollectedCoins -= 100;
                StoreRecord.SniperBulletsCount += BulletsNumber;
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if(index==2)
        {
            if (GameRecord.CollectedCoins >= 300)
            {
                GameRecord.CollectedCoins -= 300;
                StoreRecord.SniperBulletsCount += BulletsNumber*PackOf3Multiplier;
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 3)
        {
            if (GameRecord.CollectedCoins >= 500)
            {
                GameRecord.CollectedCoins -= 500;
                StoreRecord.SniperBulletsCount += BulletsNumber * PackOf5Multiplier;
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 4)
        {
            if (GameRecord.CollectedCoins >= 1000)
            {
                GameRecord.CollectedCoins -= 1000;
                StoreRecord.SniperBulletsCount += BulletsNumber * PackOf10Multiplier;
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 5)
        {
            if (GameRecord.CollectedCoins >= 1500)
            {
                GameRecord.CollectedCoins -= 1500;
                StoreRecord.SniperBulletsCount += BulletsNumber * PackOf15Multiplier;
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        else if (index == 6)
        {
            if (GameRecord.CollectedCoins >= 2000)
            {
                GameRecord.CollectedCoins -= 2000;
                StoreRecord.SniperBulletsCount += BulletsNumber * PackOf25Multiplier;
            }
            else
            {
                Debug.Log("Not enought coins");
            }
        }

        // The popup closes whether or not the purchase went through, and index keeps its value
        // until another buy button changes it.
        PopUpBuyItNow.gameObject.SetActive(false);
    }

    public void NoButton()
    {
        _refsoundManager.PlayBtnSound();
        PopUpBuyItNow.gameObject.SetActive(false);
    }
}
