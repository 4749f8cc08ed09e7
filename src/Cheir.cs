using UnityEngine;

/// <summary>
/// The chair that Phone sets going and Stop_cheir stops: while active it moves along its own
/// forward direction.
/// </summary>
public class Cheir : MonoBehaviour
{
    public bool isActive;
    public AudioClip stop;
    public float speed = 1;

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            transform.position += transform.forward * speed * Time.deltaTime;
        }
    }
}
