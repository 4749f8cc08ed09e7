using UnityEngine;

public class CheckScream : MonoBehaviour {
	GameObject checkscr;
	bool isEnter;
	public bool isCheck;
	// Use this for initialization
	void Start () {
	    checkscr = gameObject;
	}
	/// <summary>
	/// Fires once on the first object that enters, whatever its tag.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (isEnter == false) {
			isCheck = true;
			isEnter = true;
		}
	}
}
