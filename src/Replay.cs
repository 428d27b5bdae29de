using UnityEngine;

public class Replay : MonoBehaviour {
	
	public GUITexture replay;
	public Texture2D[] replay_tex;

	public AudioClip click;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp ()
	{
		replay.texture = replay_tex[0];
		// A pause sets timeScale to 0 and it persists across loads, so restore it first.
		Time.timeScale =1;
		Application.LoadLevel(Application.loadedLevel);

	}
	
	void OnMouseDown ()
	{
		audio.PlayOneShot(click);	
		replay.texture = replay_tex[1];
	}
	
}
