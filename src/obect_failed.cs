/*
 * Shows the level-failed object 0.1 seconds after a collider tagged Straw enters this object's
 * trigger.
 */
using UnityEngine;
using System.Collections;

public class obect_failed : MonoBehaviour {

	public GameObject       levelfaild;
	int triggerState=1;

 	void Start () {

 	}

 	void Update () {

 	}
	public void OnTriggerEnter(Collider col)
	{
		// triggerState moves from 1 to 2 on the first match and is never reset, so only the first
		// Straw entry schedules traficCol.
		if (col.gameObject.tag == "Straw" && triggerState==1) 
		{
			triggerState=2;
			// Invoke looks the method up by its string name, so renaming traficCol stops this call
			// from finding it.
			Invoke ("traficCol", 0.1F);
		}

	}
	public void traficCol()
	{
		levelfaild.SetActive(true);
	}
	IEnumerator waittoStartVehicle() {
		yield return new WaitForSeconds(1);	
	}

}
