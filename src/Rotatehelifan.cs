using UnityEngine;

public class Rotatehelifan : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins about world up through its own position at 1000 degrees per second, independent of
		// frame rate.
		transform.RotateAround (transform.position,Vector3.up,Time.deltaTime * 1000);
	}
}
