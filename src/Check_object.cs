using UnityEngine;

/// <summary>
/// The trigger of the falling furniture: FallFurniture reads check (1: the chair is thrown, 2: the
/// table, 3: done) and sets isMove.
/// </summary>
public class Check_object : MonoBehaviour
{
    public int check;
    public bool isMove;

    // The player's first entry starts the sequence.
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player") && check == 0)
        {
            check = 1;
        }
    }
}
