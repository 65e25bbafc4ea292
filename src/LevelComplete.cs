using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour 
{

	public GameObject complete;
	int a;
	public bool True;
	public void start()
	{
		Time.timeScale = 1;
	}
	public void LevelCmplte()
	{
		// Each completion adds 200 to the stored score, e.g. 400 becomes 600.
		PlayerPrefs.SetInt("Secore",PlayerPrefs.GetInt("Secore")+200);
		// a is the level number saved by Main_menu.Level; levels 1 to 20 copy it into "Unlock",
		// other values leave it unchanged.
		a = PlayerPrefs.GetInt ("Levels");
		if(PlayerPrefs.GetInt("remove_ads")==1)
		{
			
		}else
		{ConsoliAds.Instance.initialize (True);
			ConsoliAds.Instance.ShowInterstitial (0);
		}
		Debug.Log ("a = " + PlayerPrefs.GetInt ("Levels"));
		// The panel appears two scaled seconds later, after the branches below have already run.
		StartCoroutine(Wait());
		if (a == 1) 
		{
			PlayerPrefs.SetInt("Unlock",1);
		}
		if (a == 2) 
		{
			PlayerPrefs.SetInt("Unlock",2);
		}
		if (a == 3) 
		{
			PlayerPrefs.SetInt("Unlock",3);
		}
		if (a == 4) 
		{
			PlayerPrefs.SetInt("Unlock",4);
		}
		if (a == 5) 
		{
			PlayerPrefs.SetInt("Unlock",5);
		}
		if (a == 6) 
		{
			PlayerPrefs.SetInt("Unlock",6);
		}
		if (a == 7) 
		{
			PlayerPrefs.SetInt("Unlock",7);
		}
		if (a == 8) 
		{
			PlayerPrefs.SetInt("Unlock",8);
		}
		if (a == 9) 
		{
			PlayerPrefs.SetInt("Unlock",9);
		}
		if (a == 10) 
		{
			PlayerPrefs.SetInt("Unlock",10);
		}
		if (a == 11) 
		{
			PlayerPrefs.SetInt("Unlock",11);
		}
		if (a == 12) 
		{
			PlayerPrefs.SetInt("Unlock",12);
		}
		if (a == 13) 
		{
			PlayerPrefs.SetInt("Unlock",13);
		}
		if (a == 14) 
		{
			PlayerPrefs.SetInt("Unlock",14);
		}
		if (a == 15) 
		{
			PlayerPrefs.SetInt("Unlock",15);
		}
		if (a == 16) 
		{
			PlayerPrefs.SetInt("Unlock",16);
		}
		if (a == 17) 
		{
			PlayerPrefs.SetInt("Unlock",17);
		}
		if (a == 18) 
		{
			PlayerPrefs.SetInt("Unlock",18);
		}
		if (a == 19) 
		{
			PlayerPrefs.SetInt("Unlock",19);
		}
		if (a == 20) 
		{
			PlayerPrefs.SetInt("Unlock",20);
		}
			
	}
	IEnumerator Wait()
	{
		
		yield return new WaitForSeconds(2);
		{
			complete.SetActive (true);
			print ("hahaha" + a);
			// Slows play to a tenth of normal speed behind the panel.
			Time.timeScale=0.1F;

		}
	}
	}
