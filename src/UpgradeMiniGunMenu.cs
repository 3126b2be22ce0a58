/*
 * Upgrade screen whose Start sets every BackSlider to 0.2 without touching MainSlider. Each of
 * five stat buttons adds 0.1 to the matching pair of sliders. BuyButtonFunc only plays the click
 * sound, and BackButton swaps this panel for MainMenu's weapon prefab named MiniGunMenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeMiniGunMenu : MonoBehaviour
{
    private soundManager _refsoundManager;

    public Slider[] MainSlider;
    public Slider[] BackSlider;
    public void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        // The loop length comes from BackSlider alone, and MainSlider is left at whatever values
        // the prefab stores.
        for (int i = 0; i < BackSlider.Length; i++)
        {
            BackSlider[i].value = 0.2f;
        }
    }
    public void valuechangeCheck()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

    public void DamageButton()
    {

        _refsoundManager.PlayBtnSound();
        // Example: MainSlider 0.5 and BackSlider 0.2 become 0.6 and 0.3 after one click, unless a
        // slider's maximum clamps the new value.
        MainSlider[0].value += 0.1f;
        BackSlider[0].value += 0.1f;
    }
    public void RangeButton()
    {

        _refsoundManager.PlayBtnSound();
        MainSlider[1].value += 0.1f;
        BackSlider[1].value += 0.1f;
    }
    public void ReloadButton()
    {

        _refsoundManager.PlayBtnSound();
        MainSlider[2].value += 0.1f;
        BackSlider[2].value += 0.1f;
    }

    public void ClipSizeButton()
    {

        _refsoundManager.PlayBtnSound();
        // Clip size is index 4 and body index 3, so each array needs at least five elements.
        MainSlider[4].value += 0.1f;
        BackSlider[4].value += 0.1f;
    }
    public void BodyButton()
    {

        _refsoundManager.PlayBtnSound();
        MainSlider[3].value += 0.1f;
        BackSlider[3].value += 0.1f;
    }

    public void BuyButtonFunc()
    {

        _refsoundManager.PlayBtnSound();
    }
    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
}
