/*
 * Draws each level button of the world held in WorldUnlock.num as open or locked from saved
 * progress, and loads that level's scene while the mouse is held over an open one.
 */
using UnityEngine;

public class LevelUnlock1 : MonoBehaviour {
	
	public GUITexture[] levelArray;
	public Texture2D[] levelArray_tex;
	public Texture2D locked;

	// Use this for initialization
	void Start ()
	{
		for(int i=0;i<levelArray.Length;i++)
		{
			if(i<= PlayerPrefs.GetInt("w"+WorldUnlock.num))
				levelArray[i].texture = levelArray_tex[i];
			else
				levelArray[i].texture = locked;
		}
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0;i<levelArray.Length;i++)
		{
			if(Input.GetMouseButton(0)&&levelArray[i].HitTest(Input.mousePosition)&&i <=PlayerPrefs.GetInt("w"+WorldUnlock.num))
			{
			string prefix=null;
			if(WorldUnlock.num==1)
 				prefix = "w1";
			else if(WorldUnlock.num==2)
				prefix = "w2";
			else if(WorldUnlock.num==3)
				prefix = "w3";
				// Index 4 in world 2 loads scene "w25".
				Application.LoadLevel(prefix+(i+1));
			}
		}
	}
}
