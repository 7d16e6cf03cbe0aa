using UnityEngine;

/// <summary>
/// The hell of one slay tier; hellz starts its animation once per cave visit.
/// </summary>
public class hell4 : MonoBehaviour
{


private Animator anim;
private int hellzHash = Animator.StringToHash("hellz");

// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

public void hellz()
{
anim.SetTrigger(hellzHash);
}

}
