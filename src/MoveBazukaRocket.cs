/*
 * After HitPoint is called, flies the rocket toward that point at one unit per second, and
 * destroys it once its local position's length equals the target's length.
 */
using UnityEngine;

public class MoveBazukaRocket : MonoBehaviour
{
	Vector3 EnemyPos;
	bool flag1;
	public  void HitPoint (Vector3 HitPoint)
	{
		flag1 = true;
		EnemyPos = HitPoint;
	}

	void Start ()
	{
	
	}
	
	void Update ()
	{
		if (flag1) {
			if (transform.localPosition.magnitude == EnemyPos.magnitude) {
				Destroy (gameObject);
			} else {
				transform.position = Vector3.MoveTowards (transform.position, EnemyPos, Time.deltaTime * 1);
			}
		}
	}
}
