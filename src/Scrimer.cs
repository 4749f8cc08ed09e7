using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds an Image field only; Start and Update do nothing.
/// </summary>
public class Scrimer : MonoBehaviour
{
    Image scrimer;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
