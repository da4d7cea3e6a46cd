/*
 * Sets this object's UI text to the loaded scene's name at start.
 */
using UnityEngine;

public class textChanger : MonoBehaviour {
	
	void Start ()	{
		gameObject.GetComponent<UnityEngine.UI.Text>().text = Application.loadedLevelName;

	}
}
