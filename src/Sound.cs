using UnityEngine;

public class Sound : MonoBehaviour {
	
	public GUITexture sound;
	public Texture2D[] sound_tex;
	
	// Use this for initialization
	void Start () 
	{
		if(AudioListener.pause)
			sound.texture = sound_tex[1];
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnMouseDown ()
	{
		// State comes from the texture's asset name, so the textures must stay named SPEAKER and
		// MUTE.
		if(sound.texture.name=="SPEAKER")
		{
		AudioListener.pause = true;
		sound.texture = sound_tex[1];
		}
		else if(sound.texture.name=="MUTE")
		{
		AudioListener.pause = false;
		sound.texture = sound_tex[0];
		}
	
	}
}
