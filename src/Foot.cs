/*
 * Plays footsteps while the joystick is pushed. Update adds time and, each time it reaches
 * _timeout, resets and calls walking. walking raycasts down up to height units and plays a random
 * clip from the array whose tag matches the surface hit.
 */
using UnityEngine;

public class Foot : MonoBehaviour
{
    public AudioClip[] grass;
    public AudioClip[] stone;
    public AudioClip[] wood;
    public Joystick joy;

    private float timeout;
    public float _timeout;
    public float height = 2;

    // Update is called once per frame
    void Update()
    {
        // timeout keeps its value when the stick is released, so counting resumes from there on
        // the next push.
        if(joy.InputDirection.magnitude != 0)
        {
        if(timeout < _timeout)
        {
            timeout += Time.deltaTime;
        }
        else
        {
        timeout = 0;
        walking();
                      
        }
        }
    }
    

    void walking()
    {
    AudioSource audSourse = GetComponent<AudioSource>();
    Ray ray = new Ray(transform.position, Vector3.down);
    RaycastHit hit;
    if(Physics.Raycast(ray, out hit,height))
    {
        if(hit.collider.CompareTag("grass"))
        {
        audSourse.PlayOneShot(grass[Random.Range(0, grass.Length)]);
        }
        if(hit.collider.CompareTag("stone"))
        {
        audSourse.PlayOneShot(stone[Random.Range(0, stone.Length)]);
        }
        if(hit.collider.CompareTag("wood"))
        {
        audSourse.PlayOneShot(wood[Random.Range(0, wood.Length)]);
        }
    }
    }
}
