using UnityEngine;

public class Game_UI : MonoBehaviour {

	public static bool ModeRef = false;
	
	public static bool LoadRef;
	public GameObject Faild_penal;
	public GameObject Pause_penal;
	public GameObject endpanal;

	public  Material truck;
	public Texture red;
	public Texture blue;
	public Texture White;

	int a;
	public bool True;
	
	public static int clicknext;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt("remove_ads")==1)
		{
			
		}else
		{ }

		// Main_menu.colornum picks the shared material's texture: 1 red, 2 blue, 3 White, which hold
		// the menu's red, yellow and blue; any other value keeps the current texture.
		if(Main_menu.colornum==1)
		{
			truck.mainTexture=red;
		}else if(Main_menu.colornum==2)
		{
			truck.mainTexture=blue;
		}else if(Main_menu.colornum==3)
		{
			truck.mainTexture=White;
		}
	}

	public void Home () 
	{
	clicknext=0;

		Application.LoadLevel(0);
		AudioListener.volume = 1;

	}



	public void Next () 
	{
		Application.LoadLevel(0);
		// Main_menu.Start reads clicknext as 1 to reopen the city or village level list.
		clicknext=1;
	}

	public void Pause () 
	{
		if(PlayerPrefs.GetInt("remove_ads")==1)
		{
			Debug.Log ("Ads not run");
		}else
		{ }
	
		Debug.Log ("showinterstitial");
		// Time scale is nearly zero, not zero; Resume sets it back to 1.
		Time.timeScale = 0.00001f;
		Pause_penal.SetActive (true);
		AudioListener.volume = 0;
	}

	public void Resume () 
	{

		Time.timeScale = 1;
		Pause_penal.SetActive (false);
		AudioListener.volume = 1;
	}

	public void Resart () 
	{
		if(PlayerPrefs.GetInt("remove_ads")==1)
		{
			Debug.Log ("Ads not run");
		}else
		{ }
	
		Application.LoadLevel(1);
		AudioListener.volume = 1;
	}

	public void key () 
	{
		
	
	}
}
