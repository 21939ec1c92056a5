/*
 * Fills the finish panel with the saved coins, best distance and gems from PlayerPrefs, plus this
 * run's score and best distance from ScoreManager. Exuction saves a larger best distance, adds the
 * score to the coins and loads scene sceaneNumber.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PanelFinishMission : MonoBehaviour {
    private ScoreManager scoreManager;
    public int sceaneNumber;
    public Text BestDistonseText;
    public Text MissionReward;
    public Text coinPlayerText;
	public Text bestDistancePlayerText;
	public Text gemsText;
    
    private int coinPlayer;
    private int bestDistancePlayer;
    private int gems;
	// Use this for initialization
	void Start () {
		coinPlayer = PlayerPrefs.GetInt ("coinPlayer");
		bestDistancePlayer = PlayerPrefs.GetInt ("bestDistancePlayer");
		gems = PlayerPrefs.GetInt ("gems");

        coinPlayerText.text = string.Empty + coinPlayer;
		bestDistancePlayerText.text = string.Empty + bestDistancePlayer;
		gemsText.text = string.Empty + gems;

		scoreManager = FindObjectOfType<ScoreManager> ();
		MissionReward.text = string.Empty + scoreManager.Score;
		BestDistonseText.text = string.Empty + (int)scoreManager.BestDistance;
	}
	public void Exuction()
	{
		if (bestDistancePlayer < scoreManager.BestDistance) 
		{
			PlayerPrefs.SetInt("bestDistancePlayer", (int)scoreManager.BestDistance);
		}
        // Only the score is added here, with no coin bonus or gems. The base is the coin total
        // read in Start.
        coinPlayer += scoreManager.Score;
		PlayerPrefs.SetInt("coinPlayer", coinPlayer);
        SceneManager.LoadScene(sceaneNumber);
    }
}
