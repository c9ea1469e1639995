using System.Collections;
using UnityEngine;

public class Jump_Check_Cntr : MonoBehaviour {

	Slime_Cntr SC;

	[HideInInspector]
	public float Jump_Reset_Time;
	public float Jump_Reset_delay = 0.05f;
	GameObject Shadow;

	ArrayList arr = new ArrayList();

	void Awake()
	{

	}
	// Use this for initialization
	void Start ()
	{
		// Keeps this check from detecting the slime's own body.
		Physics2D.IgnoreCollision(GetComponent<BoxCollider2D>(), transform.parent.GetComponent<BoxCollider2D>());

		Shadow = transform.parent.Find("Shadow").gameObject;
		SC = transform.parent.GetComponent<Slime_Cntr>();

	}
	
	// Update is called once per frame
	void Update () {

		// Grows by 0.1 per second, so the default 0.05 delay lets jumps reset at most every 0.5 s.
		Jump_Reset_Time = Jump_Reset_Time + 0.1f * Time.deltaTime;
	}

	void OnTriggerStay2D(Collider2D col)
	{
		//Test_Platform 혹은 지형 혹은 블록레일 위에 있을 때
		if(Jump_Reset_Time > Jump_Reset_delay)
		{
			if(col.gameObject.layer.Equals(28) || col.gameObject.layer.Equals(31))
			{

				SC.Jump_Count = 0;
				Jump_Reset_Time = 0;

			}
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{

	}
}
