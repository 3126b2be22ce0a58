using UnityEngine;
/// <summary>
/// Moves the bullet from the shot start to the hit point in three distance phases, then calls the
/// head shot and destroys itself.
/// </summary>
public class Follow : MonoBehaviour
{
	private EnemyBodyParts _refEnemyToDie;
	private Vector3 EnemyPos;
	private Vector3 MyPos;
	private float Totaldistance;
	public Camera BulletCamera;
	public GameObject MyBullet;
	private bool flag1;
	private bool flag2;
	private bool destroyFlag;
	/// <summary>
	/// The hit point must be set before Start, which measures the total distance from it.
	/// </summary>
	public void HitPoint(Vector3 HitPoint)
	{
		EnemyPos = HitPoint;
		flag1 = true;
	}
	public void StartPoint(Vector3 Startingpoint)
	{
		MyPos = Startingpoint;
		flag2 = true;
	}
	private void Start()
	{
		// Totaldistance uses the values set by HitPoint and StartPoint, so both must be called
		// before the first frame.
		Totaldistance = Vector3.Distance(MyPos, EnemyPos);
		// The body part that the bullet's path from the start point meets is the one that was hit.
		RaycastHit hit;
		if (Physics.Raycast(new Ray(MyPos, EnemyPos - MyPos), out hit))
			_refEnemyToDie = hit.collider.gameObject.GetComponent<EnemyBodyParts>();
	}
	private void Update()
	{
		if (flag1)
		{
			// The phases go by the distance moved from the start point: fast until a quarter, slow
			// with a camera orbit up to 40 percent, then fast again.
			if (Totaldistance / 4f >= Vector3.Distance(MyPos, base.transform.position))
			{
				UnityEngine.Time.timeScale = 1f;
				base.transform.position = Vector3.MoveTowards(base.transform.position, EnemyPos, 40f * UnityEngine.Time.deltaTime);
			}
			else if (Totaldistance / 4f < Vector3.Distance(MyPos, base.transform.position) && (double)Totaldistance / 2.5 >= (double)Vector3.Distance(MyPos, base.transform.position))
			{
				UnityEngine.Time.timeScale = 1f;
				base.transform.position = Vector3.MoveTowards(base.transform.position, EnemyPos, 5f * UnityEngine.Time.deltaTime);
				UnityEngine.Time.timeScale = 1.5f;
				BulletCamera.transform.RotateAround(MyBullet.transform.position, Vector3.up, UnityEngine.Time.deltaTime * 10f);
			}
			else if ((double)Totaldistance / 2.5 < (double)Vector3.Distance(MyPos, base.transform.position))
			{
				UnityEngine.Time.timeScale = 1f;
				base.transform.position = Vector3.MoveTowards(base.transform.position, EnemyPos, 40f * UnityEngine.Time.deltaTime);
				BulletCamera.transform.LookAt(EnemyPos);
			}
			// Exact equality of float lengths; the kill only fires when MoveTowards lands exactly
			// on EnemyPos.
			if (base.transform.localPosition.magnitude == EnemyPos.magnitude)
			{
				_refEnemyToDie.HeadShot();
				GameRecord.AimInvoker = 1;
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
