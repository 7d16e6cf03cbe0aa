using UnityEngine;

/// <summary>
/// Brings the intro back when the credits end.
/// </summary>
public class introscript : MonoBehaviour
{

public GameObject introscreen;

public void introon()
{
introscreen.SetActive(true);
}

}
