using UnityEngine;


public class AnimatorFunctionality : MonoBehaviour
{

	private Animator anim;

	// Use this for initialization
	void Start () {
		//getting the animator component attached to the fps_hands object;
		anim = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
		//creating fire boolean variable which will be true or false at he beginning and the value of fire will be referenced by the fire boolean in the animator in the
		// parameters section
		bool fire = Input.GetButtonDown("Fire1");
		//using SetBool method to pass the values to the Anim in the parameter section.
		anim.SetBool("Fire",fire);
	}
}
