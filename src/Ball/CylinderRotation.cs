/*
 * Spins this object about its Y axis by sp degrees each frame, switching sp between speed and 0
 * whenever the first touch begins on the button tagged "CylinderBtn" followed by num.
 */
using UnityEngine;

public class CylinderRotation : MonoBehaviour {

	public int num;
	public Camera myCamera;
	public float speed;
	public GameObject btn;
	bool flag=false;
	private Ray ray;
	private RaycastHit hit;
	float sp;
	
	// Use this for initialization
	void Start () {
		
		sp=0;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0, sp, 0);
		
		if(Input.touchCount > 0){
				Touch t0 = Input.touches[0];
				
				ray = myCamera.ScreenPointToRay(Input.touches[0].position);		// Rayを生成
				if(t0.phase==TouchPhase.Began){
					if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity)){	// rayがguvの上を通っているかを判定
						
						// With num 2, only "CylinderBtn2" toggles this instance, so several
						// cylinders can each have their own button.
						if(hit.collider.tag == "CylinderBtn"+num){
							iTween.ScaleFrom(btn,iTween.Hash("x",0.8f,"z",0.8f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic));
							
							flag=!flag;
							
							audio.Play();
							
							if(flag){
								sp=speed;
							}else{
								sp=0;
							}
						}
					}
				}
		}
	}
}
