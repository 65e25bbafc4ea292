/*
 * Stops a car that follows a spline while the player is inside this trigger and resumes it when
 * the player leaves, with walk false while the car is paused.
 */
using UnityEngine;

namespace SWS
{
	public class Avoidtricff1 : MonoBehaviour 
	{
		public	GameObject	 horn;
		public  GameObject	 car;
		public bool walk;
	// Use this for initialization
		void Start () 
		{
			walk=true;
		}
		
		// Update is called once per frame
		void Update () 
		{
		
		}
		public void stop1()
		{
			walk=false;
			car.GetComponent<splineMove>().Pause(0);
		}
		public void play1()
		{
					
			car.GetComponent<splineMove>().Resume();
		}
		void OnTriggerEnter(Collider other)
		{
			if(other.tag == "Player")
				{	
					 	stop1();
				}
		}
		void OnTriggerExit(Collider other)
		{
			if(other.tag == "Player")
				{	
					walk = true;
					play1();
				}

		}
	}
}
