/*
 * The first time the player enters this trigger, plays the start clip unless audio is already
 * playing. It also gives every Random_open under the object named Cupboard a random number of
 * flips. check makes this happen only once.
 */
using UnityEngine;

public class Tumbochka_check : MonoBehaviour
{
    GameObject tumb;
    public Random_open[] open;
    public bool check;
    AudioSource aud;
    public AudioClip start;

    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
        tumb = GameObject.Find("Cupboard");
        open = tumb.GetComponentsInChildren<Random_open>();
    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            if (!check)
            {
                if (!aud.isPlaying)
                {
                    aud.PlayOneShot(start);
                }
                for (int i = 0; i < open.Length; i++)
                {
                    // The integer form of Random.Range excludes the upper bound, so each door gets
                    // 13 to 18 flips.
                    open[i].num = Random.Range(13, 19);
                }
                check = true;
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
