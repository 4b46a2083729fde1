/*
 * A tap on a collider with this tag pulses this object, plays its audio and drives three targets
 * together, sending all of them either to x 90 or back to x 355.
 */
using UnityEngine;
using System.Collections;

public class PartsRotation123 : MonoBehaviour {
	public Camera myCamera;
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	
	private Ray ray;
	private RaycastHit hit;
	private bool flag = false;
	
	void Start () {
		
	}
	
	void Update () {
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			// Only the first touch is used, and a ray from its screen position picks the tapped
			// collider.
			ray = myCamera.ScreenPointToRay(Input.touches[0].position);
			
			if ( touch.phase == TouchPhase.Began) {
				if (Physics.Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity)) {	
					if (hit.collider.tag == "PartsRotation123Btn"){
						iTween.ScaleFrom(gameObject, new Hashtable{{"x",0.8f},{"z",0.8f},{"time",0.3f},{"easetype",iTween.EaseType.easeOutElastic}});
						flag = !flag;
						audio.Play();
						
						if(flag){	
							
							iTween.RotateTo(target1,new Hashtable{{"x",90},{"time",0.4f},{"easetype",iTween.EaseType.easeOutElastic}});
							iTween.RotateTo(target2,new Hashtable{{"x",90},{"time",0.4f},{"easetype",iTween.EaseType.easeOutElastic}});
							iTween.RotateTo(target3,new Hashtable{{"x",90},{"time",0.4f},{"easetype",iTween.EaseType.easeOutElastic}});
						}
						else {
							// The return leg uses linear easing, unlike the elastic easing of the
							// outgoing leg.
							iTween.RotateTo(target1,new Hashtable{{"x",355},{"time",0.4f},{"easetype",iTween.EaseType.linear}});
							iTween.RotateTo(target2,new Hashtable{{"x",355},{"time",0.4f},{"easetype",iTween.EaseType.linear}});
							iTween.RotateTo(target3,new Hashtable{{"x",355},{"time",0.4f},{"easetype",iTween.EaseType.linear}});
						}
					}
				}
			}
		}
	}
}
