using UnityEngine;

public class Resume : MonoBehaviour {
	
	public GUITexture resume;
	public Texture2D[] resume_tex;
	
	public GUITexture pauseMenu;
	
	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp ()
	{
		resume.texture = resume_tex[0];
		// Undoes pauseButton: timeScale back to 1 and the pause menu hidden again.
		Time.timeScale =1;
		pauseMenu.active =false;

	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		resume.texture = resume_tex[1];
	}
	
}
