/*
 * Moves the player's 2D body each physics step with force from the cross-platform input axes,
 * until SetState(false) stops play.
 */
using UnityEngine;
using UnityEngine.UI;

public class player : MonoBehaviour {

	public Text scoreText;
	public Text baddiesText;
	public Text highScoreText;

	
	public int score;
	public int baddies;
	public int highscore;
	
	public bool inPlay = true;
	private float speed = 25.0f;
    private Vector2 prevAcceleration = Vector2.zero;
	
	public void Start () {
		
	}
	
	public void scored(){
		
	}
	
	public void baddiesCount () {
		
	}

	/// <summary>
	/// Only false is acted on, so passing true never restores play.
	/// </summary>
	public void SetState(bool state){
		if (state == false) {
			inPlay = false;		}
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{

	}
	
	void FixedUpdate () {
		if (!inPlay) {
			return;
				}

        Vector2 acceleration = new Vector2(UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") / 2,UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical") / 2);

        // With the usual 0.02-second physics step the factor is 0.02 × 50 = 1, so the new input is
        // taken whole; full stick gives 0.5 × 25 = 12.5 force.
        acceleration = Vector2.Lerp(prevAcceleration, acceleration,Time.deltaTime * 50);
        prevAcceleration = acceleration;
        GetComponent<Rigidbody2D>().AddForce(acceleration * speed);
      
    }
}
