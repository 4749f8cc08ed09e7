using UnityEngine;
using UnityEngine.UI;
public class Button_ID : MonoBehaviour {
	public int Id;
	// Use this for initialization
	void Start () {
		// Assigns Id to itself, which changes nothing.
		Id = Id;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
