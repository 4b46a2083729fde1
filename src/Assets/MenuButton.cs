/*
 * Draws a rotated GUI button that swaps its own object for the menu object; on Android, focus
 * changes alternately resume and freeze time.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {
	public GUISkin customSkin = null;

public GameObject Menu = null;
	
	private bool appFlag = false;

	void Start () {
		Menu.SetActive(false);
	}
	
	void Update () {
		
	}
	
	void OnGUI(){
		GUI.skin = customSkin;

		Rect button = new Rect(10,10,45,45);
		GUIUtility.RotateAroundPivot(90,button.center);

		if(GUI.Button(button,"…")){
			gameObject.SetActive(false);
			Menu.SetActive(true);
		}
	}
	
	//Pause on Android background
	void OnApplicationFocus(){
		if (Application.platform == RuntimePlatform.Android) {
	    	// Starting false, the first call resumes time.
	    	appFlag = !appFlag;
	    if (appFlag) Time.timeScale = 1;
	    else Time.timeScale = 0;
		}
	}
}
