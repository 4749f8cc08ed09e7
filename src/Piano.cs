/*
 * Start hides the piano light and death text. On the player's first trigger entry, the piano clip
 * plays on the piano's source, the light turns on and the text appears. playpiano keeps it from
 * repeating.
 */
using UnityEngine;

public class Piano : MonoBehaviour
{
    public GameObject piano;
    public GameObject textDeath;
    public AudioClip playPiano;
    public Light pianolight;
    AudioSource audioSourse;
    bool playpiano;
    // Start is called before the first frame update
    void Start()
    {
        pianolight.enabled = false;
        audioSourse = piano.GetComponent<AudioSource>(); 
        textDeath.SetActive(false);
    }

    private void OnTriggerEnter(Collider other) 
     {
        if(other.CompareTag("Player") && !playpiano)
        {
            audioSourse.PlayOneShot(playPiano);
            pianolight.enabled = true;
            playpiano = true;
            textDeath.SetActive(true);
        }
     }
    void Update()
    {
        
    }
}
