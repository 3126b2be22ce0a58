/*
 * Gives UI buttons three handlers, each opening a fixed store page with Application.OpenURL. Start
 * and Update do nothing.
 */
using UnityEngine;

public class openurl : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void game2()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.seven.guns.shooting.soldiers");
	}
	public void game3()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.modern.frontline.Sniper.killer");
	}
	public void game1()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvovio.threed.strike.tank.battle");
	}
}
