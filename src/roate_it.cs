using UnityEngine;

public class roate_it : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Same spin as Rotatehelifan at twice the speed, 2000 degrees per second.
		transform.RotateAround (transform.position,Vector3.up,Time.deltaTime * 2000);
	}
}
