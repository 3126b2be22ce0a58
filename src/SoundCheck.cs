/*
 * Toggles background music mute from the PlayerPrefs key "Test", which is shared with the effects
 * toggle, then reapplies the music volume from the "Music" key.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundCheck : MonoBehaviour
{
    public Sprite sound_on;
    public Sprite sound_off;
    public Button thisBtn;
    private soundManager _refsoundManager;

    void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

    }

    void lala()
    {
        _refsoundManager.PlayBtnSound();

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void BtnClick()
    {

        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            PlayerPrefs.SetInt("Test", 1);
            _refsoundManager.bgMusic.mute = true;
        }
        else
        {
            PlayerPrefs.SetInt("Test", 0);
            _refsoundManager.bgMusic.mute = false;
        }


        // As in the effects toggle, the value just written decides the final sprite and mute: a
        // stored 0 shows sound_off and mutes bgMusic.
        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            thisBtn.GetComponent<Image>().sprite = sound_off;
            _refsoundManager.bgMusic.mute = true;
        }

        else
        {
            thisBtn.GetComponent<Image>().sprite = sound_on;
            _refsoundManager.bgMusic.mute = false;
        }
        if (_refsoundManager != null)
        {
            // BgMusic resets the volume from "Music", independently of the mute just set.
            _refsoundManager.BgMusic();
        }
    }
}
