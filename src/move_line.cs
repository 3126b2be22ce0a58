/*
 * Moves an assigned Image up and down at 10 units per second, scaled by frame time. It turns down
 * once its world y reaches 340 and turns up again at or below 230. With no Image assigned, it only
 * logs a message each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class move_line : MonoBehaviour
{
	public Image line;
	bool dir=true;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		int speed=10;
		if(line==null)
		Debug.Log ("fittymu");
		else
		{
		if(dir == true)
		line.transform.Translate(Vector2.up * speed * Time.deltaTime);
		else
		line.transform.Translate(-Vector2.up * speed * Time.deltaTime);
		// The bounds are checked after the move, so the line can pass a bound by up to one frame's
		// step before it reverses.
		if(line.transform.position.y <=230f)
			dir=true;
		if(line.transform.position.y>=340f)
			dir=false;
		}	
	}
}
