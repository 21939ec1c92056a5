/*
 * Chooses which one of twenty-one mission objects to enable at scene load from the saved mission
 * index, then forwards a start request to the Mission component it finds. When unluck is set,
 * Awake first overwrites the saved index with missionUnluck, and then activates the object whose
 * number matches the index. Start runs after every Awake, so its search for a Mission component
 * sees the object that was just enabled. strartMission passes the call on to that component.
 */
using UnityEngine;

public class ManagerMission : MonoBehaviour
{
    /// <summary>
    /// When true, Awake writes missionUnluck as the saved index before reading it, so the two
    /// fields together force a given mission. For example, unluck true with missionUnluck 4 enables
    /// mision4.
    /// </summary>
    public bool unluck;
    public int missionUnluck;
    //---------------------------------
    public GameObject mision;
    public GameObject mision1;
    public GameObject mision2;
    public GameObject mision3;
    public GameObject mision4;
    public GameObject mision5;
    public GameObject mision6;
    public GameObject mision7;
    public GameObject mision8;
    public GameObject mision9;

    public GameObject mision10;
    public GameObject mision11;
    public GameObject mision12;
    public GameObject mision13;
    public GameObject mision14;
    public GameObject mision15;
    public GameObject mision16;
    public GameObject mision17;
    public GameObject mision18;
    public GameObject mision19;
    public GameObject mision20;

    Mission mission;




    /// <summary>
    /// Awake is used rather than Start so that the chosen mission is active before Start searches
    /// for its Mission component.
    /// </summary>
    void Awake()
    {
        if (unluck == true)
        {
            PlayerPrefs.SetInt("mision", missionUnluck);
        }





        // A missing key reads as 0, so a player with no saved progress gets mision. An index below
        // 0 or above 20 matches no branch and activates none of the objects.
        if (PlayerPrefs.GetInt("mision") == 0)
        {
            mision.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 1)
        {
            mision1.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 2)
        {
            mision2.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 3)
        {
            mision3.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 4)
        {
            mision4.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 5)
        {
            mision5.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 6)
        {
            mision6.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 7)
        {
            mision7.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 8)
        {
            mision8.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 9)
        {
            mision9.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 10)
        {
            mision10.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 11)
        {
            mision11.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 12)
        {
            mision12.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 13)
        {
            mision13.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 14)
        {
            mision14.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 15)
        {
            mision15.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 16)
        {
            mision16.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 17)
        {
            mision17.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 18)
        {
            mision18.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 19)
        {
            mision19.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("mision") == 20)
        {
            mision20.gameObject.SetActive(true);
        }
    }




    // Start is called before the first frame update
    void Start()
    {
        // FindObjectOfType returns only an active object, so this relies on Awake having enabled a
        // mission that carries a Mission component; otherwise mission is null.
        mission = FindObjectOfType<Mission>();
    }

    // Update is called once per frame
    void Update()
    {

    }







    /// <summary>
    /// Depends on Start having found a Mission; the call is passed on to it unchanged.
    /// </summary>
    public void strartMission()
    {
        mission.startMission();
    }
}
