/*
 * Handles what happens when an arrow touches something. It picks a reaction from the other
 * object's tag or layer and asks the animation, sound and blood managers for effects through
 * SendMessage. It also applies damage or a shield block, then deactivates the arrow. The four
 * checks are separate ifs rather than exclusive branches, and they share one list that is cleared
 * before each message.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Bow_Bullet_Cntr : MonoBehaviour
{
    GameObject Ani_Manager, Missile_Manager, Sound_Manager, Blood_Manager;

    SpriteRenderer SpriteRen;

    [HideInInspector]
    public float MissileDamage;

    public AudioSource Sound;
    public Sprite SpriteBowBullet, SpriteBowBulletAfter;

    Rigidbody2D Rigid;

    ArrayList Arr_Ani = new ArrayList();
    ArrayList arrUnCallBullet = new ArrayList();
    ArrayList arr = new ArrayList();

    // Use this for initialization
    void Awake()
    {
        Ani_Manager = GameObject.Find("Ani_Manager");
        Missile_Manager = GameObject.Find("Missile_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Blood_Manager = GameObject.Find("Blood_Manager");
        SpriteRen = GetComponent<SpriteRenderer>();
    }

    private void OnEnable()
    {
        // Puts back the in-flight sprite each time the arrow is enabled again.
        SpriteRen.sprite = SpriteBowBullet;
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Enemy")
        {
            arr.Clear();
            arr.Add("Ani_Blood_001");
            arr.Add(transform.position);
            arr.Add(new Vector3(0.5f, 0.5f, 0.0f));
            arr.Add(transform.eulerAngles);
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_Bow_Hit");
            Sound_Manager.SendMessage("CallClip", arr);

            // Only an object named exactly SlimeMissile_Bow adds its damage to the stage archer
            // total and calls Hurt. Any other name, such as an _NPC variant, takes the branch
            // below.
            if (this.name.Equals("SlimeMissile_Bow"))
            {
                Data_Manager_Cntr.StageDamage_Archer = Data_Manager_Cntr.StageDamage_Archer + MissileDamage;
                coll.gameObject.SendMessage("Hurt", MissileDamage);
            }
            else
            {
                /* 몬스터가 쏜것인 경우 콤보 카운트를 증가시키지 않는다. */
                coll.gameObject.SendMessage("HurtWithoutCombo", MissileDamage);
            }

            // Pauses DOTween tweens on this transform so the arrow stops at the hit point.
            transform.DOPause();

            arr.Clear();
            arr.Add("BowBulletSprite");
            arr.Add(transform.position);
            // Both axes use the arrow's x scale divided by the enemy's x scale: an arrow at 1
            // hitting an enemy at 2 gives 0.5.
            arr.Add(new Vector3(transform.localScale.x / coll.gameObject.transform.localScale.x, transform.localScale.x / coll.gameObject.transform.localScale.x, 0.0f));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);

            gameObject.SetActive(false);
        }

        if (coll.gameObject.tag == "Enemy_Shield")
        {
            arr.Clear();
            arr.Add("Ani_DefenceByShield");
            arr.Add(transform.position + new Vector3(2.0f, 0.0f, 0.0f));
            arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
            arr.Add(transform.eulerAngles);
            Ani_Manager.SendMessage("CallAni", arr);

            coll.gameObject.SendMessage("Defend_Enemy_Bullet");

            transform.DOPause();

            arr.Clear();
            arr.Add("BowBulletSprite");
            arr.Add(transform.position);
            // Divides by the shield's scale times its parent's scale, e.g. 1 / (0.5 × 2) = 1. The
            // shield must therefore have a parent transform.
            arr.Add(new Vector3(transform.localScale.x / (coll.gameObject.transform.localScale.x * coll.gameObject.transform.parent.localScale.x), transform.localScale.x / (coll.gameObject.transform.localScale.x * coll.gameObject.transform.parent.localScale.x), 0.0f));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);

            gameObject.SetActive(false);
        }

        if(coll.gameObject.layer == 28)
        {
            gameObject.SetActive(false);
        }

        if(coll.gameObject.layer == 31)
        {
            // Deactivating the object does not end this method, so the ricochet effect is still
            // requested at the arrow's last position.
            gameObject.SetActive(false);

            Arr_Ani.Clear();
            Arr_Ani.Add("Ani_ricochet");
            Arr_Ani.Add(transform.position);
            Ani_Manager.SendMessage("CallAni", Arr_Ani);
        }
    }
}
