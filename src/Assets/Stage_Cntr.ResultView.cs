using System;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
#if UNITY_5_3
using UnityEngine.SceneManagement;
#endif
using DG.Tweening;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public partial class Stage_Cntr : MonoBehaviour
{
    private void StageResultView(string ResultType)
    {
        GPGS.GetComponent<GPGS>().CheckAllAchievement(); //구글 리더보드 연동 > 업적

        if (ResultType.Equals("Win") && ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
        }
        else
        {
            Time.timeScale = 0.00001f;
        }
        Party_Manager.SendMessage("AllSlimeStop");

        if (ResultType.Equals("Win"))
        {
            Mission_Completed.transform.Find("Win_Mark").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Lose_Mark").gameObject.SetActive(false);
        }
        else
        {
            Mission_Completed.transform.Find("Win_Mark").gameObject.SetActive(false);
            Mission_Completed.transform.Find("Lose_Mark").gameObject.SetActive(true);
        }

        GameObject Result_Slime = Mission_Completed.transform.Find("Result_Slime").gameObject;
        for (int i = 0; i < Selected_Slimes.Count; i++)
        {
            GameObject Buff_Slime = Result_Slime.transform.Find("Buff_Slime_" + (i + 1)).gameObject;
            if (GameObject.Find(Selected_Slimes[i].ToString()) == null)
            {
                Buff_Slime.GetComponent<Image>().sprite = (Sprite)HT_Slime_Sprite["Sprite_Portrait_" + Selected_Slimes[i].ToString().Replace("Slime_", "") + "_Die"];
            }
            else
            {
                Buff_Slime.GetComponent<Image>().sprite = (Sprite)HT_Slime_Sprite["Sprite_Portrait_" + Selected_Slimes[i].ToString().Replace("Slime_", "")];
            }
        }

        GameObject Result_MedalAndExp = Mission_Completed.transform.Find("Result_MedalAndExp").gameObject;
        GameObject Result_God_Get = Result_MedalAndExp.transform.Find("Icon_God").gameObject;
        GameObject Result_Item_Get = Result_MedalAndExp.transform.Find("Icon_Item").gameObject;
        GameObject Result_Item_Get2 = Result_MedalAndExp.transform.Find("Icon_Item2").gameObject;
        GameObject Result_Relics_Get = Result_MedalAndExp.transform.Find("Icon_Relics").gameObject;

        if (ResultType.Equals("Win"))
        {
            if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_0) && !ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
            { // 그리드
                ObscuredPrefs.SetInt("Princess_Grow", 2);
                ObscuredPrefs.SetString("God_45_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_45"];
            }
            else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1) && !ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
            { // 산타주르
                ObscuredPrefs.SetString("God_46_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_46"];
            }
            else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_2) && !ObscuredPrefs.GetString("God_47_YN").Equals("Y"))
            { // 포비아
                ObscuredPrefs.SetString("God_47_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_47"];
            }
            else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_3) && !ObscuredPrefs.GetString("God_54_YN").Equals("Y"))
            { // 돌단포
                ObscuredPrefs.SetString("God_54_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_54"];
            }
            else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_4) && !ObscuredPrefs.GetString("God_55_YN").Equals("Y"))
            { // 히페스
                ObscuredPrefs.SetString("God_55_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_55"];
            }
            else if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_5) && !ObscuredPrefs.GetString("God_56_YN").Equals("Y"))
            { // 풍뎅이
                ObscuredPrefs.SetString("God_56_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_56"];
            }
            else if (Enemy_God_No != -1 && Enemy_God_No < 1000)
            {
                ObscuredPrefs.SetString("God_" + Enemy_God_No + "_YN", "Y");
                ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                Result_God_Get.SetActive(true);
                Result_God_Get.GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_" + Enemy_God_No];
            }
            else if (Enemy_God_No.Equals(1000))
            {
                ObscuredPrefs.SetInt("Easy_Diamond_Get_Count", ObscuredPrefs.GetInt("Easy_Diamond_Get_Count") + 1);
                if (ObscuredPrefs.GetInt("Easy_Diamond_Get_Count") > Data_Manager_Cntr.Easy_Diamond_Get_Count_Int)
                {
                    ObscuredPrefs.SetInt("Easy_Diamond_Get_Count", 0);
                    ObscuredPrefs.SetInt("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") + 1);
                }
            }
            else
            {
                Result_God_Get.SetActive(false);
            }
        }

        if (Data_Manager_Cntr.StageGetItem != string.Empty)
        {
            Result_Item_Get.SetActive(true);
            Result_Item_Get.GetComponent<Image>().sprite = (Sprite)ITEM_MANAGER_C.HS_Sprite["Sprite_" + Data_Manager_Cntr.StageGetItem];
        }
        else
        {
            Result_Item_Get.SetActive(false);
        }

        if (Data_Manager_Cntr.StageGetItem2 != string.Empty)
        {
            Result_Item_Get2.SetActive(true);
            Result_Item_Get2.GetComponent<Image>().sprite = (Sprite)ITEM_MANAGER_C.HS_Sprite["Sprite_" + Data_Manager_Cntr.StageGetItem2];
        }
        else
        {
            Result_Item_Get2.SetActive(false);
        }

        if (Data_Manager_Cntr.StageGetRelics.Equals(0))
        {
            Result_Relics_Get.SetActive(false);
        }
        else
        {
            Result_Relics_Get.SetActive(true);
            Result_Relics_Get.GetComponent<Image>().sprite = (Sprite)ITEM_MANAGER_C.HS_Sprite["Sprite_Badge_" + Data_Manager_Cntr.StageGetRelics];
        }

        GameObject Result_God = Mission_Completed.transform.Find("Result_God").gameObject;
        GameObject Get_God_Name = Result_God.transform.Find("Text_God_Name").gameObject;
        GameObject Get_God = Result_God.transform.Find("Sprite_God").gameObject;

        Get_God_Name.GetComponent<Text>().text = Common.getGodName(ObscuredPrefs.GetInt("Selected_God_No"), "KO");
        Get_God.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);

        GameObject.Find("Mission_Completed").GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto") || ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            StartCoroutine("StageResultExpAdd", ResultType);
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Duo") && ResultType.Equals("Win"))
        {
            GameObject S;
            if (ObscuredPrefs.GetInt("Selected_Stage") <= 10)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Bronz_3_loop")) as GameObject;

                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 1)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 1);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 1)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 1);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 1)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 1);
                }
            }
            else if (10 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 20)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Bronz_2_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 2)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 2);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 2)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 2);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 2)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 2);
                }
            }
            else if (20 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 50)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Bronz_1_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 3)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 3);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 3)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 3);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 3)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 3);
                }
            }
            else if (50 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 80)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Silver_3_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 4)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 4);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 4)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 4);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 4)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 4);
                }
            }
            else if (80 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 130)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Silver_2_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 5)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 5);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 5)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 5);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 5)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 5);
                }
            }
            else if (130 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 180)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Silver_1_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 6)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 6);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 6)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 6);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 6)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 6);
                }
            }
            else if (180 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 260)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Gold_3_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 7)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 7);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 7)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 7);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 7)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 7);
                }
            }
            else if (260 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 340)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Gold_2_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 8)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 8);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 8)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 8);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 8)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 8);
                }
            }
            else if (340 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 490)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Gold_1_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 9)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 9);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 9)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 9);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 9)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 9);
                }
            }
            else if (490 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 640)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Platinum_3_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 10)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 10);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 10)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 10);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 10)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 10);
                }
            }
            else if (640 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 940)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Platinum_2_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 11)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 11);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 11)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 11);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 11)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 11);
                }
            }
            else if (940 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 1240)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Platinum_1_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 12)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 12);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 12)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 12);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 12)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 12);
                }
            }
            else if (1240 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 1750)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Diamond_3_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 13)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 13);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 13)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 13);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 13)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 13);
                }
            }
            else if (1750 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 2250)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Diamond_2_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 14)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 14);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 14)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 14);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 14)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 14);
                }
            }
            else if (2250 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 3250)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Diamond_1_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 15)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 15);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 15)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 15);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 15)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 15);
                }
            }
            else if (3250 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 4250)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Master_3_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 16)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 16);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 16)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 16);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 16)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 16);
                }
            }
            else if (4250 < ObscuredPrefs.GetInt("Selected_Stage") && ObscuredPrefs.GetInt("Selected_Stage") <= 5000)
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Master_2_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 17)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 17);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 17)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 17);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 17)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 17);
                }
            }
            else
            {
                S = Instantiate(Resources.Load("Prefab/Rank/Master_1_loop")) as GameObject;
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Top + "_Rank") < 18)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Top + "_Rank", 18);
                }
                if (ObscuredPrefs.GetInt(Duo_Slot_First_Bottom + "_Rank") < 18)
                {
                    ObscuredPrefs.SetInt(Duo_Slot_First_Bottom + "_Rank", 18);
                }
                if (ObscuredPrefs.GetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No")) < 18)
                {
                    ObscuredPrefs.SetInt("God_Rank_" + ObscuredPrefs.GetInt("Selected_God_No"), 18);
                }
            }

            S.transform.parent = Mission_Completed.transform;  //파티클을 bg_1자식으로
            S.transform.position = Result_Rank.transform.position;  //새 위치
            S.GetComponent<ParticleSystem>().startSize = 3;

            Destroy(Result_Rank);
            S.name = "Result_Rank";
            Result_Rank = S;
            Result_Rank.SetActive(true);

            Mission_Completed.transform.Find("Text_Rank_1").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Text_Rank_2").gameObject.SetActive(true);
        }

        StartCoroutine("StageResultDamageAdd");
        StartCoroutine("StageResultMedalAndExpAdd");
        StartCoroutine("StageResultGodExpAdd", ResultType);

        if (ResultType.Equals("Win") && UnityEngine.Random.Range(0, 101) <= Data_Manager_Cntr.AD_Diamond_Percent)
        {
            ShowADRewardWindow();
        }
    }
}
