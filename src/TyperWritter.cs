/*
 * Reveals fullText one character every delay seconds in the Text component on this object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TyperWritter : MonoBehaviour {
	


	public string fullText;
	public float delay = 0.1f;
	private string currentText = "";
	
	
	void Start()
	{
		StartCoroutine(ShowText());
	}
	
	IEnumerator ShowText()
	{
		// i runs up to Length inclusive, so "abc" shows "", "a", "ab" and then "abc".
		for(int i=0;  i<= fullText.Length; i++)
		{
			currentText = fullText.Substring(0,i);
			this.GetComponent<Text>().text= currentText;
			yield return new WaitForSeconds(delay);
		}
	}
}
