using UnityEngine;

/// <summary>
/// Plays the coffin animation on trigger contact.
/// </summary>
public class coffin : MonoBehaviour
{


private Animator anim;

private int openHash = Animator.StringToHash("open");
private int open2Hash = Animator.StringToHash("open2");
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

void OnTriggerEnter(Collider other)
{
 // Contact with zombienose is detected but does nothing.
 if (other.tag == "zombienose")
{
}

if (other.tag == "zombienose2")
{
//open
anim.SetTrigger(open2Hash);  
}




if (other.tag == "coffinboxidle")
{
//idle
anim.SetTrigger(idleHash);  
}

}



}
