/*
 * Loads the Scene01 prefab under Canvas on start. ResetGame deletes every PlayerPrefs key, wiping
 * all saved progress.
 */
using UnityEngine;

public class MainMenuScene02 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject canvas = Instantiate(Resources.Load ("Scene01"), new Vector3 (0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		// Position and scale are set after parenting, so they apply relative to Canvas.
		canvas.transform.parent = GameObject.Find ("Canvas").transform;
		canvas.GetComponent<RectTransform>().localPosition = new Vector3(1,1,1);
		canvas.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);	
	}
	public void ResetGame(){
		PlayerPrefs.DeleteAll();

	}

}
