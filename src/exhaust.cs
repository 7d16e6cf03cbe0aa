using UnityEngine;

/// <summary>
/// Switches between the start and post animations on request.
/// </summary>
public class exhaust : MonoBehaviour
{

public int count;


private Animator anim;

private int postHash = Animator.StringToHash("post");
private int startHash = Animator.StringToHash("start");

// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

// Update is called once per frame
void Update ()
{
}

/// <summary>
/// Plays the start animation.
/// </summary>
public void tester()
{
    anim.SetTrigger(startHash);  
}

public void rest()
{
    anim.SetTrigger(postHash);  
}


}
