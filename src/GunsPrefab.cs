/*
 * Serves as a weapon-category menu. Each weapon button replaces this screen with its own store
 * prefab, loaded by name from Resources and mounted under "Canvas" at unit scale. BackButton
 * returns to "StoreMenu" at the 0.9158578 scale that the other store menus also use. The arrow
 * buttons only play the click sound. The sound manager is found in Start, so every button depends
 * on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunsPrefab : MonoBehaviour {

    private soundManager _refsoundManager;

	// Use this for initialization
	void Start () {
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
	}

    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject prefab = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        // Destroy takes effect at the end of the frame, so the rest of this call still sees this
        // object.
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Plays only the click sound; nothing on screen changes here or in BackardArrowButton.
    /// </summary>
    public void ForwardArrowButton()
    {
        _refsoundManager.PlayBtnSound();
    }

    public void BackardArrowButton()
    {
        _refsoundManager.PlayBtnSound();
    }

    public void PistolButton()
    {
        _refsoundManager.PlayBtnSound();
        // Weapon menus get scale 1, unlike the 0.9158578 scale used when returning to StoreMenu.
        GameObject prefab = Instantiate(Resources.Load("9mmMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void SniperButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject prefab = Instantiate(Resources.Load("SniperMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void MiniGunButton()
    {
        _refsoundManager.PlayBtnSound();
        
        // Same swap as PistolButton with "MiniGunMenu"; each name must match a prefab under a
        // Resources folder exactly.
        GameObject prefab = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void Ak47Button()
    {
        _refsoundManager.PlayBtnSound();
        GameObject prefab = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);
    }

    public void BazukaButton()
    {
        _refsoundManager.PlayBtnSound();

        GameObject prefab = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);

    }

}
