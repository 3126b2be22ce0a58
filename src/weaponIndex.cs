/*
 * Holds a public index and caches the tagged sound manager in Start. lala calls PlayBtnSound on
 * it.
 */
using UnityEngine;

public class weaponIndex : MonoBehaviour
{
	private soundManager _refsoundManager;
	public int index;
	// Use this for initialization
	void Start ()
	{
		_refsoundManager	=	GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
	}
	void lala()
	{
		_refsoundManager.PlayBtnSound();
	}
}
