/*
 * Sets up the start menu and sends its buttons to scenes. Awake sizes the background and loading
 * image to the screen's pixel size, and sizes the settings menu relative to an 800x600 layout.
 * cupReset clears the draw and per-match keys, sets the level back to 0 and reloads Start.
 */
using UnityEngine;

public class StartManager : MonoBehaviour
{
	public GameObject startImage;
	public GameObject settingMenu;
	public GameObject loadGame;
	// Use this for initialization
	void Awake()
	{
		Vector3 myScale = startImage.transform.localScale;
		myScale.x = Screen.currentResolution.width;
		myScale.y = Screen.currentResolution .height;
		startImage.transform.localScale = myScale;
		loadGame.transform.localScale = myScale;
		Vector3 myScaleMenu = settingMenu.transform.localScale;
		myScaleMenu.x = Screen.currentResolution .width/800f ;
		Debug.Log(myScaleMenu.x);
		myScaleMenu.y = Screen.currentResolution .height/600f;
		settingMenu.transform.localScale = myScaleMenu;
		// In scene index 1 the loading image starts hidden; startGame shows it just before loading
		// the match.
		if(Application.loadedLevel == 1)
     	   {
			loadGame.SetActive(false);
        	}	
	}
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void startGame()
	{
		settingMenu.SetActive(false);
		loadGame.SetActive(true);
		Application.LoadLevel("primo");
	}
	void startRules()
	{
		Application.LoadLevel ("Rules");
	}
	void uscita()
	{
		Application.Quit();
	}
	void startCup()
	{
		Application.LoadLevel("Cup");
		Debug.Log("ok per il livello");
	}
	void cupReset()
	{
		PlayerPrefs.DeleteKey("prefsSortP0");
		PlayerPrefs.DeleteKey("prefsSortP1");
		PlayerPrefs.DeleteKey("prefsSortP2");
		PlayerPrefs.DeleteKey("prefsSortP3");
		PlayerPrefs.DeleteKey("prefsSortPR0");
		PlayerPrefs.DeleteKey("prefsSortPR1");
		PlayerPrefs.DeleteKey("prefsSortPR2");
		PlayerPrefs.DeleteKey("prefsSortPR3");
		// Stores 0 rather than deleting the key, and sets the level to 0 explicitly.
		PlayerPrefs.SetInt ("giaSorteggiato", 0);
		PlayerPrefs.DeleteKey("prefsplayerScore");
		PlayerPrefs.DeleteKey("prefstiriFatti");
		PlayerPrefs.DeleteKey("prefscpuScore");	
		PlayerPrefs.SetInt("prefsLivello",0);
		// Once deleted, prefsCheckSorte reads as 0, so GameManager's Awake shows no opponent
		// discs.
		PlayerPrefs.DeleteKey("prefsCheckSorte");
		Application.LoadLevel("Start");
	}
}
