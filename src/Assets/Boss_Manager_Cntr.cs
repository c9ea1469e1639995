/*
 * Shows and drains a boss health bar split into stacked lines of about 100 HP, and runs the boss
 * spawn and death sequences. CallBoss spawns the boss through the enemy manager, sizes the slider
 * from the boss's HP_Max and starts the drain coroutine. Boss_Hurt adds to a pending TotalDamage
 * pool, which the coroutine pays off a little each tick, rolling over to a fresh line when the
 * current one empties. Boss_Hurt checks Coroutine_Doing_YN, which the coroutine clears when the
 * pool runs out, before starting the drain again. IE_Boss_Die kills the remaining enemies, plays a
 * slow-motion zoom and reports mission completion.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class Boss_Manager_Cntr : MonoBehaviour {
    GameObject Status_Canvas;
    GameObject Manager;
    GameObject Sound_Manager;

    [HideInInspector]
    GameObject Enemy_Manager;    
    [HideInInspector]
    GameObject Stage_Manager;    
    Stage_Cntr STC;
    Enemy_Ground EGC;
    Enemy_Class EC;
    
    Camera_Cntr CC; GameObject Main_Camera;
    
    public Sprite BossLife_Gray, BossLife_Blue, BossLife_Red, BossLife_Green, BossLife_Purple, BossLife_Yellow;    

    GameObject Enemy_Boss;

    GameObject BossLife;  Slider Lifebar;
    GameObject Text_Title, Text_Life, Text_TotalLifeLine;
    
    /// <summary>
    /// Damage received but not yet shown on the slider; the coroutine subtracts it in steps.
    /// </summary>
    float TotalDamage;
    /// <summary>
    /// HP that one full bar line stands for: HP_Max divided by TotalLifeLine.
    /// </summary>
    float LifePerOneLine;
    /// <summary>
    /// Lines still left, counting the one being drained.
    /// </summary>
    int TotalLifeLine;

    /// <summary>
    /// Set to "Y" when Boss_Hurt starts a drain and reset to "N" once TotalDamage is used up.
    /// </summary>
    string Coroutine_Doing_YN = "N";

    /// <summary>
    /// Scratch containers reused for SendMessage and zoom arguments; each use clears them first.
    /// </summary>
    Hashtable HT = new Hashtable(); ArrayList arr = new ArrayList();

    GameObject Lang_Manager;    Lang_Manager LC;

    void Awake()
    {

        // Every lookup here is by exact scene object name or child path, so renaming any of these
        // objects in the scene breaks this component on load.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;      LC = Lang_Manager.GetComponent<Lang_Manager>();

        Status_Canvas = GameObject.Find("Status_Canvas");
        Manager = GameObject.Find("Manager");
        Stage_Manager = Manager.transform.Find("Stage_Manager").gameObject; STC = Stage_Manager.GetComponent<Stage_Cntr>();
        Enemy_Manager = Manager.transform.Find("Enemy_Manager").gameObject;
        Sound_Manager = Manager.transform.Find("Sound_Manager").gameObject;
        
        Main_Camera = GameObject.Find("Main_Camera");   
        CC = Main_Camera.GetComponent<Camera_Cntr>();
        

        BossLife = Status_Canvas.transform.Find("BossLife").gameObject;
        Lifebar = BossLife.transform.Find("Lifebar").GetComponent<Slider>();
        Text_Title = BossLife.transform.Find("Text_Title").gameObject;
        Text_Life = BossLife.transform.Find("Text_Life").gameObject;
        Text_TotalLifeLine = BossLife.transform.Find("Text_TotalLifeLine").gameObject;
    }

    // Use this for initialization
    void Start () {
        // The bar stays hidden until CallBoss finds a spawned boss.
        BossLife.SetActive(false);
	}
	    
    /// <summary>
    /// Each tick removes (int)(TotalDamage/100)+1 from both the bar and the pool, so a large
    /// backlog drains faster: 250 pending takes 3 per tick, 40 pending takes 1. When the step
    /// exceeds what is left on the line, the leftover is carried into a fresh line and nothing is
    /// subtracted that tick.
    /// </summary>
    IEnumerator IE_EnemyBossLifeCheck() {

        SetBossLifeSlider();        

        while(true)  {            
            // 0.001 s is shorter than a frame, so this resumes roughly once per frame.
            yield return new WaitForSeconds(0.001f);          

				if(TotalDamage > 0) {

					SetBossLifeSlider();
                    if(Lifebar.value < ((int)(TotalDamage / 100) + 1)) {


                        // Example: 2 left on the bar, step 3, LifePerOneLine 90; the new line's
                        // max and value both become 92, and the next tick subtracts from it.
                        if(TotalLifeLine - 1 > 0) {
                            TotalLifeLine = TotalLifeLine - 1;
                            Lifebar.maxValue = LifePerOneLine + Lifebar.value;
                            Lifebar.value = Lifebar.maxValue;
                            SetBossLifeSliderColor(TotalLifeLine);
                        } else {
							// On the last line the bar empties and hides at once; StopCoroutine
							// only takes effect at the next yield, so the lines after it still
							// run.
							Lifebar.value = 0;
						
							SetBossLifeSlider();
							StopCoroutine("IE_EnemyBossLifeCheck");							
                        	BossLife.SetActive(false);
						}

                    }
                    else
                    {

                        Lifebar.value = Lifebar.value - ((int)(TotalDamage / 100) + 1);
                        TotalDamage = TotalDamage - ((int)( TotalDamage /100)  + 1);

                    }
                
			} else if(TotalDamage <= 0) {            
                // Clearing the flag lets the next Boss_Hurt restart the drain.
                Coroutine_Doing_YN = "N";
                StopCoroutine("IE_EnemyBossLifeCheck");
            }
        }
    }

    public void SetBossLifeSliderColor(int LineNumber) {

        switch (LineNumber % 5)
        {
            case 4:
                Lifebar.transform.Find("Background").gameObject.GetComponent<Image>().sprite = BossLife_Blue;
                Lifebar.transform.Find("Fill Area").Find("Fill").gameObject.GetComponent<Image>().sprite = BossLife_Purple;
                break;
            case 3:
                Lifebar.transform.Find("Background").gameObject.GetComponent<Image>().sprite = BossLife_Green;
                Lifebar.transform.Find("Fill Area").Find("Fill").gameObject.GetComponent<Image>().sprite = BossLife_Blue;
                break;
            case 2:
                Lifebar.transform.Find("Background").gameObject.GetComponent<Image>().sprite = BossLife_Yellow;
                Lifebar.transform.Find("Fill Area").Find("Fill").gameObject.GetComponent<Image>().sprite = BossLife_Green;
                break;
            case 1:
                Lifebar.transform.Find("Background").gameObject.GetComponent<Image>().sprite = BossLife_Red;
                Lifebar.transform.Find("Fill Area").Find("Fill").gameObject.GetComponent<Image>().sprite = BossLife_Yellow;
                break;
            case 0:
                Lifebar.transform.Find("Background").gameObject.GetComponent<Image>().sprite = BossLife_Purple;
                Lifebar.transform.Find("Fill Area").Find("Fill").gameObject.GetComponent<Image>().sprite = BossLife_Red;
                break;
        }
        if (LineNumber.Equals(0)) { Lifebar.transform.Find("Background").gameObject.GetComponent<Image>().sprite = BossLife_Gray; }

    }


    /// <summary>
    /// Marks the boss dead for the stage controller, kills every enemy, then slows time to 0.1
    /// during a zoom on the boss. WaitForSeconds counts scaled time, so the 0.5 s wait lasts about
    /// 5 real seconds before normal speed returns and MissionCompleted is sent.
    /// </summary>
    public IEnumerator IE_Boss_Die()
    {

        STC.EnemyBossStatus = "Die";
        AllEnemyDIe();
        Time.timeScale = 0.1f;
        HT.Clear(); HT.Add("Object", Enemy_Boss); HT.Add("Time", 0.2f); HT.Add("Size", 5f); HT.Add("Type", string.Empty);
        CC.TargetZoom(HT);
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 1;
        Stage_Manager.SendMessage("MissionCompleted");
    }

    public void AllEnemyDIe() {
        GameObject[] EnemyList = GameObject.FindGameObjectsWithTag("Enemy");
        for(int i = 0; i < EnemyList.Length; i++) {
                // Each object tagged Enemy is expected to handle Die; SendMessage logs an error
                // when no receiver exists.
                EnemyList[i].SendMessage("Die"); 
            
        }
    }

    /// <summary>
    /// Refreshes the title, remaining-line count and HP text from the boss's Enemy_Class. The count
    /// leaves out the line being drained, and negative HP is shown as 0.
    /// </summary>
    public void SetBossLifeSlider()
    {           

            Text_Title.GetComponent<Text>().text = "LV " + EC.Level.ToString() + " " + LC.GetText(EC.Enemy_Name);
            Text_TotalLifeLine.GetComponent<Text>().text = "x " + (TotalLifeLine - 1).ToString();

            if (EC.HP < 0) { Text_Life.GetComponent<Text>().text = "0  /  " + ((int)EC.HP_Max).ToString(); }
            else { Text_Life.GetComponent<Text>().text = ((int)EC.HP).ToString() + "  /  " + ((int)EC.HP_Max).ToString(); }

            SetBossLifeSliderColor(TotalLifeLine - 1);

        
    }

    /// <summary>
    /// Damage only joins the pool here; the slider catches up over the following ticks.
    /// </summary>
    public void Boss_Hurt(float damage) {

        TotalDamage = TotalDamage + damage;

        if(Coroutine_Doing_YN.Equals("N")) {        
            Coroutine_Doing_YN = "Y";
            StartCoroutine("IE_EnemyBossLifeCheck");
        }

    }


    public void TestCallBoss() { CallBoss(1); }



    //보스몹에 대한 모든 정보는 이 함수에서 불러옴    
    public void CallBoss(int Stage)         
    {

        // Level and scale come from the saved Selected_Stage, not from the Stage argument. Stage
        // 30 gives level 300 and scale 2.3, and scale caps at 10 from stage 800 on.
        int EnemyLevel = ObscuredPrefs.GetInt("Selected_Stage") * 10;

        float EnemyScale = 2 + (ObscuredPrefs.GetInt("Selected_Stage") * 0.01f); if(EnemyScale > 10) { EnemyScale = 10; }

        // Stages map onto 23 boss types in a cycle, with multiples of 23 mapped to 23. From stage
        // 50 the type is offset by 2000: stage 50 gives 4, then 2004.
        int SaveStageNum = ObscuredPrefs.GetInt("Selected_Stage") % 23;
        if(SaveStageNum.Equals(0)) { SaveStageNum = 23; }

        int BossNumStage = SaveStageNum + 1000;
        int BossNumSpace = SaveStageNum + 2000;
        int CallBossNumber;

        if(ObscuredPrefs.GetInt("Selected_Stage") < 50) { CallBossNumber = SaveStageNum; }
        else { CallBossNumber = BossNumSpace; }


        HT.Clear();
        HT.Add("Type", CallBossNumber);
        HT.Add("StartPoint", UnityEngine.Random.RandomRange(1, 11));
        HT.Add("Scale", EnemyScale);
        HT.Add("Level", EnemyLevel);
        HT.Add("Name", "Enemy_Boss");
        Enemy_Manager.SendMessage("CallEnemy", HT);


        // The spawned boss must exist as "Enemy_Boss" with an "Enemy" child by the time CallEnemy
        // returns.
        Enemy_Boss = GameObject.Find("Enemy_Boss").transform.Find("Enemy").gameObject;
        if (Enemy_Boss != null)
        {
            BossLife.SetActive(true);
            EC = Enemy_Boss.GetComponent<Enemy_Class>();
            // Each 100 of HP_Max adds a line and HP is spread evenly: HP_Max 450 gives 5 lines of
            // 90.
            TotalLifeLine = (int)(EC.HP_Max / 100) + 1;
            Text_TotalLifeLine.GetComponent<Text>().text = "x " + TotalLifeLine.ToString();
            LifePerOneLine = EC.HP_Max / TotalLifeLine;
            Lifebar.maxValue = LifePerOneLine;
            Lifebar.value = Lifebar.maxValue;
            // The first tick refreshes the texts, replacing the count set above with TotalLifeLine
            // - 1.
            StartCoroutine("IE_EnemyBossLifeCheck");
        }
        

        // Sound_Manager's CallClip takes an ArrayList of clip names.
        arr.Clear(); arr.Add("Sound_Horn");
        Sound_Manager.SendMessage("CallClip", arr);

    }



}
