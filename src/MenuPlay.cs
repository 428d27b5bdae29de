using UnityEngine;

public class MenuPlay : MonoBehaviour {
	
	public GUITexture play;
	public Texture2D[] play_tex;
	
	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is the Android back key, so back on the main menu quits.
		if (Input.GetKeyDown (KeyCode.Escape)) {
		    Application.Quit();
		}
	}
	
	void OnMouseUp ()
	{
		play.texture = play_tex[0];
		Application.LoadLevel("WorldSelection");

	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		play.texture = play_tex[1];
	}
	
}
