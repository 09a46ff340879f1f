/*
 * Draws one side of a four-team tournament board from values saved in PlayerPrefs. Start first
 * picks the cup or win board by level. It then places the four first-round teams in the saved draw
 * order and shows or hides teams and buttons by draw state and level. Next it derives the draw
 * outcome checkPart and fills the round-two and round-three labels from it. sorteggio makes a new
 * random draw and saves it so later Start calls rebuild the same board. secondoTurno and
 * terzoTurno also write prefsCheckSorte on levels 2 and 4.
 */
using UnityEngine;



public class sceltaTabellone : MonoBehaviour {
	
	/// <summary>
	/// Draw outcome 0, 1 or 2. It is set by sorteggio or rebuilt in Start from prefsSortP0, and
	/// read by the round methods.
	/// </summary>
	public static int checkPart;
	private Vector3 posPrima;
	private Vector3 posSeconda;
	private Vector3 posTerza;
	private Vector3 posQuarta;
	private Vector3 posSecPrima;
	private Vector3 posSecSeconda;
	private Vector3 posTerPrima;
	public GameObject playButt;
	public GameObject drawButt;
	/// <summary>
	/// Entries 0–3 are the first-round teams, 4 and 5 the round-two slots and 6 the round-three
	/// slot.
	/// </summary>
	public GameObject[] squadra = new GameObject[7];
	public GameObject tabeCup;
	public GameObject tabeWin;
	public UILabel risult;
	public UILabel pos5;
	public UILabel pos6;
	public UILabel pos7;
	
	/// <summary>
	/// sortP[i] is the team index placed in slot i.
	/// </summary>
	int[] sortP = new int[4];
	
	
	void Start () {
		
		// On level 6 this also hides both buttons; the level-6 branch below does the same.
		finalVinta();
		
		// PRIMA POSIZIONE
		posPrima  = new Vector3(-260f, 62f, 0);
		
		// SECONDA POSIZIONE
		posSeconda = new Vector3(-260f, 15f, 0);
		
		// TERZA POSIZIONE
		posTerza = new Vector3(-260f, -80f, 0);
		
		// QUARTA POSIZIONE
		posQuarta = new Vector3(-260f, -130f, 0);
		
		// SECONDA POSIZIONE SECONDO TURNO
		posSecPrima  = new Vector3(-140f, 37f, 0);
		
		// SECONDA POSIZIONE SECONDO TURNO
		posSecSeconda = new Vector3(-140f, -105f, 0);
		
		// TERZA POSIZIONE PRIMO TURNO
		posTerPrima = new Vector3(-15f, -12f, 0f);
		
		// POSIZIONAMENTO SQUADRA
		squadra[PlayerPrefs.GetInt("prefsSortP0")].transform.localPosition = posPrima;
		// With no saved keys every read gives 0, so all four placements move team 0, which ends in
		// the fourth slot.
		squadra[PlayerPrefs.GetInt("prefsSortP1")].transform.localPosition = posSeconda;
		squadra[PlayerPrefs.GetInt("prefsSortP2")].transform.localPosition = posTerza;
		squadra[PlayerPrefs.GetInt("prefsSortP3")].transform.localPosition = posQuarta;
		
		// VISUALIZZA PULSANTE
		if(PlayerPrefs.GetInt("giaSorteggiato") == 0 ){
			// This check comes before the level checks, so with no draw it wins even on level 6.
			squadra[0].SetActive(false);
			squadra[1].SetActive(false);
			squadra[2].SetActive(false);
			squadra[3].SetActive(false);
			playButt.SetActive(false);
			drawButt.SetActive(true);
		}else if(PlayerPrefs.GetInt("prefsLivello") == 6){
			squadra[0].SetActive(false);
			squadra[1].SetActive(false);
			squadra[2].SetActive(false);
			squadra[3].SetActive(false);
			playButt.SetActive(false);
			drawButt.SetActive(false);
		
		
		}else if(PlayerPrefs.GetInt("prefsLivello") == 1 || PlayerPrefs.GetInt("prefsLivello") == 3 || PlayerPrefs.GetInt("prefsLivello") == 5 ){
			// Odd levels 1, 3 and 5 show the teams but neither button.
			squadra[0].SetActive(true);
			squadra[1].SetActive(true);
			squadra[2].SetActive(true);
			squadra[3].SetActive(true);
			playButt.SetActive(false);
			drawButt.SetActive(false);
		
			
		}else if(PlayerPrefs.GetInt("giaSorteggiato") == 1  ){
			// Reached after a draw on any other level, for example 0, 2 or 4. Any other
			// giaSorteggiato value leaves the objects as the scene set them.
			squadra[0].SetActive(true);
			squadra[1].SetActive(true);
			squadra[2].SetActive(true);
			squadra[3].SetActive(true);
			playButt.SetActive(true);
			drawButt.SetActive(false);
		}
			
		// CHECK SQUADRA DAL SORTEGGIO SALVATO
		if(PlayerPrefs.GetInt("prefsSortP0") == 2){
			// This reverses sorteggio: team 2 leads only in outcome 1 and team 3 only in outcome
			// 2. Anything else, including no saved draw, counts as outcome 0.
			checkPart = 1;
		}else if(PlayerPrefs.GetInt("prefsSortP0") == 3){
			checkPart = 2;
		}else{
			checkPart = 0;
		}
		
		// SECONDO TURNO
		squadra[4].transform.localPosition = posSecPrima;
		squadra[5].transform.localPosition = posSecSeconda;
		// Round two is filled only after checkPart is set above, because its labels depend on it.
		secondoTurno();
		squadra[6].transform.localPosition = posTerPrima;
		terzoTurno();
		
 	}
	
	// Update is called once per frame
	void Update () {
		
	
		
	}
	
	// RISULTATO DEL SORTEGGIO
	void sorteggio(){
		// VISUALIZZA SQUADRE E PULSANTI
		playButt.SetActive(true);
		drawButt.SetActive(false);
		squadra[0].SetActive(true);
		squadra[1].SetActive(true);
		squadra[2].SetActive(true);
		squadra[3].SetActive(true);
		
		// Makes later Start calls show the teams and play button instead of the draw button.
		PlayerPrefs.SetInt("giaSorteggiato", 1);
		
		// VALORE DI RISULTATO
		int calcoloCasuale = Random.Range(0, 3);

		if(calcoloCasuale == 0){
			
			// ASSEGNA ID
			sortP[0] = 0;
			sortP[1] = 1;
			sortP[2] = 2;
			sortP[3] = 3;
			
			// ASSEGNA ID PLAYERPREFS
			PlayerPrefs.SetInt("prefsSortP0", sortP[0]);
			PlayerPrefs.SetInt("prefsSortP1", sortP[1]);
			PlayerPrefs.SetInt("prefsSortP2", sortP[2]);
			PlayerPrefs.SetInt("prefsSortP3", sortP[3]);
			
			// SUDDIVISIONE SQUADRE
			squadra[0].transform.localPosition = posPrima;
			squadra[1].transform.localPosition = posSeconda;
			squadra[2].transform.localPosition = posTerza;
			squadra[3].transform.localPosition = posQuarta;
			
			// CHECK SQUADRA
			checkPart = 0;
			// Stores the outcome 0–2; on levels 2 and 4 the round methods later overwrite it with
			// 3–6.
			PlayerPrefs.SetInt("prefsCheckSorte", 0);
		}else if(calcoloCasuale == 1){
			
			// ASSEGNA ID
			sortP[0] = 2;
			sortP[1] = 1;
			sortP[2] = 0;
			sortP[3] = 3;
			
			// ASSEGNA ID PLAYERPREFS
			PlayerPrefs.SetInt("prefsSortP0", sortP[0]);
			PlayerPrefs.SetInt("prefsSortP1", sortP[1]);
			PlayerPrefs.SetInt("prefsSortP2", sortP[2]);
			PlayerPrefs.SetInt("prefsSortP3", sortP[3]);
			
			// SUDDIVISIONE SQUADRE
			squadra[2].transform.localPosition = posPrima;
			squadra[1].transform.localPosition = posSeconda;
			squadra[0].transform.localPosition = posTerza;
			squadra[3].transform.localPosition = posQuarta;
			
			// CHECK SQUADRA
			checkPart = 1;
			PlayerPrefs.SetInt("prefsCheckSorte", 1);
		}else{
			// ASSEGNA ID
			sortP[0] = 3;
			sortP[1] = 1;
			sortP[2] = 0;
			sortP[3] = 2;
			
			// ASSEGNA ID PLAYERPREFS
			PlayerPrefs.SetInt("prefsSortP0", sortP[0]);
			PlayerPrefs.SetInt("prefsSortP1", sortP[1]);
			PlayerPrefs.SetInt("prefsSortP2", sortP[2]);
			PlayerPrefs.SetInt("prefsSortP3", sortP[3]);
			
			// SUDDIVISIONE SQUADRE
			squadra[3].transform.localPosition = posPrima;
			squadra[1].transform.localPosition = posSeconda;
			squadra[0].transform.localPosition = posTerza;
			squadra[2].transform.localPosition = posQuarta;
			
			// CHECK SQUADRA
			checkPart = 2;
			PlayerPrefs.SetInt("prefsCheckSorte", 2);
		}
	}
	
	// VA AL TURNO SUCCESSIVO...SECONDO
	void secondoTurno(){
		
		// Levels 1 and 3 pick both names by outcome. Levels 2 and 4 show a fixed name in green in
		// one label and store a code. Other levels blank both labels.
		if(PlayerPrefs.GetInt("prefsLivello") == 1 || PlayerPrefs.GetInt("prefsLivello") == 3) {
			if(checkPart == 0){
				pos6.text = "HAWK";
				pos5.text = "FARO";
			}else if(checkPart == 1){
				pos6.text = "BULK";
				pos5.text = "HAWK";
			}else{
				pos5.text = "FARO";
				pos6.text = "BULK";
			}
		}else if(PlayerPrefs.GetInt("prefsLivello") == 2 || PlayerPrefs.GetInt("prefsLivello") == 4) {
			if(checkPart == 0){
				// The green name goes in pos6 for outcomes 0 and 1 and in pos5 for outcome 2. The
				// stored code is 4 for outcomes 0 and 2, and 3 for outcome 1.
				pos6.color = Color.green;
				pos6.text = "LASIL";
				pos5.text = "FARO";
				PlayerPrefs.SetInt("prefsCheckSorte", 4);
			}else if(checkPart == 1){
				pos6.color = Color.green;
				pos6.text = "LASIL";
				pos5.text = "HAWK";
				PlayerPrefs.SetInt("prefsCheckSorte", 3);
			}else{
				pos5.color = Color.green;
				pos5.text = "LASIL";
				pos6.text = "BULK";
				PlayerPrefs.SetInt("prefsCheckSorte", 4);
			}
		}else {
			pos5.text = "  ";
			pos6.text = "  ";
		}		
	}
	
	// VA AL TURNO SUCCESSIVO...TERZO
	void terzoTurno(){
		
		// Only levels 3 and 4 fill the round-three label.
		if(PlayerPrefs.GetInt("prefsLivello") == 3) {
			if(checkPart == 0){
				pos7.text = "FARO";
			}else if(checkPart == 1){
				pos7.text = "HAWK";
			}else{
				pos7.text = "BULK";
			}
		}else if(PlayerPrefs.GetInt("prefsLivello") == 4) {
			if(checkPart == 0){
				pos7.color = Color.green;
				pos7.text = "LASIL";
				// Start calls this after secondoTurno, so on level 4 this code (5 for outcome 0,
				// otherwise 6) replaces the one stored there.
				PlayerPrefs.SetInt("prefsCheckSorte", 5);
			}else if(checkPart == 1){
				pos7.color = Color.green;
				pos7.text = "LASIL";
				PlayerPrefs.SetInt("prefsCheckSorte", 6);
			}else{
				pos7.color = Color.green;
				pos7.text = "LASIL";
				PlayerPrefs.SetInt("prefsCheckSorte", 6);
			}
		}else {
			pos7.text = "  ";
		}		
	}
	
	// VINTA
	void finalVinta(){
		// Level 6 swaps the cup board for the win board and hides both buttons; any other level
		// shows the cup board.
		if(PlayerPrefs.GetInt("prefsLivello") == 6){
			tabeCup.SetActive(false);
			tabeWin.SetActive(true);
			playButt.SetActive(false);
			drawButt.SetActive(false);
		}else{
			tabeCup.SetActive(true);
			tabeWin.SetActive(false);
		}
	}
}
