/*
 * Draws a 20-segment energy bar in which at most one segment object is shown for the damage in
 * count: 0 shows e20, each point moves one segment down, and 20 shows none. block and fullhit add
 * one or two points, healer removes up to six, and injury sets a fixed level. Each of them then
 * redraws through hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class energybar : MonoBehaviour
{

public GameObject e20;
public GameObject e19;
public GameObject e18;
public GameObject e17;
public GameObject e16;
public GameObject e15;
public GameObject e14;
public GameObject e13;
public GameObject e12;
public GameObject e11;
public GameObject e10;
public GameObject e9;
public GameObject e8;
public GameObject e7;
public GameObject e6;
public GameObject e5;
public GameObject e4;
public GameObject e3;
public GameObject e2;
public GameObject e1;

public int count;

// Use this for initialization
void Start ()
{

}

// Update is called once per frame
void Update ()
{

}

public void alloff()
{
e20.SetActive(false);
e19.SetActive(false);
e18.SetActive(false);
e17.SetActive(false);
e16.SetActive(false);
e15.SetActive(false);
e14.SetActive(false);
e13.SetActive(false);
e12.SetActive(false);
e11.SetActive(false);
e10.SetActive(false);
e9.SetActive(false);
e8.SetActive(false);
e7.SetActive(false);
e6.SetActive(false);
e5.SetActive(false);
e4.SetActive(false);
e3.SetActive(false);
e2.SetActive(false);
e1.SetActive(false);
}

public void restart()
{
alloff();
count = 0;
e20.SetActive(true); 
}

public void block()
{
count++;
hit();
}

public void fullhit()
{
count = count + 2;
hit();
}

/// <summary>
/// Hides all segments first so only the one for count stays on; count 3 shows e17. Any count above
/// 20 also leaves none shown.
/// </summary>
public void hit()
{

alloff();

if (count == 0)
{
e20.SetActive(true); 
}
if (count == 1)
{
e19.SetActive(true); 
}
if (count == 2)
{
e18.SetActive(true); 
} 
if (count == 3)
{
e17.SetActive(true); 
}
if (count == 4)
{
e16.SetActive(true); 
}
if (count == 5)
{
e15.SetActive(true); 
}
if (count == 6)
{
e14.SetActive(true); 
}
if (count == 7)
{
e13.SetActive(true);  
}
if (count == 8)
{
e12.SetActive(true);  
}
if (count == 9)
{
e11.SetActive(true);  
}
if (count == 10)
{
e10.SetActive(true);   
}
if (count == 11)
{
e9.SetActive(true);  
    
}
if (count == 12)
{
e8.SetActive(true);
}
if (count == 13)
{
e7.SetActive(true);
}
if (count == 14)
{
e6.SetActive(true); 
}
if (count == 15)
{
e5.SetActive(true);
}
if (count == 16)
{
e4.SetActive(true); 
}
if (count == 17)
{
e3.SetActive(true); 
}
if (count == 18)
{
e2.SetActive(true);
}
if (count == 19)
{
e1.SetActive(true);
}
if (count == 20)
{
alloff();
}


} 


public void healer()
{
// count 10 becomes 4 and shows e16, while values under 7 drop to 0, so healing never pushes the
// damage below zero.
if (count < 7)
{
count = 0;
}
if (count > 6)
{
count = count - 6;
}
hit();
}

public void injury()
{
// Sets damage to 10 regardless of its current value, which shows e10.
count = 10;
hit();
}



}
