/*
 * Destroys this enemy at start when the saved level is below myNumber.
 */
using UnityEngine;

public class baddieKill : MonoBehaviour {
	public int myNumber;
	public int level;

	private void Start () {
		level = PlayerPrefs.GetInt("level");

		if(level < myNumber){
			Destroy(gameObject);
		}		
	}	 	
}
