/*
 * Bot weapon that builds on Bot_Weapon_Class. Each frame it runs the shared aiming and range
 * checks, counts the seconds since its last shot, and calls Fire while a target is held. Fire then
 * starts Shot_Level_1 here, which sends one missile to Missile_Manager and shows a short muzzle
 * flash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;

public class Bot_Gun_Cntr : Bot_Weapon_Class
{
    void OnEnable()
    {
        // Disabling the object stops its coroutines, so a flash left on in the middle of a shot is
        // hidden again here.
        FireAnimationOnOff(false);
    }

    // Use this for initialization
    void Start()
    {
        Common_Start();
    }

    // Update is called once per frame
    void Update()
    {
        Common_Update();

        ShotTime += 1.0f * Time.deltaTime;

        if (TargetEnemy != null)
        {
            Fire();
        }
    }

    IEnumerator Shot_Level_1()
    {
        arr.Clear();
        arr.Add("SlimeMissile_Bot_Gun");
        arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
        // Damage is 1 plus half the saved level, rounded: Level 4 gives 1 + 2 = 3. Mathf.Round
        // sends halves to the even number, so Level 5 also gives 3.
        arr.Add(1.0f + Mathf.Round(ObscuredPrefs.GetInt("Level") * 0.5f));
        arr.Add(0.0f);
        arr.Add(0.0f);
        arr.Add(Bullet_Scale);
        arr.Add(transform.eulerAngles);
        Missile_Manager.SendMessage("CallMissile", arr);
        FireAnimationOnOff(true);

        yield return new WaitForSeconds(0.05f);

        FireAnimationOnOff(false);

        yield return new WaitForSeconds(0.0f);
    }
}
