/*
 * One-shot trap. When the player enters, Update slams the linked door if it is open. After about
 * half a second it locks the door, plays a laugh on the hero's source and sets act.active. isCheck
 * stops repeats.
 */
using UnityEngine;

public class Laugh : MonoBehaviour
{
    AudioSource audiol;
    public AudioClip laugh;
    public AudioClip hardClose;
    bool isCheck;
    bool enter;
    public GameObject hero;
    public OpenDoors door;
    public float seconds;
    public Sounds act;

    // Start is called before the first frame update
    void Start()
    {
        audiol = hero.GetComponent<AudioSource>();
    }

    private void OnTriggerEnter(Collider other) 
    {
        if(other.CompareTag("Player") && !isCheck)
        {
            enter = true;
        }    
    }
    // Update is called once per frame
    void Update()
    {
        if(enter && !isCheck)
        {
            if(!door.isclose)
            {
            // Disabling the door's source makes ChangeDoorState skip its closing clip, so only
            // hardClose is heard.
            door.audioSourse.enabled = false;    
            door.ChangeDoorState();
            audiol.PlayOneShot(hardClose);
            door.audioSourse.enabled = true;
            }
            if(seconds < 0.5f)
            {
            seconds += Time.deltaTime; 
            }
            else
            {
            door.isLocked = true;
            audiol.PlayOneShot(laugh);
            isCheck = true;
            act.active = true;
            }
        }
    }
}
