using UnityEngine;

public class StatsPrefs : MonoBehaviour {

	public static int playerScore;
	public static int cpuScore;
	public int tiriFatti;
	public int playerHighscore;
	
	// Use this for initialization
	void Start () {
		// A key that was never saved reads as 0, so a first run starts from zero.
		cpuScore = PlayerPrefs.GetInt("prefscpuScore");
		tiriFatti = PlayerPrefs.GetInt("prefstiriFatti");
		playerScore = PlayerPrefs.GetInt("prefsplayerScore");
		playerHighscore = PlayerPrefs.GetInt("prefsHighscore");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
