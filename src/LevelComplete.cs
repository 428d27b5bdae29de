/*
 * On level start, stores the furthest level reached in the current world and, from level 10 of
 * world one or two, raises the unlocked world count.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

	public int num2;
	public string str;
	public string levelnum;
	public int lnum;
	
	// Use this for initialization
	void Start () {
		num2 = WorldUnlock.num;
		levelnum = Application.loadedLevelName ;
		// Scene names are the world prefix followed by the level, so "w110" yields 10.
		lnum = int.Parse(levelnum.Substring(2));
		if(WorldUnlock.num==1)
 			str = "w1";
		else if(WorldUnlock.num==2)
			str = "w2";
		else if(WorldUnlock.num==3)
			str = "w3";
		
		PlayerPrefs.SetInt(str,System.Math.Max(lnum,PlayerPrefs.GetInt(str)) );
		if (lnum>=10&&str=="w1")
			PlayerPrefs.SetInt("world",System.Math.Max(1,PlayerPrefs.GetInt("world")));
		else if(lnum>=10&&str=="w2")
		{
			print("levelnum" + levelnum.Substring(2));
			PlayerPrefs.SetInt("world",2);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
