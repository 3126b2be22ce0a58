/*
 * Exposes three circle Image slots to the Inspector; Start and Update run nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotateButton : MonoBehaviour {
	public Image circle1;
	public Image circle2;
	public Image circle3;
	void Start() {
	}

	void Update() {

	
		}
}
