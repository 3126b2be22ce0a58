using UnityEngine;

public class DrawGizmos : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Yellow unit-radius sphere drawn in the editor at this object's position; it turns white
	/// while the object is selected.
	/// </summary>
	void OnDrawGizmos(){

		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere (transform.position, 1);
		
	}

	void OnDrawGizmosSelected(){
		
		Gizmos.color = Color.white;
		Gizmos.DrawSphere (transform.position, 1);
	}

}
