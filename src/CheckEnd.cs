/*
 * When the player enters with a gold count of exactly 9, this sets the enemy to state 3 and turns
 * on the end screen 1.2 seconds later.
 */
using UnityEngine;

public class CheckEnd : MonoBehaviour {
	public ShowGoldNum num;
	public Enemy enemy;
	bool check, end;
	float maxTime = 1.2f;
	public EndGameScript obj;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player") && num.num == 9 && check == false) {
			enemy.num = 3;
			// check stops the trigger from firing twice.
			check = true;
			end = true;
		}
	}
	// Update is called once per frame
	void Update () {
		if (end) {
			if (maxTime>0){
				maxTime-=Time.deltaTime;
			}
			else{
				obj.On = true;
				end = false;
			}
		}
	}
}
