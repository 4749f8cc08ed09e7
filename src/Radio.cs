/*
 * The player entering starts a radio event. While currTime counts up to StartSound's length, that
 * clip plays once. Then Event plays once, and the radio spins 15 degrees per second about y while
 * maxTime counts down to zero; check then turns off.
 */
using UnityEngine;

public class Radio : MonoBehaviour
{
    public GameObject radio;
    public AudioClip StartSound;
    public AudioClip Event;
    AudioSource audios;
    public bool check;
    public bool play;
    private Vector3 rotate = new Vector3(0, 15, 0);
    float currTime;
    public float maxTime = 1;
    // Start is called before the first frame update
    void Start()
    {
        audios = radio.GetComponent<AudioSource>();
        // maxTime serves twice: first as the limit for currTime, then as the spin countdown, so
        // the spin lasts about as long as StartSound.
        maxTime = StartSound.length;
    }

    private void OnTriggerEnter(Collider other) 
    {
        if(other.CompareTag("Player") && !play && !check)
        {
            check = true;
        }
    }
    
    void Update()
    {
        if(check)
        {
            if(currTime < maxTime)
            {
                if(!play)
                {
                audios.PlayOneShot(StartSound);
                play = true;
                }
                currTime += Time.deltaTime;
            }
            else
            {
                if(play)
                {
                audios.PlayOneShot(Event); 
                play = false;
                }
                if(maxTime > 0)
                {
                maxTime -= Time.deltaTime;
                radio.transform.Rotate(rotate * Time.deltaTime);
                }
                else
                {
                    check = false;
                }
            }
        }  
    }
}
