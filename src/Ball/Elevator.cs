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
		Vector3 vPosition = transform.position;	// 現在値を取ってくる
		vPosition.y = transform.position.y +up;	// 変更したい値を現在値の後に変える
		transform.position = vPosition;	// 現在値を代入する
		
		//一定を超えたら戻す
		if(transform.position.y>=limit){
			Vector3 vP = transform.position;	// 現在値を取ってくる
			vP.y = rp;	// 変更したい値を現在値の後に変える
			transform.position = vP;	// 現在値を代入する	
		}
	}
}
