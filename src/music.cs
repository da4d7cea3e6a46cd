/*
 * Keeps one music object alive across scene loads, and later copies destroy themselves.
 */
using UnityEngine;

public class music : MonoBehaviour 
{

	public static GameObject Instance;

	void Start () {
		if( Instance==null ) { 
			Instance= this.gameObject; 
			DontDestroyOnLoad (gameObject); 
			// A stored value of 1 starts the music paused.
			if(PlayerPrefs.GetInt("sound_on")==1){
				GetComponent<AudioSource>().Pause();
			}else{
				GetComponent<AudioSource>().Play();
			}
		} else {
			Destroy(gameObject);
		}
	}
}
