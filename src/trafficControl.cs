using UnityEngine;
using System.Collections;

public class trafficControl : MonoBehaviour {

	public GameObject       levelfaild;

	public AudioClip        hornSound;                 // Audio variable: holds a horn sound.
	public AudioSource      hornSoundPlayer;                 // Audio variable: plays the horn sound.
	public void OnCollisionEnter(Collision collision)
	{
		// Nothing gates this, so every new contact with a "tractor" plays the horn again.
		if (collision.gameObject.tag == "tractor") 
		{		
			hornSoundPlayer.PlayOneShot(hornSound, 1F);
			// Invoke finds the method by name, so renaming traficCol breaks the call without a
			// compile error.
			Invoke ("traficCol", 0.4F);
		}
	}
	public void traficCol()
	{
		levelfaild.SetActive(true);
	}
	IEnumerator waittoStartVehicle() {
		yield return new WaitForSeconds(2);	
	}
}
