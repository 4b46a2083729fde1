/*
 * Spins this object about its y axis every frame. It toggles its z position when the first touch
 * begins on a collider tagged WheelBtn, pulsing btn rather than itself.
 */
using UnityEngine;
using System.Collections;

public class WheelRotation : MonoBehaviour {
	public float speed;
	
	public Camera myCamera;
	public GameObject btn;
	
	private Ray ray;
	private RaycastHit hit;
	private bool flag = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// speed is in degrees per frame and is not scaled by deltaTime.
		transform.Rotate(0, speed, 0);
		
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			ray = myCamera.ScreenPointToRay(Input.touches[0].position);
			
			if ( touch.phase == TouchPhase.Began) {
				if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) {	
					if (hit.collider.tag == "WheelBtn"){
						iTween.ScaleFrom(btn, new Hashtable{{"x",0.8f},{"z",0.8f},{"time",0.3f},{"easetype",iTween.EaseType.easeOutElastic}});
						flag = !flag;
						audio.Play();
						
						
						// The first tap eases in to z 10.5 over 0.8 seconds, and the next
						// accelerates out to z 100 in 0.4 seconds.
						if(flag){
							iTween.MoveTo(gameObject,new Hashtable{{"z",10.5f},{"time",0.8f},{"easetype",iTween.EaseType.easeOutExpo}});
						}
						else {
							iTween.MoveTo(gameObject,new Hashtable{{"z",100},{"time",0.4f},{"easetype",iTween.EaseType.easeInExpo}});
						}
					}
				}
			}
		}
	}
}
