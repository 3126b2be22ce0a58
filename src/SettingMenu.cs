/*
 * Settings panel that mirrors and toggles two PlayerPrefs flags, Sound and Music, each stored as 1
 * for on and 0 for off with 1 as the default. Start paints the click and music buttons from the
 * stored flags and sets the background music mute state. The toggle handlers flip a flag, swap its
 * sprite and then call the sound helper. Back and Store replace this panel with another menu
 * prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingMenu : MonoBehaviour
{
    public Sprite sound_on;
    public Sprite sound_off;

    /// <summary>
    /// thisBtn shows the Music state and clickbtn shows the Sound state.
    /// </summary>
    public Button thisBtn;

    public Sprite click_on;
    public Sprite click_off;

    public Button clickbtn;

    public Button soundBtn, musicBtn;

    private soundManager _refsoundManager;
    // Use this for initialization
    void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

        int soundStatus = PlayerPrefs.GetInt("Sound", 1);

        // Both blocks write bgMusic.mute, and the Music block runs second, so its value is the one
        // that stays.
        if (soundStatus == 0)
        {
            clickbtn.GetComponent<Image>().sprite = click_off;
            _refsoundManager.bgMusic.mute = true;
        }
        else
        {
            clickbtn.GetComponent<Image>().sprite = click_on;
            _refsoundManager.bgMusic.mute = false;
        }

        int musicStatus = PlayerPrefs.GetInt("Music", 1);

        if (musicStatus == 0)
        {
            thisBtn.GetComponent<Image>().sprite = sound_off;
            _refsoundManager.bgMusic.mute = true;
        }
        else
        {
            thisBtn.GetComponent<Image>().sprite = sound_on;
            _refsoundManager.bgMusic.mute = false;
        }
    }

    public void SoundBtn()
    {
        // Flips between 0 and 1; the click sound plays after the new value is written.
        if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {

            PlayerPrefs.SetInt("Sound", 1);
            clickbtn.GetComponent<Image>().sprite = click_on;
        }
        else
        {
            PlayerPrefs.SetInt("Sound", 0);
            clickbtn.GetComponent<Image>().sprite = click_off;
        }
        if (_refsoundManager != null)
        {
            _refsoundManager.PlayBtnSound();
        }
    }
    public void MusicBtn()
    {
        // After the Music flag is flipped, BgMusic is called on the sound helper with the new
        // preference already saved.
        if (PlayerPrefs.GetInt("Music", 1) == 0)
        {

            PlayerPrefs.SetInt("Music", 1);
            thisBtn.GetComponent<Image>().sprite = sound_on;
        }
        else
        {
            PlayerPrefs.SetInt("Music", 0);
            thisBtn.GetComponent<Image>().sprite = sound_off;
        }

        if (_refsoundManager != null)
        {
            _refsoundManager.BgMusic();
        }
    }
    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        // Back returns to MainMenu at the shared 0.9158 scale and destroys this panel.
        GameObject re = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        re.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)re.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)re.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    public void StoreButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject gunsmenuIns = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        gunsmenuIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

}
