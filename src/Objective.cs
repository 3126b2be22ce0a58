/*
 * Shows the level number and enemy count with music muted; tapping restores music, adds a video
 * count, starts the game and removes the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Objective : MonoBehaviour
{
    public Text discription;

	void Start ()
    {
        PlayerPrefs.SetInt("Music", 0);
        discription.text = "LEVEL "+GameRecord.SelectedLevel.ToString()+ "\nELIMINATE "+ GameRecord.tolalEnemies.ToString()+" ENEMIES";
    }
	
	// Update is called once per frame
	void Update ()
    {
	}

    public void tapButton()
    {
        PlayerPrefs.SetInt("Music", 1);
        GameRecord.videoCounter++;
        GameRecord.gameStarts = true;
        Destroy(gameObject);
    }
}
