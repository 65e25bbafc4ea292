/*
 * Drives the start menu as a chain of panels: main menu, vehicle choice, mode, then the city or
 * village level list. The choices go into statics that the level scene reads after Level loads
 * scene 1. The colour arrows step the shared vehicle material through three textures and store
 * colornum. The back buttons step one panel back and show an interstitial ad. On start, a return
 * from the level through Game_UI.Next, or a saved "clicknext" of 1, skips straight to a level
 * list.
 */
using UnityEngine;

public class Main_menu : MonoBehaviour {
	public Material tuk;
	public Texture red;
	public Texture yellow;
    public Texture blue;

	public static int levelnum;
	public static int x;


	/// <summary>
	/// modenum holds the mode (1 city, 2 village) after Mode1 or Mode2; the colour buttons write
	/// colornum (1 red, 2 yellow, 3 blue).
	/// </summary>
	public static int modenum;

	public static int colornum;
	public GameObject Mainmenu;
	public GameObject tukselection;
	public GameObject City;
	public GameObject village;
	public GameObject loading;
	public GameObject mode;
	public GameObject N1;
	public GameObject N2;
	public GameObject P1;
	public GameObject P2;
	public bool True;
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
	x=0;
		// Returning through Game_UI.Next reopens the level list for the mode held in modenum.
		if(Game_UI.clicknext==1)
		{
			Mainmenu.SetActive (false);
			if(modenum==1)
			{
				City.SetActive(true);
			}if(modenum==2)
			{
				village.SetActive(true);
			}
		}
		// The saved flag always opens the city list and is cleared here, so it takes effect once.
		if(PlayerPrefs.GetInt("clicknext")==1)
		{
			Mainmenu.SetActive (false);
			City.SetActive(true);
					PlayerPrefs.SetInt("clicknext",0);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play()
	{
		Mainmenu.SetActive (false);
		tukselection.SetActive (true);
	}
	public void TukSelection()
	{
		tukselection.SetActive (false);
		mode.SetActive (true);
	}
	public void Mode1 () 
	{
		modenum=1;
		mode.SetActive (false);
		City.SetActive (true);
	}
	public void Mode2 () 
	{
		modenum=2;
		mode.SetActive (false);
		village.SetActive (true);
	}

	public void Level (int level) 
	{
		// levelnum reaches the level scene through the static, and "Levels" is saved for
		// LevelComplete to unlock from.
		levelnum = level;
		PlayerPrefs.SetInt("Levels" ,level);
		City.SetActive (false);
		village.SetActive (false);
		loading.SetActive (true);
		Time.timeScale = 1;
		// Two seconds later load switches to scene 1, and the loading panel stays visible until
		// then.
		Invoke ("load", 2.0f); 

	}
	public void load ()
	{
		Application.LoadLevel (1);

	}
	/// <summary>
	/// The arrows form three states: blue with N1 shown, red with N2 and P1 shown, and yellow with
	/// P2 shown. Next1 and Next2 move right through them, while Prv2 and Prv1 move back.
	/// </summary>
	public void Next1 ()
	{
		colornum=1;
		tuk.mainTexture = red;
		N1.SetActive (false); 	
		N2.SetActive (true);
		P1.SetActive (true);
		
	}
	public void Next2 ()
	{ 
		colornum=2;
		tuk.mainTexture = yellow; 
		P1.SetActive (false);
		P2.SetActive (true);
		N2.SetActive (false);
	}

	public void Prv1 ()
	{
		colornum=3;
		tuk.mainTexture = blue; 
		N1.SetActive (true);
		N2.SetActive (false); 
		P1.SetActive (false);  	
		
	}
	public void Prv2 ()
	{ 
		colornum=1;
		tuk.mainTexture = red; 
		N2.SetActive (true); 
		P1.SetActive (true);
		P2.SetActive (false);
	}

	public void back1()
	{
		Mainmenu.SetActive (true);
		tukselection.SetActive (false);

		ConsoliAds.Instance.initialize (True);
		ConsoliAds.Instance.ShowInterstitial (0);
	}
	public void back2()
	{
		mode.SetActive (false);
		tukselection.SetActive (true);

		ConsoliAds.Instance.initialize (True);
		ConsoliAds.Instance.ShowInterstitial (0);
	}
	public void back3()
	{
		mode.SetActive (true);
		City.SetActive (false);

		ConsoliAds.Instance.initialize (True);
		ConsoliAds.Instance.ShowInterstitial (0);
	}
	public void back4()
	{
		mode.SetActive (true);
		village.SetActive (false);

		ConsoliAds.Instance.initialize (True);
		ConsoliAds.Instance.ShowInterstitial (0);
	}

	public void More () 
	 {
	
		Application.OpenURL("https://store.example/dev?id=0000000000000000000");
	

	}


	public void Rate () 
	{
		
		Application.OpenURL("https://store.example/dev?id=com.example.rickshawsim");

	}

	public void Privacy () 
	{
		Application.OpenURL("https://privacy.example/");
	}
	
	public void Quit () 
	{
	
		Application.Quit();

	}
}
