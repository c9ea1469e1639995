/*
 * Draws short-lived tracer lines between two points and recycles their objects. CallLine runs a
 * coroutine that takes a line object from the stack for its type, or loads a new one from
 * Resources when that stack is empty. The coroutine positions the line, shows it for 0.05 s and
 * hands it to UncallLine, which hides it and pushes it back. Pooled objects are never destroyed,
 * so each stack grows to the peak number of lines shown at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;


public class BulletLineManager_Cntr : MonoBehaviour  {

    /// <summary>
    /// Inactive line objects waiting for reuse, one stack per line type.
    /// </summary>
    Stack<GameObject> StackGunner_Gun_Line = new Stack<GameObject>();
    Stack<GameObject> StackEnemy_Gun_Line = new Stack<GameObject>();

    void Start()
    {        
        
    }	
		
    /// <summary>
    /// HT_Line must hold a string "Type" and Vector3 values under "StartPoint" and "EndPoint";
    /// unboxing a missing point throws. Types other than the two handled draw nothing.
    /// </summary>
    public void CallLine(Hashtable HT_Line)
    {
        StartCoroutine("IE_CallLine", HT_Line);
    }

    IEnumerator IE_CallLine(Hashtable HT_Line) {
        
		LineRenderer lineRenderer = GetComponent<LineRenderer>();        
		string Type = (string)HT_Line["Type"];
		Vector3 StartPoint = (Vector3)HT_Line["StartPoint"];	
		Vector3 EndPoint = (Vector3)HT_Line["EndPoint"];

        Hashtable HT_UnCallLine = new Hashtable();        
          
        
        switch (Type)
        {

            case "Gunner_Gun_Line":

                GameObject ObjectLine;
                
                // Player tracers are skipped entirely when the EffectDown preference is 1 or more;
                // enemy tracers ignore it.
                if(ObscuredPrefs.GetInt("EffectDown") < 1) {



                    if(StackGunner_Gun_Line.Count < 1) {
                        ObjectLine = Instantiate(Resources.Load("Prefab/BulletLine/BulletLine_Common_Prefab")) as GameObject;
                    } else {
                        ObjectLine = StackGunner_Gun_Line.Pop();
                    }

                    lineRenderer = ObjectLine.GetComponent<LineRenderer>();

                    lineRenderer.SetWidth(0.1f, 0.1f);
                    lineRenderer.SetColors(new Color(0.5f, 0.5f, 0.5f, 1), new Color(0.5f, 0.5f, 0.5f, 1));
                    lineRenderer.SetPosition(0, StartPoint);
                    lineRenderer.SetPosition(1, EndPoint);
                    lineRenderer.transform.position = StartPoint;
                    lineRenderer.sortingLayerName = "Player's Bullet";


                    ObjectLine.SetActive(true);
                    // The wait counts scaled time, so during slow motion the line stays visible
                    // longer.
                    yield return new WaitForSeconds(0.05f); 
                    HT_UnCallLine.Clear();	HT_UnCallLine.Add("Type", "Gunner_Gun_Line");	HT_UnCallLine.Add("ObjectLine", ObjectLine);
                    // Hands the object back to the same stack it was taken from.
                    UncallLine(HT_UnCallLine);
                }

            break;

            case "Enemy_Gun_Line":            

                    if(StackEnemy_Gun_Line.Count < 1) {
                        ObjectLine = Instantiate(Resources.Load("Prefab/BulletLine/BulletLine_Common_Enemy")) as GameObject;
                    } else {
                        ObjectLine = StackEnemy_Gun_Line.Pop();
                    }

                    lineRenderer = ObjectLine.GetComponent<LineRenderer>();
                
                lineRenderer.SetWidth(0.1f, 0.1f);
                lineRenderer.SetColors(new Color(0.5f, 0.5f, 0.5f, 1), new Color(0.5f, 0.5f, 0.5f, 1));
                lineRenderer.SetPosition(0, StartPoint);
                lineRenderer.SetPosition(1, EndPoint);
                lineRenderer.transform.position = StartPoint;
                lineRenderer.sortingLayerName = "Player's Bullet";


                ObjectLine.SetActive(true);
                yield return new WaitForSeconds(0.05f); 
                HT_UnCallLine.Clear();	HT_UnCallLine.Add("Type", "Enemy_Gun_Line");	HT_UnCallLine.Add("ObjectLine", ObjectLine);
                UncallLine(HT_UnCallLine);

                break;						


        }



	}

    /// <summary>
    /// Hides the line and pushes it onto the stack for its Type; an unmatched type leaves the
    /// object active and outside both pools.
    /// </summary>
    public void UncallLine(Hashtable HT_UnCallLine) {

        GameObject ObjectLine = (GameObject)HT_UnCallLine["ObjectLine"];

		switch(HT_UnCallLine["Type"].ToString()) {			
			
			case "Gunner_Gun_Line":	
				ObjectLine.SetActive(false); StackGunner_Gun_Line.Push(ObjectLine); 				
				break;

            case "Enemy_Gun_Line":
                ObjectLine.SetActive(false); StackEnemy_Gun_Line.Push(ObjectLine);
                break;



        }

	}




}
