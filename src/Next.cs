using UnityEngine;

public class Next : MonoBehaviour {
	
	public GUITexture next;
	public Texture2D[] next_tex;
	
	public AudioClip click;
	/// <summary>
	/// Build index of the scene to load, set per instance in the Inspector.
	/// </summary>
	public int levelnum;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp ()
	{
		next.texture = next_tex[0];
		Application.LoadLevel(levelnum);
	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		next.texture = next_tex[1];
	}
	
}
