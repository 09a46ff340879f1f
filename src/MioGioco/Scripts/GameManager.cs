/*
 * Runs one match of a three-disc shooting game. Awake and Start set up cameras, materials,
 * opponent discs and counters from PlayerPrefs. tiro and rotateDisc shoot and aim whichever disc
 * has its camera active, and cambioD swaps between the discs that were not shot. Update drives the
 * static myTimer, which also works as a state value: 25 means waiting for a shot, other positive
 * values are a flight countdown, and a negative value passes the turn or gives the opponent a
 * goal. The static shot flags, PassaMezzo.check and myTimer are shared with Goal, which ends a
 * shot by setting myTimer back to 25.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Angle slider range in degrees: sliderValue 0..1 maps linearly onto -90..+90.
	/// </summary>
	private float angXMin = -90; 
	private float angXMax = +90;
	/// <summary>
	/// Impulse range for a shot: sliderValue 0..1 maps onto 0.75..2.1, and the same value sets the
	/// flight countdown in tiro.
	/// </summary>
	private float forZMin = +0.75f; 
	private float forZMax = +2.1f;
	public GameObject bottStart;
	public UISlider sliderPosAngle;
	private Rigidbody myRgb;
	public UISlider sliderPosZForce;
	private Vector3 myVect;
	public GameObject sliderPosAngleGo;
	public GameObject sliderPosZForceGo;
	public GameObject bottonTiro;
	public GameObject bottonSwitch;
	public GameObject bottonEnd;
	public GameObject bottonNewTurno;
	public GameObject goalSubito;
	private Rigidbody rbDisc;
	public Material mateOn;
	public Material mateOff;
	private Rigidbody rbDisc1;
	private Rigidbody rbDisc2;
	public GameObject Disc;
	public GameObject Disc1;
	public GameObject Disc2;
	public GameObject controlloPass;
	private Transform myTransformCil;
	private Transform myTransformCil1;
	private Transform myTransformCil2;
	public UILabel numeroTiri;
	private int numTiri;
	public GameObject mainCam;
	public GameObject cam1;
	public GameObject cam2;
	/// <summary>
	/// Set true only for the disc shot last. Goal reads these flags to decide whose goal counts,
	/// and cambioD reads them to pick which two discs stay selectable.
	/// </summary>
	public static bool controlloreTiro = false; 
	public static bool controlloreTiro1 = false;
	public static bool controlloreTiro2 = false;
	public GameObject musicStandard;
	public GameObject musicGoal;
	public GameObject musicFatto;
	/// <summary>
	/// Shared timer state: 25 is idle, other positive values count down, and negative values lead
	/// to a hand-off or an opponent goal. It is static so Goal can reset it.
	/// </summary>
	public static float myTimer;
	public UILabel countTextOspiti;
 	private int scoreOspiti ;
	public GameObject panelHelp;
	public GameObject[] dischiOspiti = new GameObject[7];

	void Awake()
	{
		// Only mainCam starts active, with Disc showing mateOn; tiro, rotateDisc and cambioD tell
		// the selected disc by which camera is active.
		mainCam.SetActive (true);
		cam1.SetActive (false);
		cam2.SetActive (false);
		panelHelp.SetActive (true);
		myTransformCil = Disc.transform;
		myTransformCil1 = Disc1.transform;
		myTransformCil2 = Disc2.transform;
		// Static fields keep their values across scene loads, so clearing them here starts every
		// load with no disc marked as shot.
		controlloreTiro = false;
		controlloreTiro1 = false;
		controlloreTiro2 = false;
		Disc.renderer.material = mateOn;
		Disc1.renderer.material = mateOff;
		Disc2.renderer.material = mateOff;
		// timerTiro waits on 25 as its idle value, so it must be in place before the first Update.
		myTimer= 25f;
		Vector3 sHelp = panelHelp.transform.localScale;
		// Scales the help panel against an 800x480 layout, e.g. a 1600x960 screen gives a scale of
		// 2 on both axes.
		sHelp.x = Screen.currentResolution.width/800f;
		sHelp.y = Screen.currentResolution .height/480f;
		panelHelp.transform.localScale = sHelp;
		// Shows opponent discs by prefsCheckSorte: 0 shows none, 1 shows index 0 only, 2 shows
		// indices 1 and 2, and 3 to 6 show indices 0 up to value-1. At level 4, values 5 and 6
		// show all seven. A missing key reads as 0, and any other value leaves the scene's own
		// settings.
		if(PlayerPrefs.GetInt("prefsCheckSorte")== 0)
		{
			dischiOspiti[0].SetActive(false);
			dischiOspiti[1].SetActive(false);
			dischiOspiti[2].SetActive(false);
			dischiOspiti[3].SetActive(false);
			dischiOspiti[4].SetActive(false);
			dischiOspiti[5].SetActive(false);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 1){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(false);
			dischiOspiti[2].SetActive(false);
			dischiOspiti[3].SetActive(false);
			dischiOspiti[4].SetActive(false);
			dischiOspiti[5].SetActive(false);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 2){
			dischiOspiti[0].SetActive(false);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(false);
			dischiOspiti[4].SetActive(false);
			dischiOspiti[5].SetActive(false);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 3){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(false);
			dischiOspiti[4].SetActive(false);
			dischiOspiti[5].SetActive(false);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 4){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(true);
			dischiOspiti[4].SetActive(false);
			dischiOspiti[5].SetActive(false);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 5 && PlayerPrefs.GetInt("prefsLivello")!= 4){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(true);
			dischiOspiti[4].SetActive(true);
			dischiOspiti[5].SetActive(false);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 6 && PlayerPrefs.GetInt("prefsLivello")!= 4){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(true);
			dischiOspiti[4].SetActive(true);
			dischiOspiti[5].SetActive(true);
			dischiOspiti[6].SetActive(false);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 5 && PlayerPrefs.GetInt("prefsLivello")== 4){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(true);
			dischiOspiti[4].SetActive(true);
			dischiOspiti[5].SetActive(true);
			dischiOspiti[6].SetActive(true);
		}else if(PlayerPrefs.GetInt("prefsCheckSorte")== 6 && PlayerPrefs.GetInt("prefsLivello")== 4){
			dischiOspiti[0].SetActive(true);
			dischiOspiti[1].SetActive(true);
			dischiOspiti[2].SetActive(true);
			dischiOspiti[3].SetActive(true);
			dischiOspiti[4].SetActive(true);
			dischiOspiti[5].SetActive(true);
			dischiOspiti[6].SetActive(true);
		}

	}
	// Use this for initialization
	void Start ()
	{
		// Only the start button shows until startGame runs. The shot count and opponent score are
		// read back from PlayerPrefs, so they carry over reloads of this scene until end, newTurn
		// or a reset deletes the keys.
		VisualizStart (true);
		VisualizEnd (false);
		VisualizNewTurno (false);
		VisualizGoalsubito (false);
		VisualizSliderPosAngle (false);
		VisualizbottonTiro (false);
		VisualizbottonSwitch (false);
		VisualizSlideForceZ (false);
		numTiri = PlayerPrefs.GetInt ("prefstiriFatti");
		numeroTiri.text = numTiri.ToString ();
		scoreOspiti = PlayerPrefs.GetInt ("prefscpuScore");
		countTextOspiti.text = scoreOspiti.ToString ();
		Debug.Log ("check" + PlayerPrefs.GetInt ("prefsCheckPart"));
		Debug.Log ("Sorte" + PlayerPrefs.GetInt("prefsCheckSorte"));
		Debug.Log ("level" + PlayerPrefs.GetInt ("prefsLivello"));
	}

	void Update ()
	{
		// Runs the countdown or turn switch first, then calls controlDisco for the current flight.
		timerTiro ();
		calcoloIterattivoPass();
	}
	void VisualizStart(bool inGioco)
	{
		bottStart.SetActive (inGioco);
	}
	void VisualizGoalsubito(bool inGioco)
	{
		goalSubito.SetActive (inGioco);
	}
	void VisualizEnd(bool inGioco)
	{
		bottonEnd.SetActive (inGioco);
	}
	void VisualizNewTurno(bool inGioco)
	{
		bottonNewTurno.SetActive (inGioco);
	}
	void VisualizSliderPosAngle(bool inForce)
	{
		sliderPosAngleGo.SetActive (inForce);
	}
	void VisualizSlideForceZ(bool inForce)
	{
		sliderPosZForceGo.SetActive (inForce);
	}
	void VisualizbottonTiro (bool inBott)
	{
		bottonTiro.SetActive (inBott);
	}
	void VisualizbottonSwitch (bool inBott)
	{
		bottonSwitch.SetActive (inBott);
	}
	void startGame()
	{
		// Swaps the start button for the aiming controls, hides the help panel and starts the
		// standard music track.
		VisualizStart (false);
		VisualizSliderPosAngle(true);
		VisualizbottonTiro (true);
		VisualizbottonSwitch (true);
		VisualizSlideForceZ(true);
		musicStandard.SetActive (true);
		musicGoal.SetActive (false);
		musicFatto.SetActive (false);
		panelHelp.SetActive(false);
	}
	float CalcolaZSliderForce()
	{
		// Linear map, e.g. sliderValue 0.5 gives 1.35*0.5+0.75 = 1.425, and 1 gives 2.1.
		return (forZMax - forZMin) * sliderPosZForce.sliderValue + forZMin;
		
	}
	float CalcolaXSliderAngle()
	{
		// sliderValue 0 gives -90, 0.5 gives 0 and 1 gives +90.
		return (angXMax - angXMin) * sliderPosAngle.sliderValue + angXMin;
		
	}
	void tiro()
	{
		// Shoots the disc whose camera is active, unless that disc's own flag marks it as the last
		// shot; in that case only the log runs. The impulse acts along the disc's local X axis, so
		// its direction comes from the Y rotation set by rotateDisc.
		if (mainCam.activeSelf == true && controlloreTiro == false) {
			rbDisc = Disc.rigidbody;
			myVect = new Vector3 (CalcolaZSliderForce (), 0, 0);
			rbDisc.AddRelativeForce (myVect, ForceMode.Impulse);
			// Marks only this disc as shot, so Goal and timerTiro credit goals and hand-offs to
			// it.
			controlloreTiro = true;
			controlloreTiro1 = false;	
			controlloreTiro2 = false;
			// A check of 3 matches none of the hand-off cases in timerTiro, so passing the turn
			// needs check to hold 0, 1 or 2 when the timer runs out.
			PassaMezzo.check = 3;
			// The flight countdown grows with force: 2.1*1.425 ≈ 2.99 s at mid slider and 4.41 s
			// at full force.
			myTimer = 2.1f * CalcolaZSliderForce ();
			// Reads the stored count, adds one and saves it at once, so the count survives scene
			// reloads.
			numTiri = PlayerPrefs.GetInt ("prefstiriFatti");
			numTiri = numTiri + 1;
			PlayerPrefs.SetInt("prefstiriFatti",numTiri);
			numeroTiri.text= numTiri.ToString ();
		
		}else if (cam1.activeSelf== true && controlloreTiro1 == false)
		{
			
			rbDisc1 = Disc1.rigidbody;
			myVect = new Vector3 (CalcolaZSliderForce (), 0, 0);
			rbDisc1.AddRelativeForce (myVect, ForceMode.Impulse);
			controlloreTiro = false;
			controlloreTiro1 = true;	
			controlloreTiro2 = false;
			PassaMezzo.check = 3;
			myTimer = 2.1f * CalcolaZSliderForce ();
			numTiri = PlayerPrefs.GetInt ("prefstiriFatti");
			numTiri = numTiri + 1;
			PlayerPrefs.SetInt("prefstiriFatti",numTiri);
			numeroTiri.text= numTiri.ToString ();
		}else if (cam2.activeSelf== true && controlloreTiro2 == false)
		{
			
			rbDisc2 = Disc2.rigidbody;
			myVect = new Vector3 (CalcolaZSliderForce (), 0, 0);
			rbDisc2.AddRelativeForce (myVect, ForceMode.Impulse);
			controlloreTiro = false;
			controlloreTiro1 = false;	
			controlloreTiro2 = true;
			PassaMezzo.check = 3;
			myTimer = 2.1f * CalcolaZSliderForce ();
			numTiri = PlayerPrefs.GetInt ("prefstiriFatti");
			numTiri = numTiri + 1;
			PlayerPrefs.SetInt("prefstiriFatti",numTiri);
			numeroTiri.text= numTiri.ToString ();
		}else 
		{
			Debug.Log("gia tirato");
		}
		
	}
	void timerTiro()
	{
		// The aiming controls stay hidden while counting down. The value 25 is excluded so the
		// idle state does not tick.
		if(myTimer > 0 &&  myTimer != 25) 
		{	
			VisualizSliderPosAngle(false);
			VisualizbottonTiro (false);
			VisualizSlideForceZ(false);
			VisualizbottonSwitch (false);
			myTimer= myTimer - Time.deltaTime;
		}
		 else if (myTimer < 0 && controlloreTiro1 == false &&  controlloreTiro2 == false && PassaMezzo.check == 0)
		{
			VisualizSliderPosAngle(true);
			VisualizbottonTiro (true);
			VisualizSlideForceZ(true);
			VisualizbottonSwitch (true);
			mainCam.SetActive( false);
			cam1.SetActive( true);
			cam2.SetActive( false);
			Disc.renderer.material = mateOff;
			Disc1.renderer.material = mateOn;
			Disc2.renderer.material = mateOff;
			// Every controlDisco call in this class gets controlloPass and the two discs that are
			// not selected.
			ControlloTiro.controlDisco(controlloPass, Disc,Disc2 );
			sliderPosAngle.sliderValue =0.5f;
			sliderPosZForce.sliderValue =1f;
			myTimer = 25;

		}else if(myTimer < 0 && controlloreTiro == false &&  controlloreTiro2 == false && PassaMezzo.check == 1)
		{
			VisualizSliderPosAngle(true);
			VisualizbottonTiro (true);
			VisualizSlideForceZ(true);
			VisualizbottonSwitch (true);
			mainCam.SetActive( false);
			cam1.SetActive(false);
			cam2.SetActive( true);
			Disc.renderer.material = mateOff;
			Disc1.renderer.material = mateOff;
			Disc2.renderer.material = mateOn;
			ControlloTiro.controlDisco(controlloPass, Disc,Disc1);
			sliderPosAngle.sliderValue =0.5f;
			sliderPosZForce.sliderValue =1f;
			myTimer = 25;
		}else if(myTimer < 0 && controlloreTiro == false &&  controlloreTiro1 == false && PassaMezzo.check == 2)
		{
			VisualizSliderPosAngle(true);
			VisualizbottonTiro (true);
			VisualizSlideForceZ(true);
			VisualizbottonSwitch (true);
			mainCam.SetActive( true);
			cam1.SetActive(false);
			cam2.SetActive( false);
			Disc.renderer.material = mateOn;
			Disc1.renderer.material = mateOff;
			Disc2.renderer.material = mateOff;
			ControlloTiro.controlDisco(controlloPass, Disc1,Disc2);
			sliderPosAngle.sliderValue =0.5f;
			sliderPosZForce.sliderValue =1f;
			myTimer = 25;
		}else if ( myTimer == 0)
		{
			
			Debug.Log("stop");
		}else if ( myTimer < 0 && PassaMezzo.check != 0) 
		{
			ospitiGoal ();
			
		}else if ( myTimer < 0  && PassaMezzo.check != 1) 
		{
			ospitiGoal ();
			
		}else if ( myTimer < 0  && PassaMezzo.check != 2) 
		{
			ospitiGoal ();
			
		}else if(myTimer  == 25)
		
		{
			numMaxTiri();
		}
	}
	void rotateDisc()
	{
		// Sets the selected disc's local Y rotation to the slider angle minus 90, e.g. 0.5 gives
		// -90 and 1 gives 0. The other Euler components are kept. If neither mainCam nor cam1 is
		// active, Disc2 is rotated.
		float Xangle;
		if (mainCam.activeSelf == true) {
						Vector3 displayRot = myTransformCil.localEulerAngles;
						Xangle = CalcolaXSliderAngle () - 90;
						displayRot.y = Xangle;
						myTransformCil.localEulerAngles = displayRot;
				}
				else if (cam1.activeSelf == true) {
						Vector3 displayRot1 = myTransformCil1.localEulerAngles;
						Xangle = CalcolaXSliderAngle () - 90;
						displayRot1.y = Xangle;
						myTransformCil1.localEulerAngles = displayRot1;
				}else
		{
						Vector3 displayRot2= myTransformCil2.localEulerAngles;
						Xangle = CalcolaXSliderAngle () - 90;
						displayRot2.y = Xangle;
						myTransformCil2.localEulerAngles = displayRot2;
				}
	}
	void cambioD()
	{
		// Swaps camera and mateOn between the two discs that were not shot last. If no flag is
		// set, or the shot disc's own camera is active, nothing changes.
		if(controlloreTiro == true && cam1.activeSelf == true)
		{
			mainCam.SetActive( false);
			cam1.SetActive( false);
			cam2.SetActive( true);
			Disc.renderer.material = mateOff;
			Disc1.renderer.material = mateOff;
			Disc2.renderer.material = mateOn;
			ControlloTiro.controlDisco(controlloPass, Disc,Disc1 );
		}else if (controlloreTiro == true && cam2.activeSelf == true) {
			mainCam.SetActive( false);
			cam1.SetActive( true);
			cam2.SetActive( false);
			Disc.renderer.material = mateOff;
			Disc1.renderer.material = mateOn;
			Disc2.renderer.material = mateOff;
			ControlloTiro.controlDisco(controlloPass, Disc,Disc2 );
		}else if (controlloreTiro1 == true && cam2.activeSelf == true) {
			mainCam.SetActive( true);
			cam1.SetActive( false);
			cam2.SetActive( false);
			Disc.renderer.material = mateOn;
			Disc1.renderer.material = mateOff;
			Disc2.renderer.material = mateOff;
			ControlloTiro.controlDisco(controlloPass, Disc1,Disc2 );
		}else if (controlloreTiro1 == true && mainCam.activeSelf == true) {
			mainCam.SetActive( false);
			cam1.SetActive( false);
			cam2.SetActive( true);
			Disc.renderer.material = mateOff;
			Disc1.renderer.material = mateOff;
			Disc2.renderer.material = mateOn;
			ControlloTiro.controlDisco(controlloPass, Disc,Disc1 );
		}else if (controlloreTiro2 == true && mainCam.activeSelf == true) {
			mainCam.SetActive( false);
			cam1.SetActive( true);
			cam2.SetActive( false);
			Disc.renderer.material = mateOff;
			Disc1.renderer.material = mateOn;
			Disc2.renderer.material = mateOff;
			ControlloTiro.controlDisco(controlloPass, Disc,Disc2 );
		}else if (controlloreTiro2 == true && cam1.activeSelf == true) {
			mainCam.SetActive( true);
			cam1.SetActive( false);
			cam2.SetActive( false);
			Disc.renderer.material = mateOn;
			Disc1.renderer.material = mateOff;
			Disc2.renderer.material = mateOff;
			ControlloTiro.controlDisco(controlloPass, Disc1,Disc2 );
		}

	}
	void ospitiGoal()
	{

		// Random.Range(0,7) returns 0 to 6, so values 0 to 3 give the opponent a goal with
		// probability 4/7. Otherwise the scene reloads at idle.
		int randomN =Random.Range(0,7);
		Debug.Log(randomN);
		if(randomN <= 3)
		{
			scoreOspiti = scoreOspiti + 1;
			musicStandard.SetActive (false);
			musicGoal.SetActive (true);
			musicFatto.SetActive (false);
			VisualizGoalsubito (true);
			PlayerPrefs.SetInt("prefscpuScore",scoreOspiti);
			countTextOspiti.text = scoreOspiti.ToString ();
			// 26 is positive and not 25, so timerTiro restarts the countdown and keeps the
			// controls hidden while the goal panel shows.
			myTimer = 26;
		}else 
		{
			myTimer = 25;
			Application.LoadLevel ("primo");
		}
	}
	void prosegui()
	{
		// Closes the conceded-goal panel and reloads the match. Score and shot count remain in
		// PlayerPrefs.
		VisualizGoalsubito (false);
		Application.LoadLevel ("primo");

	}
	void numMaxTiri()
	{
		// At 25 or more shots the aiming controls give way to one button. It is end when
		// StatsPrefs.cpuScore is at least playerScore, so ties go to end; otherwise it is newTurn.
		if(numTiri >= 25)
		{
			VisualizStart(false);
			VisualizSliderPosAngle(false);
			VisualizbottonTiro (false);
			VisualizbottonSwitch (false);
			VisualizSlideForceZ(false);
			if(StatsPrefs.cpuScore >= StatsPrefs.playerScore)
			{
				VisualizEnd(true);
			}else
			{
				VisualizNewTurno(true);
			}
		}
	}
	void end()
	{
		// Moves level 0, 2 or 4 to the next odd value (1, 3 or 5); other levels stay the same. It
		// then deletes the three per-match keys so the next match starts from zero, and opens Cup.
		if(PlayerPrefs.GetInt("prefsLivello") == 0)
		{
			PlayerPrefs.SetInt("prefsLivello",1);
		}else if(PlayerPrefs.GetInt("prefsLivello") == 2)
		{
			PlayerPrefs.SetInt("prefsLivello",3);
		}else if (PlayerPrefs.GetInt("prefsLivello") == 4)
		{
			PlayerPrefs.SetInt("prefsLivello",5);
		}
		PlayerPrefs.DeleteKey("prefsplayerScore");
		PlayerPrefs.DeleteKey("prefstiriFatti");
		PlayerPrefs.DeleteKey("prefscpuScore");
		Application.LoadLevel("Cup");
	}
	void newTurn()
	{
		// Like end, but moves level 0, 2 or 4 to the next even value (2, 4 or 6). Level 4 is what
		// makes Awake show all seven opponent discs for draw values 5 and 6.
		if(PlayerPrefs.GetInt("prefsLivello") == 0)
		{
			PlayerPrefs.SetInt("prefsLivello",2);
		}else if(PlayerPrefs.GetInt("prefsLivello") == 2)
		{
			PlayerPrefs.SetInt("prefsLivello",4);
		}else if (PlayerPrefs.GetInt("prefsLivello") == 4)
		{
			PlayerPrefs.SetInt("prefsLivello",6);
		}
		PlayerPrefs.DeleteKey("prefsplayerScore");
		PlayerPrefs.DeleteKey("prefstiriFatti");
		PlayerPrefs.DeleteKey("prefscpuScore");
		Application.LoadLevel("Cup");
	}
	void calcoloIterattivoPass()
	{
		// During any countdown, including the 26 set by ospitiGoal, calls controlDisco every frame
		// with the two unselected discs.
		if(myTimer > 0 &&  myTimer != 25 && mainCam.activeSelf == true) 
		{	
			ControlloTiro.controlDisco(controlloPass, Disc1,Disc2 );
		} 
		if ( myTimer > 0 &&  myTimer != 25 && cam1.activeSelf == true) 
		{
			ControlloTiro.controlDisco(controlloPass, Disc,Disc2 );
		}
		if ( myTimer > 0 &&  myTimer != 25 && cam2.activeSelf == true) 
		{
			ControlloTiro.controlDisco(controlloPass, Disc,Disc1 );
		}
	}
}
