/*
 * Draws the other side of the tournament board with the same flow, placed at positive x. It keeps
 * its own draw under the prefsSortPR keys and its own checkPart. It reads the shared
 * giaSorteggiato and prefsLivello, but controls no buttons, never writes giaSorteggiato or
 * prefsCheckSorte, and colours no labels.
 */
using UnityEngine;



public class sceltaTabelloneR : MonoBehaviour {
	
	/// <summary>
	/// Each class has its own static, so this outcome is separate from sceltaTabellone.checkPart.
	/// </summary>
	public static int checkPart;
	private Vector3 posPrima;
	private Vector3 posSeconda;
	private Vector3 posTerza;
	private Vector3 posQuarta;
	private Vector3 posSecPrima;
	private Vector3 posSecSeconda;
	private Vector3 posTerPrima;
	/// <summary>
	/// Same layout as the other board: 0–3 first round, 4–5 round two, 6 round three.
	/// </summary>
	public GameObject[] squadra = new GameObject[7];
	public UILabel pos5;
	public UILabel pos6;
	public UILabel pos7;
	
	int[] sortP = new int[4];
	
	
	void Start () {
		
					
		// PRIMA POSIZIONE
		posPrima  = new Vector3(240f, 62f, 0);
		
		// SECONDA POSIZIONE
		posSeconda = new Vector3(240f, 15f, 0);
		
		// TERZA POSIZIONE
		posTerza = new Vector3(240f, -80f, 0);
		
		// QUARTA POSIZIONE
		posQuarta = new Vector3(240f, -130f, 0);
		
		// SECONDA POSIZIONE SECONDO TURNO
		posSecPrima  = new Vector3(110f, 37f, 0);
		
		// SECONDA POSIZIONE SECONDO TURNO
		posSecSeconda = new Vector3(110f, -105f, 0);
		
		// TERZA POSIZIONE PRIMO TURNO
		posTerPrima = new Vector3(-15f, -54f, 0f);
		
		// POSIZIONAMENTO SQUADRA
		squadra[PlayerPrefs.GetInt("prefsSortPR0")].transform.localPosition = posPrima;
		// With no saved keys every read gives 0, so team 0 ends in the fourth slot.
		squadra[PlayerPrefs.GetInt("prefsSortPR1")].transform.localPosition = posSeconda;
		squadra[PlayerPrefs.GetInt("prefsSortPR2")].transform.localPosition = posTerza;
		squadra[PlayerPrefs.GetInt("prefsSortPR3")].transform.localPosition = posQuarta;
		
		// VISUALIZZA PULSANTE
		if(PlayerPrefs.GetInt("giaSorteggiato") == 0 || PlayerPrefs.GetInt("prefsLivello") == 6){
			// Here no draw and level 6 share one branch, and the odd levels get no separate case.
			squadra[0].SetActive(false);
			squadra[1].SetActive(false);
			squadra[2].SetActive(false);
			squadra[3].SetActive(false);
		}else if(PlayerPrefs.GetInt("giaSorteggiato") == 1){
			// Any giaSorteggiato value other than 0 or 1 leaves the teams as the scene set them.
			squadra[0].SetActive(true);
			squadra[1].SetActive(true);
			squadra[2].SetActive(true);
			squadra[3].SetActive(true);
			
		}
			
		// CHECK SQUADRA DAL SORTEGGIO SALVATO
		if(PlayerPrefs.GetInt("prefsSortPR0") == 2){
			// Team 2 first means outcome 1, team 3 first means outcome 2, and anything else means
			// outcome 0.
			checkPart = 1;
		}else if(PlayerPrefs.GetInt("prefsSortPR0") == 3){
			checkPart = 2;
		}else{
			checkPart = 0;
		}
		
		// SECONDO TURNO
		squadra[4].transform.localPosition = posSecPrima;
		squadra[5].transform.localPosition = posSecSeconda;
		// Round two is filled after checkPart is rebuilt above, because its labels depend on it.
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
		squadra[0].SetActive(true);
		squadra[1].SetActive(true);
		squadra[2].SetActive(true);
		squadra[3].SetActive(true);
		
		
		// VALORE DI RISULTATO
		int calcoloCasuale = Random.Range(0, 3);
		if(calcoloCasuale == 0){
			
			// ASSEGNA ID
			sortP[0] = 0;
			sortP[1] = 1;
			sortP[2] = 2;
			sortP[3] = 3;
			
			// ASSEGNA ID PLAYERPREFS
			PlayerPrefs.SetInt("prefsSortPR0", sortP[0]);
			PlayerPrefs.SetInt("prefsSortPR1", sortP[1]);
			PlayerPrefs.SetInt("prefsSortPR2", sortP[2]);
			PlayerPrefs.SetInt("prefsSortPR3", sortP[3]);
			
			// SUDDIVISIONE SQUADRE
			squadra[0].transform.localPosition = posPrima;
			squadra[1].transform.localPosition = posSeconda;
			squadra[2].transform.localPosition = posTerza;
			squadra[3].transform.localPosition = posQuarta;
			
			// CHECK SQUADRA
			checkPart = 0;
		}else if(calcoloCasuale == 1){
			
			// ASSEGNA ID
			sortP[0] = 2;
			sortP[1] = 1;
			sortP[2] = 0;
			sortP[3] = 3;
			
			// ASSEGNA ID PLAYERPREFS
			PlayerPrefs.SetInt("prefsSortPR0", sortP[0]);
			PlayerPrefs.SetInt("prefsSortPR1", sortP[1]);
			PlayerPrefs.SetInt("prefsSortPR2", sortP[2]);
			PlayerPrefs.SetInt("prefsSortPR3", sortP[3]);
			
			// SUDDIVISIONE SQUADRE
			squadra[2].transform.localPosition = posPrima;
			squadra[1].transform.localPosition = posSeconda;
			squadra[0].transform.localPosition = posTerza;
			squadra[3].transform.localPosition = posQuarta;
			
			// CHECK SQUADRA
			checkPart = 1;
		}else{
			// ASSEGNA ID
			sortP[0] = 3;
			sortP[1] = 1;
			sortP[2] = 0;
			sortP[3] = 2;
			
			// ASSEGNA ID PLAYERPREFS
			PlayerPrefs.SetInt("prefsSortPR0", sortP[0]);
			PlayerPrefs.SetInt("prefsSortPR1", sortP[1]);
			PlayerPrefs.SetInt("prefsSortPR2", sortP[2]);
			PlayerPrefs.SetInt("prefsSortPR3", sortP[3]);
			
			// SUDDIVISIONE SQUADRE
			squadra[3].transform.localPosition = posPrima;
			squadra[1].transform.localPosition = posSeconda;
			squadra[0].transform.localPosition = posTerza;
			squadra[2].transform.localPosition = posQuarta;
			
			// CHECK SQUADRA
			checkPart = 2;
		}
	}
	
	// VA AL TURNO SUCCESSIVO...SECONDO
	void secondoTurno(){
		
		// Levels 1 and 3 pick both names by outcome; levels 2 and 4 put a fixed name in one label;
		// other levels blank both.
		if(PlayerPrefs.GetInt("prefsLivello") == 1 || PlayerPrefs.GetInt("prefsLivello") == 3) {
			if(checkPart == 0){
				pos6.text = "ORBIT";
				pos5.text = "MISTIC";
			}else if(checkPart == 1){
				pos6.text = "MARS";
				pos5.text = "ORBIT";
			}else{
				pos5.text = "MISTIC";
				pos6.text = "MARS";
			}
		}else if(PlayerPrefs.GetInt("prefsLivello") == 2 || PlayerPrefs.GetInt("prefsLivello") == 4) {
			if(checkPart == 0){
				pos6.text = "RASPY";
				pos5.text = "MISTIC";
			}else if(checkPart == 1){
				pos6.text = "RASPY";
				pos5.text = "ORBIT";
			}else{
				pos5.text = "RASPY";
				pos6.text = "MARS";
			}
		}else {
			pos5.text = "  ";
			pos6.text = "  ";
		}		
	}
	
	// VA AL TURNO SUCCESSIVO...TERZO
	void terzoTurno(){
		
		// Levels 3 and 4 differ only for outcome 1; every other level blanks the label.
		if(PlayerPrefs.GetInt("prefsLivello") == 3) {
			if(checkPart == 0){
				pos7.text = "MISTIC";
			}else if(checkPart == 1){
				pos7.text = "ORBIT";
			}else{
				pos7.text = "MARS";
			}
		}else if(PlayerPrefs.GetInt("prefsLivello") == 4) {
			if(checkPart == 0){
				pos7.text = "MISTIC";
			}else if(checkPart == 1){
				pos7.text = "RASPY";
			}else{
				pos7.text = "MARS";
			}
		}else {
			pos7.text = "  ";
		}		
	}
}
