/*
 * On the player's first trigger entry, this starts the phone ringing and moves the phone to layer
 * 8; check blocks repeats.
 */
using UnityEngine;

public class PhoneCheck : MonoBehaviour
{
    public bool check;
    public Phone phone;
    private void OnTriggerEnter(Collider other) 
     {
        if(other.CompareTag("Player") && !check)
        {
            phone.play = true;
            check = true;
            phone.gameObject.layer = 8;
        }
     }

    void Start()
    {
        
    }
    void Update()
    {
        
    }
}
