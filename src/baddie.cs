/*
 * Drives an enemy at the object tagged "Ball": each unpaused frame it turns toward the ball, then
 * pushes its 2D body forward or, while retreating, backward.
 */
using UnityEngine;

public class baddie : MonoBehaviour {
	public GameObject Ball;
	public Transform target;
	public float speed;


	public bool go;
	public Quaternion Rot;
	private Vector2 prevAcceleration = Vector2.zero;
	
	public void Start () {
		go = true;
		speed = 4.0f;
		Ball = GameObject.FindGameObjectWithTag("Ball");
		target = Ball.transform;
		InvokeRepeating ("back", 1.0f, 1.0f);
	}

	public void back () {
	
		// The upper bound of the integer Range is excluded, so values run 1 to 6 and a retreat
		// lasting one second starts with a one-in-six chance each second.
		int rando = UnityEngine.Random.Range (1, 7);
		
		if (rando == 1) {
			go = false;
			
			Invoke("reset", 1.0f);
		}
	}

	public void reset(){
		go = true;
	}
	
	void Update () {
		if (!Controller.isGamePause) {
			transform.LookAt (target);
		
			if (go) {
				GetComponent<Rigidbody2D> ().AddForce (transform.forward * speed);
			} else {
				GetComponent<Rigidbody2D> ().AddForce (-transform.forward * speed);
			}
			// Rotation is reset after LookAt, so the aim only sets the force direction and the
			// object keeps its identity rotation.
			Rot.Set (0, 0, 0, 1);
			transform.rotation = Rot;
		}
	}
}
