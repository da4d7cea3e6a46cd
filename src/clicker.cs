/*
 * Loads whichever scene is named by the string passed to newLevel.
 */
using UnityEngine;

public class clicker : MonoBehaviour {

	public void newLevel(string scenename)
	{
		Application.LoadLevel(scenename);
	}

}
