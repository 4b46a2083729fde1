/*
 * Bobs this object vertically on a cosine wave, choosing the mode each frame from the cnt field of
 * the WaveBtn on btn.
 */
using UnityEngine;

public class UpsideDown : MonoBehaviour {
public float radius;
	public float delay;
	public float yp;
	
public GameObject btn;
	private Ray ray;
	private RaycastHit hit;
	private float angle = 0;
	
	private float speed = 0.02f;
	
int cnt;
	
	
	void Awake(){
		
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		cnt = btn.GetComponent<WaveBtn>().cnt;
		
		// Mode 0 uses the full radius, and 2 uses radius minus 2.5 with a faster step of 0.03.
		// Modes 1 and 3 leave position and angle unchanged.
		if (cnt == 0) {
		float yy = (Mathf.Cos(angle+delay)*radius+yp);
		Vector3 py = transform.position;
		py.y = yy;
		transform.position = py;
		angle += speed;
		}
		else if(cnt == 1){
		return;
		}
		else if(cnt == 2){
		float yy = (Mathf.Cos(angle+delay)*(radius-2.5f)+yp);
		Vector3 py = transform.position;
		py.y = yy;
		transform.position = py;
		angle += (speed+0.01f);
		}
		else if(cnt == 3){
		}
	}
}
