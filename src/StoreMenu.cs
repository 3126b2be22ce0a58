/*
 * Top store menu. Each navigation button plays the click sound and swaps this panel for another
 * prefab from Resources: MainMenu, or one of the Guns, Armor and health categories. The new panel
 * is parented under the object named Canvas. All four swaps place it at local position 1,1,1 with
 * the same slightly non-unit scale, and this panel is destroyed at the end of the frame. The two
 * arrow handlers only play the sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreMenu : MonoBehaviour
{
    private soundManager _refsoundManager;
    void Start()
    {

        // Set in Start, so every handler depends on a SoundManager-tagged object with a
        // soundManager component being present when the menu starts.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
    }
    public void BackButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        // Parent comes first and local position and scale after, because assigning parent keeps
        // the world position.
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);
    }
    public void Gunbutton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("Guns"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);

    }
    public void ArmorButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("Armor"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);
    }
    public void healthButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("health"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);
    }
    public void ForwardArrowButton()
    {

        _refsoundManager.PlayBtnSound();

    }

    public void BackardArrowButton()
    {

        _refsoundManager.PlayBtnSound();
    }
}
