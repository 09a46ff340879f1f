/*
 * Trigger handler that records, in a static field, which of three disc objects last entered it: 0,
 * 1 or 2, or 3 for any other collider.
 */
using UnityEngine;

public class PassaMezzo : MonoBehaviour {
	
	public static int check = 3;
	public GameObject gODisco0;
	public GameObject gODisco1;
	public GameObject gODisco2;
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// INTRODUZIONE TRIGGER DISCO QUANDO PASSA
	void OnTriggerEnter(Collider passThrue){
		if(passThrue == gODisco0.collider){
			Debug.Log("ok passato S");
			check = 0;
		}else if(passThrue == gODisco1.collider){
			Debug.Log("ok passato N");
			check = 1;
		}else if(passThrue == gODisco2.collider){
			Debug.Log("ok passato A");
			check = 2;
		}else{
			// Unrecognised colliders reset the field to 3, its starting value.
			check = 3;
		}
	}
}
