/*
 * Mission-select carousel. Start resets GameRecord.levelflag, measures the button spacing and
 * hides each mission lock whose level threshold has been reached. Every frame, Update finds the
 * button nearest the Center marker and, unless a drag is in progress, eases the Bg strip so that
 * button lines up. Startdrag and Stopdrag toggle that drag flag. The mission handlers store
 * GameRecord.SelectedMission and replace this panel with the matching level menu prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionMenu : MonoBehaviour
{
    private soundManager _refsoundManager;

    public RectTransform Bg;
    public RectTransform Center;
    public Button[] btns; 
    /// <summary>
    /// Holds one entry per button, its horizontal distance from Center. It is sized in Start, so
    /// Update relies on Start having run.
    /// </summary>
    float[] distance;
    bool drag = false;
    /// <summary>
    /// Spacing between buttons, taken from the anchored x of the first two buttons; at least two
    /// buttons are required or btns[1] throws.
    /// </summary>
    int btndistnc;
    int minbtnNum;
    public Image Lock1, Lock2;
    
  void Start()
    { 
        GameRecord.levelflag = false;

        int bttCount = btns.Length;
        distance = new float[bttCount];
        btndistnc = (int)Mathf.Abs(btns[1].GetComponent<RectTransform>().anchoredPosition.x - btns[0].GetComponent<RectTransform>().anchoredPosition.x);
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

        // Ten levels per mission: reaching 10 opened levels hides Lock1, and reaching 20 hides
        // Lock2.
        if(GameRecord.OpenedLevel >=10)
        {
            Lock1.gameObject.SetActive(false);
        }

        if (GameRecord.OpenedLevel >= 20)
        {
            Lock2.gameObject.SetActive(false);
        }


    }

    void Update()
    {

        for (int i = 0; i < distance.Length; i++)
        {
            distance[i] = Mathf.Abs(Center.transform.position.x - btns[i].transform.position.x);
        }
        // Mathf.Min gives the smallest distance, and the loop below keeps the last index equal to
        // it, so on a tie the later button wins.
        float min = Mathf.Min(distance);
        for (int a = 0; a < distance.Length; a++)
        {
            if (min == distance[a])
            {
                minbtnNum = a;
            }
        }
        if (!drag)
        {
            // The target x is minus index times spacing: with spacing 400 and button 2 nearest, Bg
            // eases toward -800.
            LerptoBtn(minbtnNum * -btndistnc);
        }
    }



    public void LerptoBtn(int position)
    {
        // Lerp with t = 2 × deltaTime closes a fixed fraction of the remaining gap each frame,
        // about 3.3% at 60 fps, so the motion slows as it nears the target.
        float newXpos = Mathf.Lerp(Bg.anchoredPosition.x, position, Time.deltaTime * 2);
        Vector2 newPos = new Vector2(newXpos, Bg.anchoredPosition.y);
        Bg.anchoredPosition = newPos;
    }

    public void Startdrag()
    {
        drag = true;
    }
    public void Stopdrag()
    {
        drag = false;
    }

    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject re = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        re.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)re.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)re.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    /// <summary>
    /// Mission 1 has no progress check and always opens LevelMenu_1.
    /// </summary>
    public void Mission1Button(int missionIndex)
    {
        _refsoundManager.PlayBtnSound(); 
        GameRecord.SelectedMission = missionIndex;
        GameObject levelMenuIns = Instantiate(Resources.Load("LevelMenu_1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        levelMenuIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)levelMenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)levelMenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f); 
        Destroy(this.gameObject);
    }
    public void Mission2Button(int missionIndex)
    {
        _refsoundManager.PlayBtnSound();
        // SelectedMission is written before the check, so it keeps the new value even when no
        // panel opens.
        GameRecord.SelectedMission = missionIndex;

        // Mission n needs 10 × (n − 1) opened levels: mission 2 needs 10 and mission 3 needs 20,
        // matching the lock thresholds in Start.
        if (GameRecord.SelectedMission <= 3 && GameRecord.OpenedLevel >= (10*(missionIndex-1)))
        {
            GameObject levelMenuIns = Instantiate(Resources.Load("LevelMenu_2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            levelMenuIns.transform.parent = GameObject.Find("Canvas").transform;
            ((Transform)levelMenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
            ((Transform)levelMenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
            Destroy(this.gameObject);
        }
    }
    public void Mission3Button(int missionIndex)
    {
        _refsoundManager.PlayBtnSound();
        GameRecord.SelectedMission = missionIndex;
        if (GameRecord.SelectedMission <= 3 && GameRecord.OpenedLevel >= (10 * (missionIndex-1)))
        {
            GameObject levelMenuIns = Instantiate(Resources.Load("LevelMenu_3"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            levelMenuIns.transform.parent = GameObject.Find("Canvas").transform;
            ((Transform)levelMenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
            ((Transform)levelMenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
            Destroy(this.gameObject);
        }
    }
    public void StoreButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject gunsmenuIns = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        gunsmenuIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }
}
