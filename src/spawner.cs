/*
 * Spawns a baddie copy here every 10 seconds, the first after 10.
 */
using UnityEngine;

public class spawner : MonoBehaviour {

	public GameObject baddie;

		private void Start () {
		InvokeRepeating("spawnthem", 10.0f, 10.0f);
	}		
	
	public void spawnthem(){
	Instantiate(baddie, transform.position, Quaternion.identity);
	}

}
