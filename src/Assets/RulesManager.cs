using UnityEngine;

public class RulesManager : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Scene names must match scenes added to the build, or loading fails.
	/// </summary>
	void startGame(){
	Application.LoadLevel("primo");
	}
	
	void nextRule(){
		Application.LoadLevel("Rules2");
	}
	
	void backRule(){
		Application.LoadLevel("Rules");
	}
	
	void startMenu(){
		Application.LoadLevel("Start");
	}
}
