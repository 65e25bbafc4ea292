using UnityEngine;

public class Tyer_script : MonoBehaviour {

	

		// Use this for initialization
		void Start () 
		{
			
		}
		
		// Update is called once per frame
		void Update () 
		{	
			// Spins 8 degrees a frame around local X, so speed follows frame rate.
			transform.Rotate (8, 0, 0);
		}

		}
