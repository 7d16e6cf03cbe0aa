using UnityEngine;

/// <summary>
/// Trigger hooks for fist contacts.
/// </summary>
public class fists : MonoBehaviour
{


// Use this for initialization
void Start ()
{

}

// Update is called once per frame
void Update ()
{

}

void OnTriggerEnter(Collider other)
{
 // These tags are detected but none of them has any effect.
 if (other.tag == "zombienose")
{
}

if (other.tag == "zombiebody")
{
}

if (other.tag == "zombiebody21")
{
}


}



}
