using UnityEngine;

public class pauseButton : MonoBehaviour {
	
	public GUITexture pause;
	public GUITexture pauseMenu;

	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		// Freezes time-based updates; Resume, Replay and home set it back to 1.
		Time.timeScale =0;
		pauseMenu.active =true;
	}
	
}
