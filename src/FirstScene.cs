using UnityEngine;

public class FirstScene : MonoBehaviour {
	public GameObject splace;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void load()
	{
		splace.SetActive (true);
		// Keeps the splash visible for three seconds before loading scene index 1.
		Invoke ("wait", 3.0f);
	
	}
	public void wait()
	{
		Application.LoadLevel(1);
	}
	public  void Privacy()
	{
		Application.OpenURL("https://privacy.example");
	}
}
