/*
 * Handles ball collisions and round resets. Hitting Goal1 or Goal2 plays the win sound and hides
 * the ball, then after 3.5 seconds the saved level or score changes and the scene reloads.
 * Touching the player or an object tagged Enemy plays the hit sound and, outside Endless Hockey
 * mode, reports the hit to the controller. Outside that mode, if play stops while the ball is
 * still visible, six seconds later the scene reloads and one point is taken if the score is above
 * zero. Each goal advances a shared ad counter, and on reaching 3 an ad shows and the counter
 * resets.
 */
using UnityEngine;

public class ballCollider : MonoBehaviour 
{
	public int level;
	public GameObject sounds;
	public Controller controller;
	private player PlayerScript;
	private float Timer;
	private Rigidbody2D rigidbody2D;
	public void Awake(){
		sounds = GameObject.Find("sounds");
		level = PlayerPrefs.GetInt("level");
		controller = GameObject.Find("Controller").GetComponent<Controller>();
		PlayerScript = GameObject.FindGameObjectWithTag("Player").GetComponent<player>();
		rigidbody2D = GetComponent<Rigidbody2D>();
	}

	private void Update(){
		if (controller.Endless_Hockey_mode == false) {
			if (PlayerScript.inPlay == false) {
				if(gameObject.GetComponent<SpriteRenderer>().enabled == true){
					Timer += Time.deltaTime;
					if (Timer >= 6.0f) {
						Timer = 0;
						if (Controller.score > 0) {
							Controller.score--;}
					
						Application.LoadLevel (Application.loadedLevelName);
					}
				}
			}
		}
	}

	private void OnCollisionEnter2D(Collision2D coll)
	{
		// The visibility check stops a second goal from counting while the delayed reload is
		// pending.
		if(coll.gameObject.name == "Goal1"&& gameObject.GetComponent<SpriteRenderer>().enabled == true){
			sounds.GetComponent<soundScript>().playWin();
			Invoke("downLevel", 3.5f);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
		
		if(coll.gameObject.name == "Goal2"&& gameObject.GetComponent<SpriteRenderer>().enabled == true){
			sounds.GetComponent<soundScript>().playWin();
			Invoke ("upLevel", 3.5f);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
		
		if(coll.gameObject.name == "Player" || coll.gameObject.tag == "Enemy"){
			sounds.GetComponent<soundScript>().playHit();
			if(controller.Endless_Hockey_mode == false){
				controller.checkOneHit();
			}
		}
	}
    
	

	public void downLevel()
	{
		level--;
		Constants.adsCounter += 1;
		if (Constants.adsCounter == 3) {
			controller.showAd();
			Constants.adsCounter = 0;
		}
		// Below zero the level is not saved, so a stored 0 stays 0 after losing.
		if(level < 0){
			Application.LoadLevel(Application.loadedLevelName);

		}
		else{
		
		PlayerPrefs.SetInt("level", level);
		Application.LoadLevel(Application.loadedLevelName);
		}
	}

	public void upLevel()
	{
		Constants.adsCounter += 1;
		if (Constants.adsCounter == 3) {
			controller.showAd();
			Constants.adsCounter = 0;
					}
		if (controller.Endless_Hockey_mode == true) {
			level++;
			PlayerPrefs.SetInt ("level", level);
						} 
		else {
			Controller.score++;
			controller.updateScore(Controller.score);
			}
		
		Application.LoadLevel (Application.loadedLevelName);
	}

}
