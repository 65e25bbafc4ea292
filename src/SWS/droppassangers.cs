using UnityEngine;
using System.Collections;

namespace SWS
{
public class droppassangers : MonoBehaviour {
	public GameObject[] passangers;
	public GameObject[] skinnedmesh;
	public GameObject	dummycam;
	public	GameObject	maincam;
	public	GameObject	Bus;
	public GameObject[] models;
	Collider	OtherCollider;

	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Player")
		{
			StartCoroutine(Wait());


		// Only the player drops the passengers: it is frozen and driving is disabled.
		OtherCollider = other;
		
		OtherCollider.gameObject.GetComponent<Rigidbody>().isKinematic=true;
		Bus.GetComponent<RCC_CarControllerV3>().enabled = false;
		//first assign variable to the objects..............
		// Passengers are looked up here, before Wait reads them two seconds later.
		passangers = GameObject.FindGameObjectsWithTag("droppassanger");
		
		maincam = GameObject.FindGameObjectWithTag("MainCamera");
		
		dummycam = GameObject.FindGameObjectWithTag("dummycam");
		//................end assign....................................
		
		
		
		dummycam.GetComponent<Camera>().enabled =true;
		
		maincam.GetComponent<Camera>().enabled =false;
		}
	}
	
		/// <summary>
		/// After two seconds, hides models 0 and 1, starts each drop passenger's spline and
		/// animation, shows their meshes, then disables this trigger.
		/// </summary>
		IEnumerator Wait()
	{
		
		yield return new WaitForSeconds(2);
		{
		models[0].SetActive(false);
		
		models[1].SetActive(false);
		
		
		
		
		
		
		foreach(GameObject passanger in passangers)
		{
			passanger.GetComponent<splineMove>().enabled=true;
			
			passanger.GetComponent<Animator>().enabled = true;
		}
		
		
		skinnedmesh = GameObject.FindGameObjectsWithTag("dropmesh");
		
		
		
		foreach(GameObject mesh  in skinnedmesh)
			
		{
			mesh.GetComponent<SkinnedMeshRenderer>().enabled=true;
			
			
			this.gameObject.SetActive(false);
		}
		
		this.gameObject.SetActive(false);
	}
}
}
}
