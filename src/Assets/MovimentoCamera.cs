using UnityEngine;

public class MovimentoCamera : MonoBehaviour {
	public GameObject disco;
	
	private Vector3 myCamRelatRot;
	private Vector3 myCamAngRelat;

	private Vector3 myCameVect;
	private Vector3 myCamAngVet;
	
	
	void Awake(){
		myCameVect = transform.position - disco.transform.position;
		myCamAngVet = transform.localEulerAngles - disco.transform.localEulerAngles;
	}
	
	void Start () {
	}
	
	void Update () {
		
		// NELLA STESSA DIREZIONE DELL'OGGETTO
		myCamAngRelat =  disco.transform.localEulerAngles + myCamAngVet;
		transform.localEulerAngles = myCamAngRelat;
		
		// SEGUE ALLA CAMERA L'OGGETTO
		myCamRelatRot = disco.transform.position + myCameVect;
		float rut1 = Mathf.Sin(disco.transform.localEulerAngles.y * Mathf.PI /180);
		float rut1Cos = Mathf.Cos(disco.transform.localEulerAngles.y * Mathf.PI /180);
		
		//CAMERA DISCO
		myCamRelatRot.z = disco.transform.position.z + rut1* 3;
		myCamRelatRot.x = disco.transform.position.x - rut1Cos * 3;
		transform.position = myCamRelatRot;
	}
}
