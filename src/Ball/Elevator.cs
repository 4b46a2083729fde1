using UnityEngine;

public class Elevator : MonoBehaviour {
	
	public float up;
	public float limit;
	public float rp;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		float fY= transform.position.y +up;
		Vector3 vPosition = transform.position;	// 現在値を取ってくる
		vPosition.y = fY;	// 変更したい値を現在値の後に変える
		transform.position = vPosition;	// 現在値を代入する
		
		//一定を超えたら戻す
		if(transform.position.y>=limit){
			float fP=rp;
			Vector3 vP = transform.position;	// 現在値を取ってくる
			vP.y = fP;	// 変更したい値を現在値の後に変える
			transform.position = vP;	// 現在値を代入する	
		}
	}
}
