using UnityEngine;

/// <summary>
/// The title on the intro screen: it comes in with starting and goes out with closing.
/// </summary>
public class begintitle : MonoBehaviour
{


private Animator anim;
private int startingHash = Animator.StringToHash("starting");
private int closingHash = Animator.StringToHash("closing");

// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

public void starting()
{
anim.SetTrigger(startingHash);
}

public void closing()
{
anim.SetTrigger(closingHash);
}

}
