/*
 * Decides whether a disc entering this trigger scores for the player. The disc must be the one
 * whose two partner discs have their GameManager shot flags false, and PassaMezzo.check must hold
 * that disc's index. A goal stops the disc, raises and saves the score, and shows the goal and
 * restart buttons. Any other entry stops all three discs and shows only restart. Both paths set
 * GameManager.myTimer to 25, which stops the countdown and returns GameManager to idle.
 */
using UnityEngine;

public class Goal : MonoBehaviour {
	public GameObject gODisco0;
	public GameObject gODisco1;
	public GameObject gODisco2;
	public GameObject bottRestart;
	public GameObject bottGoal;
	private int score ;
	public GameObject musicFattoG;
	public UILabel countText;

	// Use this for initialization
	void Start ()
	{
		VisualizReStart (false);
		VisualizGoal (false);
		// The score is read back from prefsplayerScore, so it adds up over reloads until a reset
		// or end deletes the key.
		score = PlayerPrefs.GetInt ("prefsplayerScore");
		countText.text = score.ToString ();

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void VisualizReStart(bool inGioco)
	{
		bottRestart.SetActive (inGioco);
	}
	void VisualizGoal (bool inGioco)
	{
		bottGoal.SetActive (inGioco);
	}
	void OnTriggerEnter(Collider goal)
	{
		if ((goal ==  gODisco0.collider) && GameManager.controlloreTiro1 == false &&  GameManager.controlloreTiro2 == false && PassaMezzo.check == 0) {
				Debug.Log ("Marco GOOOOAAAL");
				gODisco0.rigidbody.velocity = new Vector3 (0, 0, 0);
				score = score + 1;
				aggScore ();
			musicFattoG.SetActive (true);
				VisualizGoal (true);
				VisualizReStart (true);
				GameManager.myTimer = 25;
		
		} else if ((goal ==  gODisco1.collider) && GameManager.controlloreTiro == false &&  GameManager.controlloreTiro2 == false && PassaMezzo.check == 1) {
						Debug.Log ("Giulia GOOOOAAAL");
						gODisco1.rigidbody.velocity = new Vector3 (0, 0, 0);
						score = score + 1;
						aggScore ();
			musicFattoG.SetActive (true);
						VisualizGoal (true);
						VisualizReStart (true);
						GameManager.myTimer = 25;
				} else if ((goal ==  gODisco2.collider) && GameManager.controlloreTiro == false &&  GameManager.controlloreTiro1 == false && PassaMezzo.check == 2) {
						Debug.Log ("Sara Gooooaaall");
						gODisco2.rigidbody.velocity = new Vector3 (0, 0, 0);
						score = score + 1;
						aggScore ();
			musicFattoG.SetActive (true);
						VisualizGoal (true);
						VisualizReStart (true);
						GameManager.myTimer = 25;
				}else 
		{
			gODisco0.rigidbody.velocity = new Vector3 (0, 0, 0);
			gODisco1.rigidbody.velocity = new Vector3 (0, 0, 0);
			gODisco2.rigidbody.velocity = new Vector3 (0, 0, 0);
			VisualizReStart (true);
			GameManager.myTimer = 25;
		}
	}
	void aggScore()
	{
		PlayerPrefs.SetInt("prefsplayerScore",score);
		countText.text = score.ToString ();
	}
	void reStart ()
	{
		Application.LoadLevel("primo");
	}
	void reset()
	{

			// Clears the per-match keys before returning to the Start scene.
			PlayerPrefs.DeleteKey("prefsplayerScore");
			PlayerPrefs.DeleteKey("prefstiriFatti");
			PlayerPrefs.DeleteKey("prefscpuScore");
			Application.LoadLevel("Start");
		
	}
	
}
