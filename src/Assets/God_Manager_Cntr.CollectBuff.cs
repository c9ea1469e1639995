/*
 * Counts the gods whose stored "God_<i>_YN" flag is "Y" and writes two collection-buff bonuses
 * into the buff panel's texts. It also hides a portrait after a delay and clears the moving flag,
 * and re-shows the info of the selected god.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class God_Manager_Cntr : MonoBehaviour
{

    IEnumerator IE_SelectPortrait(GameObject OB)
    {
        yield return new WaitForSeconds(God_Sprite_Change_Time);

        OB.SetActive(false);
        // Shifts the portrait 10 units left while it is hidden.
        OB.transform.position = OB.transform.position + new Vector3(-10f, 0f, 0f);
        God_Sprite_Moving_YN = "N";
    }


    public void ViewGodCollectBuff()
    {
        int Buff_Collected_God = 0;
        for (int i = 0; i < Data_Manager_Cntr.Total_God_Class_Count; i++)
        {
            if (ObscuredPrefs.GetString("God_" + i + "_YN").Equals("Y"))
            {
                Buff_Collected_God = Buff_Collected_God + 1;
            }
        }
        // Each collected god adds 3 and 2; only the second bonus is capped at 50, so 30 gods give
        // 90 and 50.
        int Item_God_Drop_Rate_Add = Buff_Collected_God * 3;
        int Item_God_Drop_Rate_Add_Add = Buff_Collected_God * 2;
        if (Item_God_Drop_Rate_Add_Add > 50)
        {
            Item_God_Drop_Rate_Add_Add = 50;
        }
        God_Collect_Buff.transform.Find("Text_God_Collect_Buff_Count").GetComponent<Text>().text = LC.GetText("popup_god_0") + " - " + Buff_Collected_God + LC.GetText("popup_god_1");
        God_Collect_Buff.transform.Find("Text_God_Collect_Buff").GetComponent<Text>().text = LC.GetText("popup_god_2") + " " + Item_God_Drop_Rate_Add + LC.GetText("popup_god_3") + "\n" + LC.GetText("popup_god_4") + " " + Item_God_Drop_Rate_Add_Add + LC.GetText("popup_god_5");
    }
    public void ReViewGodInfo()
    {
        ViewGodInfo(Selected_God_No);
    }


}
