/*
 * Stretches the pass-control object between two discs: it goes to their midpoint, turns about y to
 * lie along the line between them, and its x scale becomes their distance.
 */
using UnityEngine;

public class ControlloTiro
{
	// METTE IL CONTROLLO DEL PASSAGGIO TRA I DUE DISCHI
	public static void controlDisco(GameObject controlloPass, GameObject discoA, GameObject discoB)
	{
		Vector3 posA = discoA.transform.position;
		Vector3 distanza = discoB.transform.position - posA;
		controlloPass.transform.position = new Vector3(posA.x + distanza.x / 2f, posA.y + distanza.y / 2f, posA.z + distanza.z / 2f);
		Vector3 myRot = controlloPass.transform.localEulerAngles;
		// Discs at (-1, 0, 2) and (1, 0, 2) give a midpoint of (0, 0, 2), an angle of 0 and an x
		// scale of 2.
		myRot.y = Mathf.Atan2(-distanza.z, distanza.x) * 180 / Mathf.PI;
		controlloPass.transform.localEulerAngles = myRot;
		Vector3 myScale = controlloPass.transform.localScale;
		myScale.x = Mathf.Sqrt(distanza.x * distanza.x + distanza.y * distanza.y + distanza.z * distanza.z);
		controlloPass.transform.localScale = myScale;
	}
}
