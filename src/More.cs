using UnityEngine;

public class More : MonoBehaviour {
	
	public GUITexture more;
	public Texture2D[] more_tex;
	
	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp ()
	{
		more.texture = more_tex[0];
		Application.OpenURL("           ");

	}
	
	/// <summary>
	/// Index 1 is the pressed look and index 0 the released one.
	/// </summary>
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		more.texture = more_tex[1];
	}
	
}
