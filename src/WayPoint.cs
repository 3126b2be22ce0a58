/*
 * Moves an object along a set of waypoints. While go is true, it walks toward the current waypoint
 * and stops once within MinDist. While go is false, it only changes the target each frame,
 * stepping through the array in order or, if rand is set, picking one at random.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour {

    public GameObject[] WayPoints;

    int num = 0;


    public float speed;
    public float MinDist;
    public bool go;
    public bool rand;


    public void invokeFlag()
    {
        go = true;
    }

    // Use this for initialization
    void Start () {


	}
	
	// Update is called once per frame
	void Update () {

        float dist = Vector3.Distance(this.transform.position, WayPoints[num].transform.position);

        if (go)
        {
           if (dist >MinDist)
            {
                Move();
            }
        }

        else if (rand == false)
        {
                if (num + 1 == WayPoints.Length)
                {
                    num = 0;
                }
                else
                {
                    num += 1;
                }
            
        }
        else
        {
            num = UnityEngine.Random.Range(0, WayPoints.Length);
        }
    }

    void Move()
    {
        transform.LookAt(WayPoints[num].transform.position);
        transform.position += transform.forward * speed *Time.deltaTime;
    }
}
