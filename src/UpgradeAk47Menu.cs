/*
 * Upgrade screen with six stat bars, each drawn as a MainSlider with a BackSlider kept 10 ahead of
 * it. Each stat button raises its MainSlider by 10, moves the back bar to match and adds 100 to a
 * pending cost in sum. Update also writes sum into BuyitNow every frame. BuyButtonFunc spends sum
 * from GameRecord.CollectedCoins when there are enough coins and then clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeAk47Menu : MonoBehaviour
{
    private soundManager _refsoundManager;
    public Button Buybtn;
    /// <summary>
    /// Pending cost. It starts at 0, grows by 100 per stat click and returns to 0 after every buy
    /// attempt.
    /// </summary>
    private int sum;
    public Slider[] MainSlider;
    public Slider[] BackSlider;
    public Text BuyitNow;
    public void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();


        // The loop runs over BackSlider but also indexes MainSlider, so MainSlider needs at least
        // as many elements. The stat buttons use indices 0 to 5.
        for (int i = 0; i < BackSlider.Length; i++)
        {
            MainSlider[i].value = 10f;
            BackSlider[i].value = MainSlider[i].value + 10f;
            Buybtn.gameObject.SetActive(false);
        }
    }
    public void valuechangeCheck()
    {

    }
    // Update is called once per frame
    void Update()
    {
        BuyitNow.text = sum.ToString();
    }

    public void DamageButton()
    {
        Buybtn.gameObject.SetActive(false);
        _refsoundManager.PlayBtnSound();
        // Slider.value is clamped to the slider's range, so at its maximum the bar stops moving
        // while sum still grows. Example: two Damage clicks from the start give 30 and 40, with
        // sum at 200.
        MainSlider[0].value += 10f;
        BackSlider[0].value = MainSlider[0].value + 10f;
        sum += 100;
        BuyitNow.text = sum.ToString();
        Buybtn.gameObject.SetActive(true);
    }
    public void RangeButton()
    {
        Buybtn.gameObject.SetActive(false);
        _refsoundManager.PlayBtnSound();
        MainSlider[1].value += 10f;
        BackSlider[1].value = MainSlider[1].value + 10f;
        sum += 100;
        BuyitNow.text = sum.ToString();
        Buybtn.gameObject.SetActive(true);
    }
    public void ReloadButton()
    {
        Buybtn.gameObject.SetActive(false);
        _refsoundManager.PlayBtnSound();
        MainSlider[2].value += 10f;
        BackSlider[2].value = MainSlider[2].value + 10f;
        sum += 100;
        BuyitNow.text = sum.ToString();
        Buybtn.gameObject.SetActive(true);
    }

    public void ClipSizeButton()
    {
        Buybtn.gameObject.SetActive(false);
        _refsoundManager.PlayBtnSound();
        // Clip size uses index 4 and body uses index 3, so the order of the arrays in the
        // Inspector decides which bar each button moves.
        MainSlider[4].value += 10f;
        BackSlider[4].value = MainSlider[4].value + 10f;
        sum += 100;
        BuyitNow.text = sum.ToString();
        Buybtn.gameObject.SetActive(true);
    }
    public void BodyButton()
    {
        Buybtn.gameObject.SetActive(false);
        _refsoundManager.PlayBtnSound();
        MainSlider[3].value += 10f;
        BackSlider[3].value = MainSlider[3].value + 10f;
        sum += 100;
        BuyitNow.text = sum.ToString();
        Buybtn.gameObject.SetActive(true);
    }

    public void ZoomButton()
    {
        Buybtn.gameObject.SetActive(false);
        _refsoundManager.PlayBtnSound();
        MainSlider[5].value += 10f;
        BackSlider[5].value = MainSlider[5].value + 10f;
        sum += 100;
        BuyitNow.text = sum.ToString();
        Buybtn.gameObject.SetActive(true);
    }
    public void BuyButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        BackSlider[0].value = MainSlider[0].value + 10f;
        BackSlider[1].value = MainSlider[1].value + 10f;
        // Example: with 250 coins and a sum of 300, coins stay at 250 and sum is still reset to 0.
        // The sliders keep their raised values in both cases.
        if (GameRecord.CollectedCoins >= sum)
        {
            GameRecord.CollectedCoins -= sum;
        }
        sum = 0;
        BuyitNow.text = sum.ToString();
    }
    public void BackButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
}
