/*
 * When any of three disc objects enters this trigger, the saved throw count drops by one, the new
 * count is shown on a label and this object is deactivated.
 */
using UnityEngine;

public class extraHit : MonoBehaviour {

	public GameObject gODisco0;
	public GameObject gODisco1;
	public GameObject gODisco2;
	public UILabel numeroTiri;
	
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// TRIGGER TIRI
	void OnTriggerEnter(Collider exHit){
		if(exHit == gODisco0.collider || exHit == gODisco1.collider || exHit == gODisco2.collider){
			// Reads 0 if the key was never saved, giving -1 after the decrement.
			int tiri = PlayerPrefs.GetInt("prefstiriFatti");
			tiri --;
			Debug.Log(tiri);
			PlayerPrefs.SetInt("prefstiriFatti", tiri);
           	numeroTiri.text = tiri.ToString();
			// While inactive, the object no longer receives trigger events and cannot subtract
			// again.
			gameObject.SetActive(false);
			print("Hitfffffffffffffffffffffffffffffffffffffffffffffffffff");
			
		}
	}
}
