/*
 * Provides coroutine helpers that ease a Transform to a position or turn it by an angle over
 * several frames. Callers must run them as coroutines, and the static use field holds the first
 * instance in the scene.
 */
using UnityEngine;
using System.Collections;

public class MoveObject : MonoBehaviour {

	public enum MoveType{ Time, Speed };

	public static MoveObject use = null;

	void Awake(){
		// A later instance only logs a warning; use keeps pointing at the first instance, and the
		// duplicate object stays alive.
		if (use) {
			Debug.LogWarning ("Only one instance of the MoveObject script in a scene is allowed");
			return;
		}
		use = this;
	}

	public IEnumerator TranslateTo(Transform thisTransform,Vector3 endPos, float value, MoveObject.MoveType moveType){
		yield return Translation(thisTransform, thisTransform.position, endPos, value, moveType);
	}
	public IEnumerator Translation(Transform thisTransform,Vector3 endPos, float value, MoveObject.MoveType moveType){
		yield return Translation(thisTransform, thisTransform.position, thisTransform.position + endPos, value, moveType);
	}
	public IEnumerator Translation(Transform thisTransform, Vector3 startPos, Vector3 endPos, float value, MoveObject.MoveType moveType){
		// Time mode treats value as seconds, while Speed mode treats it as units per second. For
		// example, 10 units at speed 5 gives a rate of 0.5, so the move lasts 2 seconds.
		float rate = (int)moveType == 0 ? 1.0f / value : 1.0f / Vector3.Distance (startPos, endPos) * value;
		float t = 0.0f;
		while (t < 1.0f) {
			t += Time.deltaTime * rate;
			// SmoothStep clamps t to 1, so the last frame lands exactly on endPos even when t
			// overshoots.
			thisTransform.position = Vector3.Lerp (startPos, endPos, Mathf.SmoothStep(0.0f, 1.0f, t));
			yield return null;
		}
	}
	public IEnumerator Rotation(Transform thisTransform, Vector3 degrees, float time){
		Quaternion startRotation = thisTransform.rotation;
		// Multiplying on the right applies the degrees in the object's local axes, relative to the
		// start rotation.
		Quaternion endRotation = thisTransform.rotation * Quaternion.Euler (degrees);
		float rate = 1.0f / time;
		float t = 0.0f;
		while (t < 1.0f) {
			t += Time.deltaTime * rate;
			thisTransform.rotation = Quaternion.Slerp (startRotation, endRotation, t);
			yield return null;
		}
	}
}
