/*
 * Plays the hit and win clips at volume 1.5; a win also shows the end text.
 */
using UnityEngine;

public class soundScript : MonoBehaviour {
	public AudioClip hit;
	public AudioClip win;
	public GameObject endText;
	AudioSource audio;

	public void Start(){
		audio = GetComponent<AudioSource>();
	}

	public void playHit(){
		audio.PlayOneShot(hit, 1.5f);
			}
	public void playWin(){
		audio.PlayOneShot(win, 1.5f);
		endText.SetActive(true);
	}
}
