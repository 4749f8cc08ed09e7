/*
 * Toggles a toy that spins and plays music. While on, it turns 2 degrees about z each frame and
 * sits on layer 8. When toggled off, it goes back to layer 0 and stops its audio. The second
 * Toggle call plays the hor clip once and sets the enemy's num to 1.
 */
using UnityEngine;

public class ToyRotate : MonoBehaviour
{

    private AudioSource aud;
    public AudioClip music, hor;
    public bool rotate;
    public Enemy enemy;
    int num;


    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
        gameObject.layer = 0;
    }

    public void Toggle()
    {
        num++;

        rotate = !rotate;

        if(rotate == false)
        {
            gameObject.layer = 0;
            aud.Stop();
        }
        if (rotate == true)
        {
            aud.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(num == 2)
        {
            aud.PlayOneShot(hor);
            enemy.num = 1;
            // Moving num past 2 keeps this block from running again.
            num++;
        }
        if (rotate)
        {
            // The music restarts whenever nothing is playing, so it repeats for as long as the toy
            // spins.
            if (!aud.isPlaying)
            {
                aud.PlayOneShot(music);
            }

            transform.Rotate(0, 0, 2f);
            gameObject.layer = 8;
        }
    }
}
