/*
 * GoMenu shows a black image and fades it from transparent to opaque over about one second, then
 * loads scene index 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameMenu : MonoBehaviour {
	public Image black;
	float opacity;
	bool isTap;
	void Start () {
		black.enabled = false;
		// The image starts fully transparent because opacity begins at 0.
		black.color = new Color(black.color.r,black.color.g,black.color.b,opacity);
	}
	public void GoMenu(){
		black.enabled = true;
		isTap = true;
	}
	void Update () {
		if (isTap) {
			if (opacity < 1f) {
				opacity+=Time.deltaTime;
				black.color = new Color(black.color.r,black.color.g,black.color.b,opacity);
			}
			else{
				UnityEngine.Application.LoadLevel(0);
			}
		}
	}
}
