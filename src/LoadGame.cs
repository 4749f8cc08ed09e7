/*
 * Loads scene 1 asynchronously at start and updates the text with the rounded percentage each
 * frame until loading is done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LoadGame : MonoBehaviour {
	public Text currLoad;
	int numLoad;
	// Use this for initialization
	void Start () {
		StartCoroutine ("launchLevel");
	}
	IEnumerator launchLevel(){
		AsyncOperation async =	Application.LoadLevelAsync (1);
		while (!async.isDone) {
			numLoad = Mathf.RoundToInt(async.progress*100);
			currLoad.text = "Loading " + numLoad.ToString() + "%";
			yield return true;
		}
	}
}
