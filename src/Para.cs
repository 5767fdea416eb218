/*
 * Keeps a coin count in a static field: it is loaded from the PlayerPrefs key "Para" in Start,
 * shown in guiText every frame, changed by one by Paraver and Paragel, and saved back on destroy.
 */
using UnityEngine;
using System;
using Boo.Lang;

	 public class Para : MonoBehaviour {
		[NonSerialized]
        static public Para instance;	
		
		[NonSerialized]
		public static int para;
	    // Use this for initialization
	    public void Start () {
		para = PlayerPrefs.GetInt("Para",0);
	    }
	
	    // Update is called once per frame
	    public void Update () {
		guiText.text = para.ToString();
	    }
	
	    public static void Paraver () {
		para = para + 1;
	    }
		
	    public static void Paragel () {
	    para = para - 1;
	    }
		
		public void OnDestroy(){
			instance = null;
			PlayerPrefs.SetInt("Para",para);
			
		}
	    }
