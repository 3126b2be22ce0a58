/*
 * Handles the level-complete screen: returning to Scene01, and advancing GameRecord and
 * StoreRecord progress after a finished level.
 */
using UnityEngine;

public class Scene02levelCompleted : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void BackButton()
    {
        GameRecord.SelectedLevel = 1;
        Application.LoadLevel("Scene01");
    }



    public void UpdateLevelRecord()
    {
        // Only finishing the newest opened level unlocks anything; replaying an earlier level just
        // moves the selection forward.
        if (GameRecord.SelectedLevel == GameRecord.OpenedLevel)
        {
            
            if (GameRecord.OpenedLevel == 30)
            {
                Debug.Log("Congratulations!! all missions and their levels are completed !!");
                return;
            }

            // Another weapon unlocks every three opened levels. With the threshold at 3 and
            // OpenedLevel 3, UnlockedWeapon rises and the threshold becomes 6.
            if (GameRecord.OpenedLevel >= StoreRecord.WeaponUnLockLevel)
            {
                Debug.Log("weapon Unlocked");
                StoreRecord.WeaponUnLockLevel = (StoreRecord.WeaponUnLockLevel + 3);
                StoreRecord.UnlockedWeapon++;
            }

            GameRecord.OpenedLevel++;
            GameRecord.SelectedLevel++;

           Debug.Log("Congratulations!! level" + GameRecord.OpenedLevel % 5 + " of mission" + GameRecord.SelectedMission + "is unlocked");

            // Mission boundaries are multiples of ten. In mission 1, finishing level 9 opens level
            // 10, which matches 1*10, so both counters step past it to 11 and the mission becomes
            // 2; the mission stops growing at 3.
            if (GameRecord.OpenedLevel == GameRecord.SelectedMission * 10)
            {

                GameRecord.OpenedLevel++;
                GameRecord.SelectedLevel++;

                if (GameRecord.SelectedMission < 3)
                {
                    GameRecord.SelectedMission++;

                    Debug.Log("Mission" + GameRecord.SelectedMission + " is unlocked");
                }
                    
            }
        }
        else
        {
            GameRecord.SelectedLevel++;

            Debug.Log("Level" + GameRecord.SelectedLevel % 5 + " of mission " + GameRecord.SelectedMission + " is loaded");
            // Replaying through a mission boundary skips the boundary index, as the path above
            // does, and moves the selected mission on without touching OpenedLevel.
            if (GameRecord.SelectedLevel == GameRecord.SelectedMission * 10)
            {
                    GameRecord.SelectedLevel++;
                    GameRecord.SelectedMission++;
            }
        }

    }
}
