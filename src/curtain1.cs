using UnityEngine;

/// <summary>
/// Returns the curtain to idle on restart.
/// </summary>
public class curtain1 : MonoBehaviour
{


private Animator anim;
private int idleHash = Animator.StringToHash("idle");  

// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

// Update is called once per frame
void Update ()
{

}

public void restart()
{
anim.SetTrigger(idleHash);   
}

}
