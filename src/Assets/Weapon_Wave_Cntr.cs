/*
 * Bobs the object up and down. A coroutine started on each enable swings WaveAmount between -0.1
 * and 0.1 and adds a small share of it to the y position on each step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Weapon_Wave_Cntr : MonoBehaviour {

	/// <summary>
	/// Acts as vertical speed and keeps its value across disable and enable.
	/// </summary>
	float WaveAmount;
	float WaveAmountPlus = 0.004f;
	float WaveAmountWidth = 0.1f;
	
	void OnEnable()
	{
		StartCoroutine("IE_WaveAmount");
	}
	
	IEnumerator IE_WaveAmount()
	{
		// A random start delay of 0 to 1 second keeps copies enabled together from moving in step.
		yield return new WaitForSeconds(Random.RandomRange(0f, 1f));
		
		while(true)
		{
			// For example, a deltaTime of 0.016 adds 0.004 × 1.6 = 0.0064 per step.
			WaveAmount += (WaveAmountPlus * Time.deltaTime * 100);
			// At either limit the value is clamped and the step's sign flips, so it sweeps back
			// the other way.
			if(WaveAmount > WaveAmountWidth)
			{
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			
			else if(WaveAmount < -1*WaveAmountWidth)
			{
				WaveAmount = -1*WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			
			// Moves at most 0.1 × 0.02 = 0.002 units per step.
			transform.position += new Vector3(0, WaveAmount*0.02f, 0);
			// The wait resumes no sooner than a later frame, so this runs at most once per frame.
			yield return new WaitForSeconds(0.005f);
		}
	}
}
