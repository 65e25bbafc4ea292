/*
 * Starts a pick-up when the player enters this trigger: the player's body is frozen, the tagged
 * passengers are gathered, the view switches to the dummy camera and the particle object is
 * hidden. Three seconds later the passengers start walking their splines with animation, and this
 * trigger deactivates itself.
 */
using UnityEngine;
using System.Collections;

namespace SWS
{
	public class pickpassanger : MonoBehaviour 
	{
		public GameObject[] passangers;

		public GameObject	dummycam;
		public	GameObject	maincam;
		public	GameObject	partical;
		
		Collider	OtherCollider;

		
		// Use this for initialization
		void Start () 
		{
			
			
		}
		
		// Update is called once per frame
		void Update () 
		{
			
		}
		
		void OnTriggerEnter(Collider col)

		{
			if(col.tag=="Player")
			{
			// The coroutine starts first but waits three seconds, so the lookup below fills
			// passangers before the coroutine reads it.
			StartCoroutine(wait());
			
			
			//assign
			
			OtherCollider = col;
			
			OtherCollider.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			
			//first assign variable to the objects..............
			
			passangers = GameObject.FindGameObjectsWithTag("pickpassangers");
			
			maincam = GameObject.FindGameObjectWithTag("MainCamera");
			
			dummycam = GameObject.FindGameObjectWithTag("dummycam");
			//................end assign....................................
			
			
			
			dummycam.GetComponent<Camera>().enabled =true;
			
			maincam.GetComponent<Camera>().enabled =false;
			
			
			

			partical.SetActive(false);
			}
		}
		
		IEnumerator wait()
		{
			yield return new WaitForSeconds(3);
			
			
			
			foreach(GameObject passanger  in passangers)
			{
				
				
				passanger.GetComponent<splineMove>().enabled=true;
				
				passanger.GetComponent<Animator>().enabled = true;
				
				
				
				
				
			}
			
			this.gameObject.SetActive(false);
		}
		
	}
}
