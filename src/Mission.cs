/*
 * Drives a single mission scene. Start reads the saved coin, best-distance and gem totals, shows
 * or hides the two city objects, moves the player to position1 and fills the mission texts.
 * startMission later activates the assigned enemies, allies and environment, and it starts the
 * countdown. Update then runs the timer, the enemy completion check and the ally check every
 * frame. Every loss sets damageManager.hp to 0. Completion raises the saved unlock levels and pays
 * the reward through Exuction.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Runs one mission. Success comes when every enemy slot is empty or destroyed. Failure comes when
/// an ally that the scene held is destroyed, when time runs out, or when YouLose is called.
/// </summary>
public class Mission : MonoBehaviour {
    public Transform position1;
    public Transform playerposition;
    public int missionUnlock;
    public int privateUnlock;
    public int moneyUnlock;
	public int bankUnlock;
    public string textMission;
    public string Target;
    public float time;
    public bool timeActive = false;
    public GameObject enemy;
    public GameObject enemy1;
    public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
    public GameObject ally;
    public GameObject ally1;
    public GameObject ally2;
	public GameObject ally3;
	public GameObject ally4;
	public GameObject ally5;
	public GameObject ally6;
    public bool activeCity1=true;
    public bool activeCity2=true;
    public AudioSource timeSound;
    public DamageManager damageManager;
    public GameObject envirenement;
    public GameObject city1;
    public GameObject city2;
    private PlayerHUD playerHUD;
    public Text misionText;
    public Text textTarget;
    public Text timeText;
    public Text gameOverText;
    private AdManager adManager;
    private ScoreManager scoreManager;
    /// <summary>
    /// Set by Exuction, so the completion block in Update pays the reward at most once.
    /// </summary>
    private bool executionbool=false;
    private GameObject[] allies;
    /// <summary>
    /// Latches the ally loss, so its hp reset and interstitial happen a single time.
    /// </summary>
    private bool allyKilled=false;
	public int coin;
	public int gem;
    /// <summary>
    /// These are copies read in Start. Exuction adds to them and writes them back, so its totals
    /// build on the values seen at Start.
    /// </summary>
    private int coinPlayer;
    private int bestDistancePlayer;
    private int gems;
    

    void Start () {

        scoreManager = FindObjectOfType<ScoreManager>();
        coinPlayer = PlayerPrefs.GetInt("coinPlayer");
        bestDistancePlayer = PlayerPrefs.GetInt("bestDistancePlayer");
        gems = PlayerPrefs.GetInt("gems");
        if(activeCity1)
        {
            city1.SetActive(true);
        }
        else
        {
           city1.SetActive(false);
        }


        if (activeCity2)
        {
            city2.SetActive(true);
        }
        else
        {
            city2.SetActive(false);
        }

        playerposition.transform.position = position1.transform.position;

        // A time of zero or less marks an untimed mission: the timer text is blank and
        // startMission never sets timeActive.
        if(time<=0)
        {
            timeText.text =string.Empty;
        }
        else
        {
            timeText.text = time.ToString("F");
        }
        misionText.text = textMission;
        textTarget.text = Target;
        playerHUD = FindObjectOfType<PlayerHUD>();
        adManager = FindObjectOfType<AdManager>();
        // Only the ally slots that hold an object at scene start are watched; empty ones are unused.
        allies = System.Array.FindAll(new[] { ally, ally1, ally2, ally3, ally4, ally5, ally6 }, a => a);

    }

	void Update () {
        if (timeActive)
        {
            // The countdown runs only while time is positive. The expiry block below therefore
            // fires only on the frame where time crosses zero, and this branch is skipped after
            // that.
            if (time > 0)
            {
                time -= Time.deltaTime;
                timeText.text = time.ToString("F");
                // Below ten seconds, the warning sound starts if it is idle and is set to loop,
                // and the timer text turns red.
                if (time <= 10)
                {
                    if (!timeSound.isPlaying)
                        timeSound.Play();
                    timeSound.loop = true;
                    timeText.color = Color.red;
                    if (time <= 0)
                    {
                        gameOverText.text = "Time is finished !!";
                        damageManager.hp = 0;
                        timeSound.Stop();
                        adManager.showInterstitial();
                    }

                }
            }
        }

    // Destroyed and unassigned slots both test false, so the mission counts as cleared when all
    // seven slots are empty. A mission with no enemies assigned clears on the first frame.
    if (!enemy && !enemy1 && !enemy2 && !enemy3 && !enemy4 && !enemy5 && !enemy6)
        {
            // panelFinishMission acts as a run-once guard: while it stays true, later frames skip
            // this block.
            if (!playerHUD.panelFinishMission)
            {
                timeActive = false;
                playerHUD.panelFinishMission = true;
                // Each unlock key is only ever raised. For example, a saved level of 5 with
                // missionUnlock 3 stays 5, while a saved 2 becomes 3.
                if (  PlayerPrefs.GetInt("level") < missionUnlock)
                {
                    PlayerPrefs.SetInt("level", missionUnlock);
                }
                if (PlayerPrefs.GetInt("privateUnlock") < privateUnlock)
                {
                    PlayerPrefs.SetInt("privateUnlock", privateUnlock);
                }
                if (PlayerPrefs.GetInt("moneyUnlock") < moneyUnlock)
                {
                    PlayerPrefs.SetInt("moneyUnlock", moneyUnlock);
                }
                if (PlayerPrefs.GetInt("bankUnlock") < bankUnlock)
                {
                    PlayerPrefs.SetInt("bankUnlock", bankUnlock);
                }

                if (!executionbool)
                {
                    Exuction();
                }

                adManager.showInterstitial();
            }
        }

        // A destroyed watched ally fails the mission, once.
        if (!allyKilled && System.Array.Exists(allies, a => !a))
        {
            allyKilled = true;
            timeActive = false;
            gameOverText.text = "you kill false target !!";
            Debug.Log("hp0");
            damageManager.hp = 0;
            adManager.showInterstitial();
        }
    }





    /// <summary>
    /// Activates each filled enemy slot, each filled ally slot and the environment, and skips empty
    /// slots. The countdown is enabled only when time is above zero.
    /// </summary>
    public void startMission()
    {
        timeSound.Play();
        if (enemy)
            enemy.SetActive(true);
        if (enemy1)
            enemy1.SetActive(true);
        if (enemy2)
            enemy2.SetActive(true);
        if (enemy3)
            enemy3.SetActive(true);
        if (enemy4)
            enemy4.SetActive(true);
        if (enemy5)
            enemy5.SetActive(true);
        if (enemy6)
            enemy6.SetActive(true);
        if(envirenement)
            envirenement.SetActive(true);
        if (ally)
            ally.SetActive(true);
        if (ally1)
            ally1.SetActive(true);
        if (ally2)
            ally2.SetActive(true);
        if (ally3)
            ally3.SetActive(true);
        if (ally4)
            ally4.SetActive(true);
        if (ally5)
            ally5.SetActive(true);
        if (ally6)
            ally6.SetActive(true);
        if (time <= 0)
        {
        
        }
        else
        {
            timeActive = true;
            timeSound.Play();
        }
    }

    /// <summary>
    /// This loss path stops the timer, shows the loss text and sets hp to 0. It shows no
    /// interstitial and leaves allyKilled unchanged.
    /// </summary>
    public void YouLose()
    {
        timeActive = false;
        Debug.Log("lose");
        gameOverText.text = "you lose target !!";
        damageManager.hp = 0;
       
    }

	/// <summary>
	/// The best distance is saved, truncated to an int, only if it beats the value read at Start.
	/// Coins grow by the score plus the coin bonus: for example, 100 saved plus score 40 plus coin
	/// 25 writes 165.
	/// </summary>
	public void Exuction()
	{
		if (bestDistancePlayer < scoreManager.BestDistance) 
		{
			PlayerPrefs.SetInt("bestDistancePlayer", (int)scoreManager.BestDistance);
		}
		coinPlayer += scoreManager.Score + coin;
		gems += gem;
		PlayerPrefs.SetInt("coinPlayer", coinPlayer);
        PlayerPrefs.SetInt("gems", gems);
        executionbool = true;
    }


}
