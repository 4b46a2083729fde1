/*
 * Toggles the target object between height 0.84 and -4.5 each time the first touch begins on a
 * collider tagged "JumpUpDownBtn", bouncing this object's x and z scale from 0.8 and playing its
 * audio.
 */
using UnityEngine;

public class JumpUpDown : MonoBehaviour {

	public Camera myCamera;
	public GameObject target;
	
	private Ray ray;
	private RaycastHit hit;

	private bool flag;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0){
			Touch t0 = Input.touches[0];
			
			ray = myCamera.ScreenPointToRay(Input.touches[0].position);		// Rayを生成
			if(t0.phase==TouchPhase.Began){
				if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity)){	// rayがguvの上を通っているかを判定
					
					if(hit.collider.tag == "JumpUpDownBtn"){
						iTween.ScaleFrom(this.gameObject,iTween.Hash("x",0.8f,"z",0.8f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic));
						
						flag=!flag;
						
						audio.Play();
						
						// flag starts false, so the first press raises the target to 0.84 over 0.5
						// seconds with exponential ease-out.
						if(flag){
							iTween.MoveTo(target,iTween.Hash("y",0.84f,"time",0.5f,"easetype",iTween.EaseType.easeOutExpo));
						}else{
							iTween.MoveTo(target,iTween.Hash("y",-4.5f,"time",0.5f,"easetype",iTween.EaseType.easeOutExpo));
						}
					}
				}
			}
		}
	}
}
