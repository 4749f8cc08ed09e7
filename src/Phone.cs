using UnityEngine;

public class Phone : MonoBehaviour
{
    AudioSource aud;
    public AudioClip phone;
    public AudioClip answer;
    public AudioClip up;
    public Cheir cheir;
    public bool play;
    bool upp;
    float maxTime;
    float maxTime2;
    float maxTime3;
// Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();  
        gameObject.layer = 0;
        // The wait after answering ends 2.4 s before the answer clip finishes.
        maxTime3 = answer.length - 2.4f;
    }

    // Update is called once per frame
    void Update()
    {
        // While ringing, the ring clip repeats with a 0.5 s gap.
        if(play)
        {
            if(maxTime > 0)
            {
                maxTime -= Time.deltaTime;
            }
            else
            {
                aud.PlayOneShot(phone);
                maxTime = phone.length + 0.5f;
            }
        }
        // After pickup it waits for the pickup clip plus 0.5 s. It then plays the answer when the
        // source is idle, and once maxTime3 runs out it activates the chair.
        if(!play)
        {
            if(maxTime2 > 0)
            {
                maxTime2 -= Time.deltaTime;
                upp = true;
            }
            else if(upp == true && maxTime2 <= 0)
            {
                if(!aud.isPlaying)
                {
                    aud.PlayOneShot(answer);
                    gameObject.layer = 0;
                }                
                if(maxTime3 > 0)
                {
                    maxTime3 -= Time.deltaTime;
                }
                else
                {
                    upp = false;
                    cheir.isActive = true;
                }
            }
        }
    }

    /// <summary>
    /// Re-enabling the source cuts the ringing. Answering has effect only while ringing.
    /// </summary>
    public void Unswer()
    {
        aud.enabled = false;
        aud.enabled = true;
        if(play)
        {
            play = false;
            upp = true;
            aud.PlayOneShot(up);
            maxTime2 = up.length + 0.5f;
        }
    }
}
