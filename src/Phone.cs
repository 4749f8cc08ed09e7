using UnityEngine;

public class Phone : MonoBehaviour
{
    AudioSource aud;
    public AudioClip phone;
    public AudioClip answer;
    public AudioClip up;
    public Cheir cheir;
    public bool play;
    bool pickedUp;
    float ringTime;
    float pickUpTime;
    float answerTime;
// Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();  
        gameObject.layer = 0;
        // The wait after answering ends 2.4 s before the answer clip finishes.
        answerTime = answer.length - 2.4f;
    }

    // Update is called once per frame
    void Update()
    {
        // While ringing, the ring clip repeats with a 0.5 s gap.
        if(play)
        {
            if(ringTime > 0)
            {
                ringTime -= Time.deltaTime;
            }
            else
            {
                aud.PlayOneShot(phone);
                ringTime = phone.length + 0.5f;
            }
        }
        // After pickup it waits for the pickup clip plus 0.5 s. It then plays the answer when the
        // source is idle, and once answerTime runs out it activates the chair.
        if(!play)
        {
            if(pickUpTime > 0)
            {
                pickUpTime -= Time.deltaTime;
                pickedUp = true;
            }
            else if(pickedUp == true && pickUpTime <= 0)
            {
                if(!aud.isPlaying)
                {
                    aud.PlayOneShot(answer);
                    gameObject.layer = 0;
                }                
                if(answerTime > 0)
                {
                    answerTime -= Time.deltaTime;
                }
                else
                {
                    pickedUp = false;
                    cheir.isActive = true;
                }
            }
        }
    }

    /// <summary>
    /// Re-enabling the source cuts the ringing. Answering has effect only while ringing.
    /// </summary>
    public void Answer()
    {
        aud.enabled = false;
        aud.enabled = true;
        if(play)
        {
            play = false;
            pickedUp = true;
            aud.PlayOneShot(up);
            pickUpTime = up.length + 0.5f;
        }
    }
}
