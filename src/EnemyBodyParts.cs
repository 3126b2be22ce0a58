/*
 * Passes hits on a tagged collider to the enemy in _parentGameObject. Head shots deal 100, and
 * body hits deal 50 for guns 1 to 4 or 100 for gun 5. Any other gun repeats dmg's previous value,
 * which starts at 0.
 */
using UnityEngine;

public class EnemyBodyParts : MonoBehaviour {

	public enemy _parentGameObject;

	private float dmg;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void HeadShot()
	{
		_parentGameObject.RecieveDamage (100f);

		
			
	}
	
	public void BodyParts()
	{
		
		if(GameRecord.SelectedGun == 1)
		{
			dmg =50f;
		}
		
		if(GameRecord.SelectedGun == 2)
		{
			dmg =50f;
		}
		
		if(GameRecord.SelectedGun == 3)
		{
			dmg =50f;
		}
		
		if(GameRecord.SelectedGun == 4)
		{
			dmg =50f;
		}
		
		if(GameRecord.SelectedGun == 5)
		{
			dmg =100f;
		}
		
		
		
		_parentGameObject.RecieveDamage (dmg);
			
	}
}
