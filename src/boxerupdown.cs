using UnityEngine;

/// <summary>
/// Fires the up-down animation on each tap.
/// </summary>
public class boxerupdown : MonoBehaviour
{


private Animator anim;

private int updownHash = Animator.StringToHash("updown");



// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

// Update is called once per frame
void Update ()
{

} 

public void tap()
{
anim.SetTrigger(updownHash);  
}


}
