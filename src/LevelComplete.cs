/*
 * Rewards a finished level: it adds 200 to the saved "Secore" total, shows an interstitial unless
 * "remove_ads" is 1, copies the saved level into "Unlock" and, two seconds later, shows the
 * completion panel. The unlock writes run before the panel appears, because the coroutine returns
 * to this method at its first yield.
 */
using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour 
{

	public GameObject complete;
	int level;
	public bool True;
	public void start()
	{
		Time.timeScale = 1;
	}
	public void LevelCmplte()
	{
		// Read and write happen in one step, so a score of 400 becomes 600, and a missing key
		// reads as 0.
		PlayerPrefs.SetInt("Secore",PlayerPrefs.GetInt("Secore")+200);
		// level is the level number saved by Main_menu.Level; levels 1 to 20 copy it into "Unlock",
		// other values leave it unchanged.
		level = PlayerPrefs.GetInt ("Levels");
		if(PlayerPrefs.GetInt("remove_ads")==1)
		{
			
		}else
		{ConsoliAds.Instance.initialize (True);
			ConsoliAds.Instance.ShowInterstitial (0);
		}
		Debug.Log ("level = " + PlayerPrefs.GetInt ("Levels"));
		StartCoroutine(Wait());
		if (level == 1) 
		{
			PlayerPrefs.SetInt("Unlock",1);
		}
		if (level == 2) 
		{
			PlayerPrefs.SetInt("Unlock",2);
		}
		if (level == 3) 
		{
			PlayerPrefs.SetInt("Unlock",3);
		}
		if (level == 4) 
		{
			PlayerPrefs.SetInt("Unlock",4);
		}
		if (level == 5) 
		{
			PlayerPrefs.SetInt("Unlock",5);
		}
		if (level == 6) 
		{
			PlayerPrefs.SetInt("Unlock",6);
		}
		if (level == 7) 
		{
			PlayerPrefs.SetInt("Unlock",7);
		}
		if (level == 8) 
		{
			PlayerPrefs.SetInt("Unlock",8);
		}
		if (level == 9) 
		{
			PlayerPrefs.SetInt("Unlock",9);
		}
		if (level == 10) 
		{
			PlayerPrefs.SetInt("Unlock",10);
		}
		if (level == 11) 
		{
			PlayerPrefs.SetInt("Unlock",11);
		}
		if (level == 12) 
		{
			PlayerPrefs.SetInt("Unlock",12);
		}
		if (level == 13) 
		{
			PlayerPrefs.SetInt("Unlock",13);
		}
		if (level == 14) 
		{
			PlayerPrefs.SetInt("Unlock",14);
		}
		if (level == 15) 
		{
			PlayerPrefs.SetInt("Unlock",15);
		}
		if (level == 16) 
		{
			PlayerPrefs.SetInt("Unlock",16);
		}
		if (level == 17) 
		{
			PlayerPrefs.SetInt("Unlock",17);
		}
		if (level == 18) 
		{
			PlayerPrefs.SetInt("Unlock",18);
		}
		if (level == 19) 
		{
			PlayerPrefs.SetInt("Unlock",19);
		}
		if (level == 20) 
		{
			PlayerPrefs.SetInt("Unlock",20);
		}
			
	}
	IEnumerator Wait()
	{
		
		// WaitForSeconds counts scaled time, so a lowered time scale stretches this delay.
		yield return new WaitForSeconds(2);
		{
			complete.SetActive (true);
			print ("hahaha" + level);
			// Time then runs at a tenth of normal speed behind the panel.
			Time.timeScale=0.1F;

		}
	}
	}
