using UnityEngine;

/// <summary>
/// Replays the intro animation when the intro screen opens again.
/// </summary>
public class introanim : MonoBehaviour
{


private Animator anim;
private int restartHash = Animator.StringToHash("restart");

// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

public void restart()
{
anim.SetTrigger(restartHash);
}

}
