/*
 * Moves this object around a circle of radius 40 about the world Y axis with horizontal mouse
 * drag, and up or down with vertical drag, turning it to face the axis. A short tap on a "Body"
 * collider spawns a ball at the hit point under the stage.
 */
using UnityEngine;

public class CameraAngle_BallGenerator : MonoBehaviour {
	
	public GameObject stage;
	public GameObject ballPrefab;
	private Ray ray;
	private RaycastHit hit;
	
	float pspeed=100;
	
	float sy;
	float dy;
	float ty;
	
	float cspeed=400;
	float radius=-40;
	
	float sc;
	float dc;
	float tc;
	
	float tBx;
	float tEx;
	
	float tBy;
	float tEy;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			// Adding the current height times pspeed makes ty/pspeed equal the present y on the
			// first drag frame, so the object does not jump. After that, dragging up 100 pixels
			// lowers y by 1.
			sy=Input.mousePosition.y+transform.position.y*pspeed;
			
			// Adding tc carries the last angle over, so a new drag continues from where the
			// previous one stopped.
			sc=Input.mousePosition.x+tc;
		}
		
		if(Input.GetMouseButton(0)){
			dy=Input.mousePosition.y;
			
			dc=Input.mousePosition.x;
			
			ty=sy-dy;
			
			tc=sc-dc;
			
			Vector3 vPosition =transform.position;  // 現在値を取ってくる
			vPosition.y = ty/pspeed;		// 変更したい値を現在値の後に変える
			transform.position = vPosition;	// 現在値を代入する
			
			
			Vector3 vPosition2 =transform.position;  // 現在値を取ってくる
			// tc/cspeed is the angle in radians, so 400 pixels of drag turn one radian; with tc 0
			// the object sits at x -40, z 0.
			vPosition2.x = Mathf.Cos(tc/cspeed)*radius;		// 変更したい値を現在値の後に変える
			transform.position = vPosition2;	// 現在値を代入する
			
			Vector3 vPosition3 =transform.position;  // 現在値を取ってくる
			vPosition3.z = Mathf.Sin(tc/cspeed)*radius;		// 変更したい値を現在値の後に変える
			transform.position = vPosition3;	// 現在値を代入する
			
			float angle=Mathf.Atan2(transform.position.z,transform.position.x)*180/Mathf.PI;
			
			Vector3 vEulerAngles = transform.eulerAngles;	// 現在値を取ってくる
			// A yaw of -(angle+90) degrees points the forward axis at the Y axis. For example, at
			// x -40, z 0 the angle is 180 and the yaw is -270, which faces +X.
			vEulerAngles.y = -(angle+90);	// 変更したい値を現在値の後に変える
			transform.eulerAngles = vEulerAngles;	// 現在値を代入する
		}
		
		if(Input.touchCount > 0){
			Touch t0 = Input.touches[0];
			
			ray = Camera.mainCamera.ScreenPointToRay(Input.touches[0].position);		// Rayを生成
			// タッチのフェイズに応じて返り値が変わる。
			switch (Input.touches[0].phase){
				// タッチ開始時
			case TouchPhase.Began:
				tBx=Input.touches[0].position.x;
				tBy=Input.touches[0].position.y;
				break;
				
				// 指が画面に振れたままスライドした
			case TouchPhase.Moved:
				break;
				
				// 指が画面から離れた
			case TouchPhase.Ended:
				tEx=Input.touches[0].position.x;
				tEy=Input.touches[0].position.y;
				break;
			}
			
			float distX=tBx-tEx;
			float distY=tBy-tEy;

			// A touch that ends within 50 pixels of where it began on both axes counts as a tap;
			// longer swipes spawn nothing.
			if(distX>=-50 && distX<=50 && distY>=-50 && distY<=50){
				if(t0.phase==TouchPhase.Ended){
					if(Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity)){	// rayがguvの上を通っているかを判定
						if(hit.collider.tag == "Body"){
							GameObject ball = (GameObject)Instantiate(ballPrefab);
							ball.transform.parent = stage.transform;
							ball.transform.position=hit.point;
							audio.Play();
						}
					}
				}
			}
		}
	}
}
