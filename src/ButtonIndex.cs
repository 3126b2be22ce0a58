/*
 * Level-select button that plays a click sound and returns its index. Rotatefunc clears flag on
 * every ButtonIndex in the scene, sets its own, asks LevelSelection for the next button and saves
 * indexNo as GameRecord.LevelInvoked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonIndex : MonoBehaviour {

	soundManager _refsoundManager;
	public int indexNo;
	public Image circle1;
	public Image circle2;
	public Image circle3;
	LevelSelection _refLevelSelection;
	bool flag;
	// Use this for initialization
	void Start () {
		// Both lookups run once here, and ButtonClick and Rotatefunc rely on them being set.
		_refsoundManager= (soundManager)GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
		_refLevelSelection=FindObjectOfType<LevelSelection>();
	}
	
	// Update is called once per frame
	void Update () {
		if (flag) 
		{
		}
	}
	public int ButtonClick (){
		_refsoundManager.PlayBtnSound();
		return indexNo;
	}
	public void Rotatefunc()
	{
		ButtonIndex [] obj  =FindObjectsOfType<ButtonIndex>();
		for (int i =0; i<obj.Length; i++) 
		{
			obj[i].flag=false;
		}
		flag=true;
		_refLevelSelection.InvokNextButton();
		GameRecord.LevelInvoked=indexNo;

	}
}
