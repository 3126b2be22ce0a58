/*
 * Confirmation panel for leaving the game: No rebuilds the main menu panel under the Canvas and
 * removes this one, while Yes asks the application to quit.
 */
using UnityEngine;

public class ExitMenu : MonoBehaviour
{
    private soundManager _refsoundManager;


    // Use this for initialization 
    void Start()
    {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
    }

    public void NoButton()
    {
        _refsoundManager.PlayBtnSound();
        // The prefab is loaded from Resources and parented to the Canvas, then its local position
        // and scale are overwritten to fit the menu layout.
        GameObject re = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        re.transform.parent = GameObject.Find("Canvas").transform;
        re.GetComponent<Transform>().localPosition = new Vector3(1, 1, 1);
        re.GetComponent<Transform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    public void YesButton()
    {
        _refsoundManager.PlayBtnSound();
        Application.Quit();
        Debug.Log("Quit Requested");
    }




}
