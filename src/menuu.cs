/*
 * Draws a menu of two screen-scaled buttons: one loads scene 1, the other opens an external web
 * page.
 */
using UnityEngine;

public class menuu : MonoBehaviour {

	public GUISkin skins;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// Buttons carry no text, so custom style 1 of the skin supplies their look.
		if(GUI.Button (new Rect(Screen.width * 0.16f ,Screen.height * 0.38f,Screen.width *0.2f ,Screen.height * 0.1f),string.Empty,skins.customStyles[1]))
		{
				
			Application.LoadLevel(1);
		}
		if(GUI.Button (new Rect(Screen.width * 0.16f ,Screen.height * 0.53f,Screen.width *0.2f ,Screen.height * 0.1f),string.Empty,skins.customStyles[1]))
		{
				
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
		}
	}
}
