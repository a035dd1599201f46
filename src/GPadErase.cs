/*
 * Hides this object's sprite except on Android and iPhone, so it only appears on mobile.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GPadErase : MonoBehaviour {
	void Start () {
		if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer){
			GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
