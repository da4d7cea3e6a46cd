/*
 * Toggles music from a UI button, using the stored "sound_on" preference, where 1 means muted, to
 * pick both the button sprite and whether the "music" AudioSource plays or pauses.
 */
using UnityEngine;

public class SoundBtn : MonoBehaviour
{

	public Sprite sound_on;
	public Sprite sound_off;
	private AudioSource music;
	
	void Start () 
	{
		music = GameObject.Find("music").GetComponent<AudioSource>();
		if(PlayerPrefs.GetInt("sound_on")==1){
			GetComponent<UnityEngine.UI.Image>().sprite = sound_off;
		}else{
			GetComponent<UnityEngine.UI.Image>().sprite = sound_on;
		}
	}
	

	/// <summary>
	/// Each press flips the preference; Start must run first so that music has been found.
	/// </summary>
	public void onSoundBtn(){
		if(PlayerPrefs.GetInt("sound_on")==1){
			GetComponent<UnityEngine.UI.Image>().sprite = sound_on;
			PlayerPrefs.SetInt("sound_on",0);
			music.Play();
		}else{
			GetComponent<UnityEngine.UI.Image>().sprite = sound_off;
			PlayerPrefs.SetInt("sound_on",1);
			music.Pause();
		}
	}
	
}
