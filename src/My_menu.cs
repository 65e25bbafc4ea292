/*
 * Drives the main menu. Play and Back swap between the main-menu and level-selection panels. Each
 * levelN button handler records its number in the static levelno, shows the loading panel and
 * starts Chalo. Chalo waits two seconds and then loads the scene at build index 1, where
 * My_Gameply reads levelno.
 */
using UnityEngine;
using System.Collections;

public class My_menu : MonoBehaviour {

	public GameObject Mainmenu;
	public GameObject levelselection;
	public GameObject loading;
	/// <summary>
	/// Static, so the value survives the scene load that Chalo triggers. It stays 0 until a level
	/// button is pressed.
	/// </summary>
	public static int levelno;

 	void Start () 
	{
 	}

 	void Update () 
	{
 	}
	public void Play()
	{
		Mainmenu.SetActive (false);
		levelselection.SetActive (true);
	}
	public void Back()
	{
		levelselection.SetActive (false);
		Mainmenu.SetActive (true);
	}
	public void level1()
	{
		levelno = 1;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level2()
	{
		levelno = 2;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level3()
	{
		levelno = 3;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level4()
	{
		levelno = 4;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level5()
	{
		levelno = 5;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level6()
	{
		levelno = 6;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level7()
	{
		levelno = 7;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	public void level8()
	{
		levelno = 8;
		levelselection.SetActive (false);
		loading.SetActive (true);
		StartCoroutine(Chalo ());
	}
	IEnumerator Chalo(){

		// WaitForSeconds uses scaled time, so the delay stretches if Time.timeScale is lowered.
		yield return new WaitForSeconds(2);
		Application.LoadLevel (1);

	}
}
