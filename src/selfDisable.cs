using UnityEngine;

public class selfDisable : MonoBehaviour
{
	void OnEnable()
	{
		// Cancelling first keeps repeated enables from stacking timers. Invoke runs on scaled
		// time, so the hide waits while timeScale is 0.
		CancelInvoke("disablegameObject");
		Invoke ("disablegameObject",0.05f);
    }
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void disablegameObject()
	{
		gameObject.SetActive(false);
	}
}
