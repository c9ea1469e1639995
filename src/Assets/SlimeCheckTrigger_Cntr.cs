/*
 * Reports to the sibling Enemy every 0.1 s, as "Y" or "N", whether a Slime_Default or Shield
 * collider stayed in this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlimeCheckTrigger_Cntr : MonoBehaviour
{
    GameObject Enemy;
    string CheckSlimeNearBy = "N";

    void Awake()
    {
        Enemy = transform.parent.Find("Enemy").gameObject;
    }

    private void OnEnable()
    {
        StartCoroutine("CheckSlimeNear");
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.tag.Equals("Slime_Default") || col.tag.Equals("Shield"))
        {
            CheckSlimeNearBy = "Y";
        }
    }

    /// <summary>
    /// Reset, wait, then send: OnTriggerStay2D sets "Y" during the wait, so each report covers one
    /// interval.
    /// </summary>
    IEnumerator CheckSlimeNear()
    {
        while (true)
        {
            CheckSlimeNearBy = "N";
            yield return new WaitForSeconds(0.1f);
            Enemy.SendMessage("Set_SlimeNear", CheckSlimeNearBy);
        }
    }
}
