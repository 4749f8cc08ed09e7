using UnityEngine;

public class EnemyAnim : MonoBehaviour
{
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Sets the attack state on the enemy's Animator.
    /// </summary>
    public void Attack()
    {
        anim.SetBool("Attack", true);
    }
}
