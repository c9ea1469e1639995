/*
 * Reports every 0.1 s whether a collider tagged Enemy_Trigger or Enemy_Shield touched this
 * trigger: the flag resets to "N", OnTriggerStay2D may set "Y" during the wait, then the result
 * goes to Set_EnemyNear on this object's grandparent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyCheckTrigger_Cntr : MonoBehaviour {


		GameObject Slime_Default;

		string CheckEnemyNearBy = "N";

    void Awake()
	{
		Slime_Default = transform.parent.gameObject;

	}

	void Start () {
		StartCoroutine ("CheckEnemyNear");
	}

    void OnTriggerStay2D(Collider2D col)
    {
       if (col.tag.Equals ("Enemy_Trigger") || col.tag.Equals ("Enemy_Shield")) {
			CheckEnemyNearBy = "Y";
		}
    }

	IEnumerator CheckEnemyNear()
	{
		while (true) {
            CheckEnemyNearBy = "N";
			yield return new WaitForSeconds (0.1f);
			Slime_Default.transform.parent.gameObject.SendMessage ("Set_EnemyNear", CheckEnemyNearBy);
		}
	}

}
