/*
 * Keeps a sword floating beside the owner's Slime_Default body with a vertical bob, tracks its HP
 * and destroys it when HP drops below zero. IE_WaveAmount sets the position each tick, and Update
 * advances the damage and rotate-sound timers. Sword_Shield_Cntr passes damage in through HP and
 * Die.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Sword_Cntr : MonoBehaviour
{
    public Vector3 Sword_Distance;
    private GameObject Sound_Manager;
    [HideInInspector]
    public GameObject Slime_Default;
    public GameObject Sword_Shield;
    public GameObject Sworder;
    private Sworder_Cntr SRC;

    public float HP_Max, HP;

    //위치조정
    private float WaveAmount;
    /// <summary>
    /// The bob swings between -0.1 and +0.1, and the step's sign flips at each end.
    /// </summary>
    private float WaveAmountPlus = 0.004f;
    private float WaveAmountWidth = 0.1f;

    private AudioSource Audio; //소리
    /// <summary>
    /// Minimum number of seconds between rotate sounds. PlayRotateSoundTime counts up in Update and
    /// resets when the sound plays.
    /// </summary>
    public float PlayRotateSoundDelay;
    [HideInInspector]
    public float PlayRotateSoundTime = 0;

    public string SendDamgeYN = "N";
    private GameObject SendDamageEnemy;
    public float Damage;
    private float DamageTime;

    private GameObject Ani_Manager;

    private ArrayList Arr_Ani = new ArrayList();

    private ArrayList arr = new ArrayList();

    private GameObject Animation_Fire_Start_Point; //발사 시작점

    void Awake()
    {
        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Slime_Default = transform.parent.Find("Slime_Default").gameObject;
        Audio = gameObject.GetComponent<AudioSource>();
        Sworder = transform.parent.gameObject;
        SRC = Sworder.GetComponent<Sworder_Cntr>();

        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
    }

    void OnEnable()
    {
        StartCoroutine("IE_WaveAmount");
    }

    // Use this for initialization
    void Start()
    {
        Sword_Shield = transform.Find("Sword_Shield").gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        
        DamageTime += 1 * Time.deltaTime;
        PlayRotateSoundTime += 1 * Time.deltaTime;
    }

    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            WaveAmount += WaveAmountPlus * Time.deltaTime * 100;

            if (WaveAmount > WaveAmountWidth)
            {
                WaveAmount = WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }
            else if (WaveAmount < -1 * WaveAmountWidth)
            {
                WaveAmount = -1 * WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }

            // The position is recomputed from the body on every tick, so the sword follows it, and
            // the offset scales with the owner's localScale.x.
            transform.position = Slime_Default.transform.position + new Vector3(Sword_Distance.x, Sword_Distance.y + WaveAmount, 0) * Sworder.transform.localScale.x;
            yield return new WaitForSeconds(0.005f);
        }
    }
    
    /// <summary>
    /// Throttled: with PlayRotateSoundDelay 0.5, repeated calls play the sound at most once every
    /// 0.5 s.
    /// </summary>
    void PlayRotateSoundAndAni()
    {
        if (PlayRotateSoundTime > PlayRotateSoundDelay)
        {
            arr.Clear();
            arr.Add("Sound_Sword_Rotate");
            Sound_Manager.SendMessage("CallClip", arr);
            PlayRotateSoundTime = 0;
        }
    }

    public void FireAnimationOnOff(bool Flag)
    {
        if (Animation_Fire_Start_Point != null)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
        }
    }

    /// <summary>
    /// HP reaching exactly zero does not kill. Only a value below zero calls Die, so 10 HP that
    /// takes 10 damage survives at 0.
    /// </summary>
    public void Hurt(float Damage)
    {
        HP -= Damage;

        if (HP < 0)
        {
            Die();
        }
    }

    IEnumerator Reload()
    {
        yield return new WaitForSeconds(0);
    }


    /// <summary>
    /// Plays the breaking sound, and for a unit whose parent is tagged Party also destroys the
    /// object named Sworder_Pad. It then hides the shield and destroys the sword.
    /// </summary>
    public void Die()
    {
        if (gameObject != null)
        {
            HP = 0;

            arr.Clear();
            arr.Add("Sound_WeaponBreaking");
            Sound_Manager.SendMessage("CallClip", arr);

            if (transform.parent.gameObject.tag.Equals("Party") && GameObject.Find("Sworder_Pad") != null)
            {
                Destroy(GameObject.Find("Sworder_Pad"));
            }

            Sword_Shield.SetActive(false);

            Destroy(gameObject);

        }
    }

}
