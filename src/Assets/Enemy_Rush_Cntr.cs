/*
 * Keeps a trigger zone at an offset from its sibling "Enemy" object and makes that enemy dash
 * sideways by RushForce.x over half a second when a Slime_Default collider enters or leaves the
 * zone. A coroutine adds one to RushTime every second. A rush starts only when RushTime is greater
 * than RushDelay and Enemy_Class reports "Idle". Starting a rush resets the count and sends
 * ChangeStatus so the enemy switches to "Action".
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Rush_Cntr : MonoBehaviour
{
    GameObject Enemy;
    Enemy_Class EC;

    /// <summary>
    /// Compared against a whole-second counter. With RushDelay 3, four ticks (RushTime 4) must
    /// pass.
    /// </summary>
    public float RushDelay;
    public float RushTime;
    public Vector2 Distance;
    public Vector3 RushForce;


    ArrayList arr = new ArrayList();

    void Awake()
    {
        Enemy = transform.parent.Find("Enemy").gameObject;
        EC = Enemy.GetComponent<Enemy_Class>();
    }

    // Use this for initialization
    void Start()
    {
        // Runs once, so the zone keeps the enemy's scale from Start. A negative x scale also flips
        // the zone.
        transform.localScale = transform.localScale * Enemy.transform.localScale.x;
        StartCoroutine("IE_RushTimeCheck");
    }

    // Update is called once per frame
    void Update()
    {
        // Same offset rule as the gun: the y offset is also multiplied by the enemy's x scale.
        transform.position = new Vector3(Enemy.transform.position.x + Distance.x * Enemy.transform.localScale.x, Enemy.transform.position.y + Distance.y * Enemy.transform.localScale.x, 0);
    }

    IEnumerator IE_RushTimeCheck()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            RushTime += 1;
        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Equals("Slime_Default"))
        {
            if (RushTime > RushDelay)
            {
                if (EC.Enemy_Status.Equals("Idle"))
                {
                    RushTime = 0;
                    StartCoroutine("IE_Rush");
                }
            }
        }
    }

    /// <summary>
    /// Leaving the zone can start a rush under the same conditions as entering it.
    /// </summary>
    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag.Equals("Slime_Default"))
        {
            if (RushTime > RushDelay)
            {
                if (EC.Enemy_Status.Equals("Idle"))
                {
                    RushTime = 0;
                    StartCoroutine("IE_Rush");
                }
            }
        }
    }

    IEnumerator IE_Rush()
    {
        // Stops any running tweens on the enemy so the dash does not combine with earlier
        // movement.
        Enemy.transform.DOKill();

        // Moves relative to the current position: x=2 with RushForce.x 5 ends at 7 after 0.5 s.
        // RushForce y and z are ignored here.
        Enemy.transform.DOMoveX(Enemy.transform.position.x + RushForce.x, 0.5f);

        arr.Clear();
        arr.Add("Action");
        arr.Add(2f);
        Enemy.SendMessage("ChangeStatus", arr);

        yield return new WaitForSeconds(0);
    }
    IEnumerator IE_JumpRush()
    {
        Enemy.transform.DOKill();

        // Uses the full RushForce vector, with one jump of height 2 over 0.5 s.
        Enemy.transform.DOJump(Enemy.transform.position + RushForce, 2f , 1 , 0.5f);

        arr.Clear();
        arr.Add("Action");
        arr.Add(2f);
        Enemy.SendMessage("ChangeStatus", arr);

        yield return new WaitForSeconds(0);
    }
}
