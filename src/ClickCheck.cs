/*
 * Drives a mute toggle for the effects AudioSource, keeping the button sprite and the mute state
 * in step with the PlayerPrefs key "Test", which SoundCheck's music toggle also reads and writes.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickCheck : MonoBehaviour
{
    public Sprite sound_on;
    public Sprite sound_off;

    public Button thisBtn;
    private soundManager _refsoundManager;
    void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

        // A stored 0 means effects off; a missing key defaults to 1, so sound starts on.
        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            thisBtn.GetComponent<Image>().sprite = sound_off;
            _refsoundManager.sound.mute = true;
        }

        else
        {
            thisBtn.GetComponent<Image>().sprite = sound_on;
            _refsoundManager.sound.mute = false;
        }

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
            _refsoundManager.sound.mute = true;
        }


        else
        {
            PlayerPrefs.SetInt("Test", 0);
            _refsoundManager.sound.mute = false;
        }

        // This block re-reads the value just written, and its mute setting is the one left in
        // force. A stored 0 ends with sound_off shown and effects muted.
        if (PlayerPrefs.GetInt("Test", 1) == 0)
        {
            thisBtn.GetComponent<Image>().sprite = sound_off;
            _refsoundManager.sound.mute = true;
        }

        else
        {
            thisBtn.GetComponent<Image>().sprite = sound_on;
            _refsoundManager.sound.mute = false;
        }
    }
}
