/*
 * Drives the sniper upgrade screen in the same way as the pistol menu. Each button plays the click
 * sound and raises its MainSlider and BackSlider pair by 0.1, and Start sets every BackSlider to
 * 0.2. ZoomButton adds a sixth slider pair, and the back button rebuilds the SniperMenu prefab
 * under the Canvas before destroying this menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeSniperMenu : MonoBehaviour
{
	
	private soundManager _refsoundManager;
	public Slider[] MainSlider; 
	public Slider[] BackSlider; 
	
	// Use this for initialization
	public void Start () 
	{
		_refsoundManager	=	GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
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
	/// Clip size maps to index 4, body to 3 and zoom to 5, so both arrays need at least six
	/// sliders.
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
	public void ZoomButton()
	{
		_refsoundManager.PlayBtnSound();
		MainSlider[5].value+=0.1f;
		BackSlider[5].value+=0.1f;
		
		
	}
	public void BackButton()
	{
		_refsoundManager.PlayBtnSound();
		// Start must already have cached the sound manager before this runs. The new menu is
		// placed under the Canvas with its local position and scale reset.
		GameObject go = Instantiate(Resources.Load("SniperMenu"),new Vector3(0,0,0),Quaternion.Euler(0,0,0)) as GameObject;
		go.transform.parent = GameObject.Find("Canvas").transform;
		go.GetComponent<RectTransform>().localPosition = new Vector3(1f,1f,1f);
		go.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
		Destroy(gameObject);
	}
}
