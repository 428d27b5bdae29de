using UnityEngine;

public class Rate : MonoBehaviour {
	
	public GUITexture rate;
	public Texture2D[] rate_tex;
	
	public AudioClip click;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Index 0 is the released look; the button resets before the store page opens.
	/// </summary>
	void OnMouseUp ()
	{
		rate.texture = rate_tex[0];
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ballgame&hl=en");

	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		rate.texture = rate_tex[1];
	}
	
}
