/*
 * Activates the chosen level's object and moves the vehicle onto its matching reference pose, so
 * levelnum must be 1 or more.
 */
using UnityEngine;

public class LEVEL_Manger : MonoBehaviour {

public GameObject[] Level;
public GameObject[] Refrence;
public GameObject tuk;

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		Level [Main_menu.levelnum-1].SetActive (true);
		tuk.transform.position = Refrence [Main_menu.levelnum - 1].transform.position;
		tuk.transform.rotation = Refrence [Main_menu.levelnum - 1].transform.rotation;
	}
	

}
