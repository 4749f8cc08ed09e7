using UnityEngine;
using UnityEngine.UI;
public class Button_ID : MonoBehaviour {
	public int Id;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
