using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Start and Update are empty, so attaching this component has no runtime effect.
/// </summary>
public class reset : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
