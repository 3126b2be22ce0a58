using UnityEngine;

/// <summary>
/// Both callbacks are empty, so attaching this component changes nothing at runtime.
/// </summary>
public class scr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
