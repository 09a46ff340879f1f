/*
 * Five-second countdown that reports true once frame time has used it up.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

private float myTimer = 5;

	private bool countDown(bool arrivato){
		if (myTimer > 0){
			myTimer -= Time.deltaTime; 
			return false;
		}else{
			return true;
		}
	}
}
