/*
 * Keeps an axe floating beside its parent's body with a small vertical bob that starts on enable
 * and steps about every 5 ms. The hit range is measured once in Awake, and Damage and
 * Sword_Distance are set from outside.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Axe_Cntr : MonoBehaviour
{
	// HideInInspector
	[HideInInspector] public GameObject Slime_Default;
	[HideInInspector] public GameObject Axer;
	[HideInInspector] public Vector3 Sword_Range;
	
	private GameObject Sword;
	private GameObject Damage_Point;
	public Vector3 Sword_Distance;
	public float Damage;

	private Axer_Cntr AXRC;
	private ArrayList Arr_Ani = new ArrayList();
	private ArrayList arr = new ArrayList();

	private float WaveAmount;
	private float WaveAmountPlus = 0.004f;
	private float WaveAmountWidth = 0.1f;

	private Hashtable HT = new Hashtable();

	private void Awake()
	{
		Axer = transform.parent.gameObject;
		AXRC = Axer.GetComponent<Axer_Cntr>();

		Slime_Default = transform.parent.Find("Slime_Default").gameObject;		

		Sword = this.gameObject;
		Damage_Point = Sword.transform.Find("Damage_Point").gameObject;
		// The hit range is the damage box size scaled by the axe's own X scale.
		Sword_Range = Damage_Point.GetComponent<BoxCollider2D>().size * transform.localScale.x;		
	}

	void OnEnable()
	{
		StartCoroutine("IE_WaveAmount");		
	}
	

	private IEnumerator IE_WaveAmount()
	{
		while(true)
		{		
			// The offset moves 0.4 units per second and reverses direction at ±0.1.
			WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;

			if(WaveAmount > WaveAmountWidth)
			{
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			else if(WaveAmount < -1 * WaveAmountWidth)
			{
				WaveAmount = -1 * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			
			// Multiplying by the parent's X scale mirrors the offset to the other side when that
			// scale is negative.
			transform.position = Slime_Default.transform.position + new Vector3(Sword_Distance.x ,Sword_Distance.y + WaveAmount,0) * Axer.transform.localScale.x;

			yield return new WaitForSeconds(0.005f);
		}
	}


	public void Die()
	{
		Destroy(this.gameObject);
	}

	IEnumerator Reload()
	{		
		yield return new WaitForSeconds(0f);
		
	}


}	
