/*
 * Shows world buttons as open up to the saved "world" value, and on press stores the chosen world
 * in the static num, which level selection and completion read after the scene changes.
 */
using UnityEngine;

public class WorldUnlock : MonoBehaviour {
	
	public GUITexture[] worldArray;
	public Texture2D[] worldArray_tex;
	public Texture2D[] locked;
	public static int num =1;
	
	// Use this for initialization
	void Start () {
	for(int i=0;i<worldArray.Length;i++)
		{
			if(i<= PlayerPrefs.GetInt("world"))
			{
				print ("world="+i);
				worldArray[i].texture = worldArray_tex[i];
			}
			else
				worldArray[i].texture = locked[i];
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
		for(int i=0;i<worldArray.Length;i++)
		{
			if(Input.GetMouseButton(0)&&worldArray[i].HitTest(Input.mousePosition)&&i <=PlayerPrefs.GetInt("world") )
			{
				// num is one-based, so index 0 gives world 1.
				num =(i+1);
				print ("aaaaaaaaaaaaaaaaaaa"+num);
				Application.LoadLevel("LevelSelection");
			}
		}
	}
}
