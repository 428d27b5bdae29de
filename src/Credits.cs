using UnityEngine;

public class Credits : MonoBehaviour {
	
	public GUITexture credits;
	public Texture2D[] credits_tex;
	
	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp ()
	{
		credits.texture = credits_tex[0];
		Application.LoadLevel("Credits");

	}
	
	/// <summary>
	/// Index 1 is the pressed look; OnMouseUp restores index 0 before loading Credits.
	/// </summary>
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		credits.texture = credits_tex[1];
	}
	
}
