/*
 * Keeps menu panels and mission lists in step with PlayerPrefs. Start shows only the saved element
 * in each group: panel, GangMission, Private and StreetWar. Update writes the active index of each
 * group back every frame and sets each button's interactable state from the saved unlock levels.
 * MissionScene stores the chosen mission index.
 */
using UnityEngine;
using UnityEngine.UI;
public class panelManager : MonoBehaviour {
    public GameObject[] panel;
    public GameObject[] GangMission;
    public Button[] GangMissionButton;
    public GameObject[] Private;
    public Button[] PrivateButton;
    public GameObject[] StreetWar;
    public Button[] StreetWarButton;
    public int missionUnluck;
    public Button[] bankMission;

    void Start () {
        // Only the element whose index matches the saved value is shown. A missing key reads 0, so
        // the first element shows by default, and a saved index past the array end hides them all.
        for (int i = 0; i < panel.Length; i++)
        {
            
            if (PlayerPrefs.GetInt("panel") == i)
            {
               
                panel[i].SetActive(true);
            }
            else
            {
                panel[i].SetActive(false);
            }
        }

        for (int i = 0; i < GangMission.Length; i++)//mission
        {

            if (PlayerPrefs.GetInt("GangMission") == i)
            {

                GangMission[i].SetActive(true);
            }
            else
            {
                GangMission[i].SetActive(false);
            }
        }


        for (int i = 0; i < Private.Length; i++)//private
        {

            if (PlayerPrefs.GetInt("Private") == i)
            {

                Private[i].SetActive(true);
            }
            else
            {
                Private[i].SetActive(false);
            }
        }


        for (int i = 0; i < StreetWar.Length; i++)
        {

            if (PlayerPrefs.GetInt("StreetWar") == i)
            {

                StreetWar[i].SetActive(true);
            }
            else
            {
                StreetWar[i].SetActive(false);
            }
        }

    }


	void Update () {
 
            // If several elements are active, the highest active index is saved, because later
            // writes win. If none is active, the key keeps its old value.
            for (int i = 0; i < GangMission.Length; i++)
            {
                if (GangMission[i].active == true)
                {
                    Debug.Log(i);
                    PlayerPrefs.SetInt("GangMission", i);
                }
            }

            for (int i = 0; i < panel.Length; i++)
            {
                if (panel[i].active == true)
                {
                    Debug.Log(i);
                    PlayerPrefs.SetInt("panel", i);
                }
            }
        for (int i = 0; i < Private.Length; i++)
        {
            if (Private[i].active == true)
            {
                Debug.Log(i);
                PlayerPrefs.SetInt("Private", i);
            }
        }


        for (int i = 0; i < StreetWar.Length; i++)
        {
            if (StreetWar[i].active == true)
            {
                Debug.Log(i);
                PlayerPrefs.SetInt("StreetWar", i);
            }
        }

        for (int i = 0; i < bankMission.Length; i++)
        {
            // The button at index i is enabled when i is at most the saved unlock. For example,
            // bankUnlock 2 enables buttons 0, 1 and 2, and with no key saved only button 0 is
            // enabled.
            if (PlayerPrefs.GetInt("bankUnlock") + 1 > i)
            {
                bankMission[i].interactable = true;
            }
            else
            {
                bankMission[i].interactable = false;
            }
        }
        for (int i = 0; i < GangMissionButton.Length; i++)
        {
            if (PlayerPrefs.GetInt("level") + 1 > i)
            {
                GangMissionButton[i].interactable = true;
            }
            else
            {
                GangMissionButton[i].interactable = false;
            }
        }

        for (int i = 0; i < PrivateButton.Length; i++)
        {
            // Private buttons also need tigerMask to equal 1; otherwise all of them stay locked
            // whatever privateUnlock holds.
            if (PlayerPrefs.GetInt("privateUnlock") + 1 > i&&PlayerPrefs.GetInt("tigerMask")==1)
            {
                PrivateButton[i].interactable = true;
            }
            else
            {
                PrivateButton[i].interactable = false;
            }
        }

        for (int i = 0; i < StreetWarButton.Length; i++)
        {
            // StreetWar buttons follow moneyUnlock progress and need both trumpMask and KLA to
            // equal 1.
            if (PlayerPrefs.GetInt("moneyUnlock") + 1 > i&& PlayerPrefs.GetInt("trumpMask") == 1  &&PlayerPrefs.GetInt("KLA") ==1 )
            {
                StreetWarButton[i].interactable = true;
            }
            else
            {
                StreetWarButton[i].interactable = false;
            }
        }
    }
    /// <summary>
    /// Saves i under the key mision; this method loads no scene itself.
    /// </summary>
    public void MissionScene(int i)
    {
        PlayerPrefs.SetInt("mision", i);
       

    }
}
