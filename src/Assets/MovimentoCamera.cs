/*
 * Keeps the camera behind a target object named disco. Awake stores the camera's starting position
 * and Euler-angle offsets from the target. Update then copies the target's rotation plus that
 * offset, keeps the height offset, and sets the camera's x and z on a 3-unit circle driven by the
 * target's yaw.
 */
using UnityEngine;

public class MovimentoCamera : MonoBehaviour {
	public GameObject disco;
	
	private Vector3 myCamRelatPos;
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
		myCamRelatPos = disco.transform.position + myCameVect;
		float senoRot = Mathf.Sin(disco.transform.localEulerAngles.y * Mathf.PI /180);
		float cosenoRot = Mathf.Cos(disco.transform.localEulerAngles.y * Mathf.PI /180);
		
		//CAMERA DISCO
		myCamRelatPos.z = disco.transform.position.z + senoRot* 3;
		myCamRelatPos.x = disco.transform.position.x - cosenoRot * 3;
		transform.position = myCamRelatPos;
	}
}
