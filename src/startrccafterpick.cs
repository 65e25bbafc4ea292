/*
 * Ends a pick-up: picked shows the fade object, and two seconds later the tagged passengers are
 * deactivated, the player's body is released, the main camera replaces the dummy camera and the
 * models are shown again.
 */
using UnityEngine;
using System.Collections;

public class startrccafterpick : MonoBehaviour {


public GameObject[] passangers;
public GameObject Bus;
public	GameObject	dummycam;
public	GameObject	maincam;
	
	public GameObject fade;
	public	GameObject[]	models;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void picked () 
	{
		StartCoroutine(wait());
		fade.SetActive(true);
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		
		
		
		
		passangers = GameObject.FindGameObjectsWithTag("pickpassangers");
		
		
		Bus= GameObject.FindGameObjectWithTag("Player");
		
		foreach(GameObject passanger  in passangers)
		{
			//disasble.......
			
			passanger.SetActive(false);
			
			
			
			
			
			passanger.GetComponent<Animator>().enabled = false;
			
			
			
			// This runs once per passenger, so the player stays frozen if no passengers are found.
			Bus.GetComponent<Rigidbody>().isKinematic=false;

			
		}


		//find camraers and  swith them
		
		dummycam = GameObject.FindGameObjectWithTag("dummycam");
		
		maincam = GameObject.FindGameObjectWithTag("MainCamera");
		
		dummycam.GetComponent<Camera>().enabled =false;
		
		maincam.GetComponent<Camera>().enabled =true;
		for(int i = 0; i<models.Length; i++)
		{
			models[i].SetActive(true);

// It sits inside the loop, so the fade hides only when models has at least one entry.
fade.SetActive(false);
		}
		
		
	}


}
