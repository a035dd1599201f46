/*
 * On Android or iPhone, each frame sets the orthographic size to 1.2 scaled by how much taller
 * than a 50:30 shape the screen is.
 */
using UnityEngine;

public class CameraSizeSet : MonoBehaviour{
	public static int screenw;
	public static int screenh;

	void Update(){
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			screenw = Screen.width;
			screenh = Screen.height;

			// E.g. 1920x1080 gives 0.94, so 1.2; 1080x1920 gives about 2.96, so about 3.56.
			if(screenh / 30f / (screenw / 50f) <= 1f){
				gameObject.GetComponent<Camera>().orthographicSize = 1.2f;
			}
			else{
				gameObject.GetComponent<Camera>().orthographicSize = screenh / 30f / (screenw / 50f) * 1.2f;
			}
		}
	}
}
