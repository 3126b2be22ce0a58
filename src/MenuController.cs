/*
 * Builds the opening menu state when Start runs. It always places the MainScrean backdrop under
 * the Canvas, then stacks either the GunsMenu store panel, when GameRecord.storeFlag is set, or
 * the MainMenu panel on top. Clearing the flag afterward means a later run shows the main menu
 * unless something sets the flag again.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    private soundManager _refsoundManager;

    
	// Use this for initialization
	public void Start ()
	{

        // The backdrop is instantiated first so the panel added after it comes later in the Canvas
        // hierarchy and draws above it.
        if (GameRecord.storeFlag)
        {
            GameObject simaginIns = Instantiate(Resources.Load("MainScrean"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            simaginIns.transform.parent = GameObject.Find("Canvas").transform;
            ((Transform)simaginIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
            ((Transform)simaginIns.GetComponent<RectTransform>()).localScale = new Vector3(1, 1, 1);

            GameObject gunsmenuIns = Instantiate(Resources.Load("GunsMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            gunsmenuIns.transform.parent = GameObject.Find("Canvas").transform;
            ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
            ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        }
        else
        {
            GameObject simaginIns = Instantiate(Resources.Load("MainScrean"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            simaginIns.transform.parent = GameObject.Find("Canvas").transform;
            simaginIns.GetComponent<Transform>().localPosition = new Vector3(1, 1, 1);
            simaginIns.GetComponent<Transform>().localScale = new Vector3(1, 1, 1);

            GameObject menuplay = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            menuplay.transform.parent = GameObject.Find("Canvas").transform;
            menuplay.GetComponent<Transform>().localPosition = new Vector3(1, 1, 1);
            menuplay.GetComponent<Transform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        }
        // The reset runs on both branches, so the store panel is shown at most once each time the
        // flag is set.
        GameRecord.storeFlag = false;
	}
}
