/*
 * Drives the pistol upgrade screen. Each upgrade button calls PlayBtnSound and raises the
 * MainSlider and BackSlider at the same index by 0.1. Start must run before any button handler,
 * because it looks up the sound manager by the SoundManager tag and sets every BackSlider to 0.2.
 * The back button builds the 9mmMenu prefab under the Canvas and then destroys this menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradePistolMenu : MonoBehaviour
{
	private soundManager _refsoundManager;
	public Slider[] MainSlider; 
	public Slider[] BackSlider; 

	// Use this for initialization
	public void Start () 
	{
		_refsoundManager	=	GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
		// For example, a BackSlider reset to 0.2 here reads 0.3 after one press of its button.
		for (int i=0; i<BackSlider.Length; i++) 
			BackSlider[i].value=0.2f;

	}
	public void valuechangeCheck()
	{
	}



	// Update is called once per frame
	void Update () 
	{


	}

	public void DamageButton()
	{
		_refsoundManager.PlayBtnSound();
		MainSlider[0].value+=0.1f;
		BackSlider[0].value+=0.1f;
	}
	public void RangeButton()
	{
		_refsoundManager.PlayBtnSound();
		MainSlider[1].value+=0.1f;
		BackSlider[1].value+=0.1f;

	}
	public void ReloadButton()
	{
		_refsoundManager.PlayBtnSound();
		MainSlider[2].value+=0.1f;
		BackSlider[2].value+=0.1f;

	}
	/// <summary>
	/// Clip size uses slider index 4 and body uses index 3, so each array needs at least five
	/// entries.
	/// </summary>
	public void ClipSizeButton()
	{
		_refsoundManager.PlayBtnSound();
		MainSlider[4].value+=0.1f;
		BackSlider[4].value+=0.1f;

		
	}
	public void BodyButton()
	{
		_refsoundManager.PlayBtnSound();
		MainSlider[3].value+=0.1f;
		BackSlider[3].value+=0.1f;
		
		
	}
	public void BuyButtonFunc()
	{
		_refsoundManager.PlayBtnSound();


	}
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound();
		GameObject go = Instantiate(Resources.Load("9mmMenu"),new Vector3(0,0,0),Quaternion.Euler(0,0,0)) as GameObject;
		// The new menu is parented under the object named Canvas, and its local position and scale
		// are reset so that it sits inside the UI.
		go.transform.parent = GameObject.Find("Canvas").transform;
		go.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f,1f);
		go.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		// This menu is destroyed only after its replacement exists, so one menu stays on screen.
		Destroy(gameObject);
	}
}
