/*
 * Lets the stair soldier script run for 3.2 seconds after start, then switches it off and hands
 * control to the SoldierAI component.
 */
using UnityEngine;

public class TopEnemyActivation : MonoBehaviour
{

    public StairSoldierAI stairSoldier;
    public SoldierAI soldierAI;
    public virtual void Start()
    {
        stairSoldier.enabled = true;
        soldierAI.enabled = false;
        Invoke("delayInvoke", 3.2f);
    }

    public virtual void delayInvoke()
    {
        stairSoldier.enabled = false;
        soldierAI.enabled = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
}
