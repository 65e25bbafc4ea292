/*
 * Counts the selected level's time limit down each frame and shows it as minutes and seconds. On
 * reaching zero it shows the fail panel, nearly stops time and mutes audio.
 */
using System;using System.Collections;using System.Collections.Generic;using UnityEngine;using UnityEngine.UI;
using System.Timers;
namespace SWS
{
	public class TimerGame : MonoBehaviour 
	{

		public Text TimerText;

		public float[] LevelTime;
		
		public float Timer;
		
		
		public GameObject Faild_penal1;

		
		// Use this for initialization
		void Start () 
		{
			Time.timeScale = 1;
			Timer=LevelTime[Main_menu.levelnum-1];  
		}
		
		
		// Update is called once per frame
		void Update () 
		{
			
			
			Timer -= Time.deltaTime;
			if(Timer<0) Timer=0;
			int minutes = Mathf.FloorToInt(Timer/60);
			// With 125.7 seconds left, minutes is 2 and seconds is 5, shown as "02:05".
			int seconds = Mathf.FloorToInt(Timer - minutes*60);
			TimerText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
			
			
			
			if(Timer<=0)
			{
				
				
				 Faild_penal1.SetActive(true);
				
				
				Time.timeScale=0.01F;
				AudioListener.volume = 0;
				
			}
			
		}
	}
}
