/*
 * Sets up the gameplay scene once at startup from the level number that My_menu stored in its
 * static levelno before loading this scene. Start activates the matching level object and moves
 * the player onto that level's spawn marker, copying both position and rotation. Level 10 also
 * switches on the two road barriers. Update does nothing.
 */
using UnityEngine;

public class My_Gameply : MonoBehaviour {

	/// <summary>
	/// The player object that Start moves onto a spawn marker. Only its transform is changed.
	/// </summary>
	public GameObject player;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	/// <summary>
	/// Spawn markers paired by number with level1 to level10. Only their transforms are read, so
	/// each marker's own orientation sets the direction the player faces.
	/// </summary>
	public GameObject levelposition1;
	public GameObject levelposition2;
	public GameObject levelposition3;
	public GameObject levelposition4;
	public GameObject levelposition5;
	public GameObject levelposition6;
	public GameObject levelposition7;
	public GameObject levelposition8;
	public GameObject levelposition9;
	public GameObject levelposition10;
	/// <summary>
	/// Extra obstacles that Start enables only when levelno is 10.
	/// </summary>
	public GameObject RoadBarrier1;
	public GameObject RoadBarrier2;

 	void Start () 
	{
		// The checks are separate ifs, but levelno holds one value, so at most one branch runs. A
		// levelno outside 1 to 10 activates nothing and leaves the player where the scene placed
		// it. This includes the default 0 when this scene is opened without going through the
		// menu.
		if (My_menu.levelno == 1) 
		{
			// Start only turns the chosen level on and never turns another off, so the other
			// levels keep whatever active state the scene gave them.
			level1.SetActive(true);
			player.transform.position =levelposition1.transform.position;
			player.transform.rotation =levelposition1.transform.rotation;
		} 
		if (My_menu.levelno == 2) 
		{
			level2.SetActive(true);
			player.transform.position =levelposition2.transform.position;
			player.transform.rotation =levelposition2.transform.rotation;
		} 
		if (My_menu.levelno == 3) 
		{
			level3.SetActive(true);
			player.transform.position =levelposition3.transform.position;
			player.transform.rotation =levelposition3.transform.rotation;
		} 
		if (My_menu.levelno == 4) 
		{
			level4.SetActive(true);
			player.transform.position =levelposition4.transform.position;
			player.transform.rotation =levelposition4.transform.rotation;
		} 
		if (My_menu.levelno == 5) 
		{
			level5.SetActive(true);
			player.transform.position =levelposition5.transform.position;
			player.transform.rotation =levelposition5.transform.rotation;
		} 
		if (My_menu.levelno == 6) 
		{
			level6.SetActive(true);
			player.transform.position =levelposition6.transform.position;
			player.transform.rotation =levelposition6.transform.rotation;
		} 
		if (My_menu.levelno == 7) 
		{
			level7.SetActive(true);
			player.transform.position =levelposition7.transform.position;
			player.transform.rotation =levelposition7.transform.rotation;
		} 
		if (My_menu.levelno == 8) 
		{
			level8.SetActive(true);
			player.transform.position =levelposition8.transform.position;
			player.transform.rotation =levelposition8.transform.rotation;
		} 
		if (My_menu.levelno == 9) 
		{
			level9.SetActive(true);
			player.transform.position =levelposition9.transform.position;
			player.transform.rotation =levelposition9.transform.rotation;
		} 
		if (My_menu.levelno == 10) 
		{
			level10.SetActive(true);
			player.transform.position =levelposition10.transform.position;
			player.transform.rotation =levelposition10.transform.rotation;
			RoadBarrier1.SetActive(true);
			RoadBarrier2.SetActive(true);

		} 
	}

 	void Update () 
	{
	}

}
