/*
 * Moves the rocket toward destPoint at ten units per second. Once its local position's length
 * equals the target's length, it lowers the player's health through UIController, if one exists,
 * and destroys itself.
 */
using UnityEngine;

public class MoveRocket : MonoBehaviour
{
	public GameObject destPoint;
	private UIController _refUIController;

	void Start ()
	{
		_refUIController = FindObjectOfType<UIController> ();
	}
	
	void Update ()
	{
		if (transform.localPosition.magnitude == destPoint.transform.position.magnitude) {
if(_refUIController!=null)
{
				_refUIController.decresehealth ();
}
				Destroy (gameObject);
		} else {

			transform.position = Vector3.MoveTowards (transform.position, destPoint.transform.position, 10 * Time.deltaTime);
		}
	}


}
