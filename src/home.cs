using UnityEngine;

public class home : MonoBehaviour {
	
	public GUITexture homeButton;
	public Texture2D[] home_tex;

	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp ()
	{
		homeButton.texture = home_tex[0];
		// Clears a pause's timeScale of 0, which would otherwise carry into the menu.
		Time.timeScale =1;
		Application.LoadLevel("Menu");
	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		homeButton.texture = home_tex[1];
	}
	
}
