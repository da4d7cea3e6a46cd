/*
 * Loads the scene named by levelname three seconds after start.
 */
using UnityEngine;

public class transScript : MonoBehaviour {

	public string levelname; 

	void Start () {
		Invoke("newLevel",3.0f);
	}

	public void newLevel(){
		Application.LoadLevel(levelname);
	}
}
