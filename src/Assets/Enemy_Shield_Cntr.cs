/*
 * Runs an enemy's shield. It bobs at an offset from the sibling "Enemy" object, shows its HP in
 * the child "Shieldbar" slider, takes damage and breaks. OnEnable starts two loops: one
 * repositions the shield with a vertical wave, the other copies HP into the slider every 0.1 s.
 * Hurt subtracts damage and briefly shows Hurt_Sprite. When HP drops below zero, Die plays the
 * break sound and animation, hides "Hurted_Bullet" children and deactivates the object, which
 * stops both loops. The trigger pushes touching slimes back and damages them.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Shield_Cntr : MonoBehaviour
{
    GameObject Ani_Manager;
    GameObject Sound_Manager;

    public float Knockback_Power;
    Enemy_Class EC;
    public AudioSource Audio;

    public Vector3 Shield_Distance;

    public Sprite Origin_Sprite;
    public Sprite Hurt_Sprite;
    SpriteRenderer spriteRenderer;
    GameObject Enemy;
    float WaveAmount;
    /// <summary>
    /// Wave step. Its sign flips at each edge of ±WaveAmountWidth.
    /// </summary>
    float WaveAmountPlus = 0.004f;
    float WaveAmountWidth = 0.1f;
    Slider Shieldbar;
    public float HP_Max = 100;
    public float HP = 100;
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();

    void Awake()
    {
        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        // The shield's own SpriteRenderer, used to swap between Origin_Sprite and Hurt_Sprite.
        spriteRenderer = GetComponent<SpriteRenderer>();
        Enemy = transform.parent.Find("Enemy").gameObject;
        EC = Enemy.GetComponent<Enemy_Class>();
        Shieldbar = transform.Find("Shieldbar").gameObject.GetComponent<Slider>();
    }


    /// <summary>
    /// Deactivating the object stops its coroutines, so they are restarted here each time, along
    /// with the normal sprite.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine("IE_WaveAmount");
        StartCoroutine("IE_setSliderBar");
        spriteRenderer.sprite = Origin_Sprite;

    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator IE_setSliderBar()
    {
        while (true)
        {
            setSliderBar();
            yield return new WaitForSeconds(.1f);
        }
    }

    public void setSliderBar()
    {
        Shieldbar.maxValue = HP_Max;
        Shieldbar.value = HP;

    }
    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            // Scaled by frame time. At 0.016 s per frame the wave moves 0.0064 per step and
            // bounces between -0.1 and 0.1.
            WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100f;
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

            // The whole offset, wave included, is multiplied by the enemy's x scale.
            transform.position = Enemy.transform.position + new Vector3(Shield_Distance.x, Shield_Distance.y + WaveAmount, 0) * Enemy.transform.localScale.x;

            // The wait is usually shorter than a frame, so the loop runs at most about once per
            // frame.
            yield return new WaitForSeconds(.005f);
        }
    }

    public void Defend_Enemy_Bullet()
    {
        Audio.Play();

    }

    public void Defend_Enemy_Sword()
    {
        arr.Clear();
        arr.Add("Ani_ground_explosion");
        arr.Add(transform.position);
        // The x component is negated, so the explosion faces opposite to the parent's x scale. It
        // is also rotated 90 degrees.
        arr.Add(new Vector3(-1 * transform.parent.localScale.x, 1 * transform.parent.localScale.x, 0));
        arr.Add(new Vector3(0, 0, 90));
        Ani_Manager.SendMessage("CallAni", arr);

        Audio.Play();
    }

    public void Hurt(float Damage)
    {
        // StartCoroutine cannot run on an inactive object, so the flash is skipped there. HP is
        // still reduced.
        if (gameObject.active.Equals(true))
        {
            StartCoroutine("ShowHurtSprite");
        }

        HP -= Damage;
        // Strict comparison: at HP 100, a hit of 100 leaves 0 without breaking the shield, and the
        // next hit breaks it.
        if (HP < 0)
            Die();
    }

    IEnumerator ShowHurtSprite()
    {

        spriteRenderer.sprite = Hurt_Sprite;

        // The hurt sprite stays for about one frame.
        yield return new WaitForSeconds(.001f);
        spriteRenderer.sprite = Origin_Sprite;
    }


    public void Die()
    {
        arr.Clear();
        arr.Add("Sound_WeaponBreaking");
        Sound_Manager.SendMessage("CallClip", arr);
        arr.Clear();
        arr.Add("Ani_DefenceByShield");
        arr.Add(transform.position);
        arr.Add(new Vector3(3f, 3f, 0) * transform.localScale.x);
        Ani_Manager.SendMessage("CallAni", arr);
        // Runs before deactivation, so the hidden children stay hidden if the shield is enabled
        // again.
        DeleteBloodSprite();
        this.gameObject.SetActive(false);
    }

    public void DeleteBloodSprite()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.tag.Equals("Hurted_Bullet"))
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Slime_Default" && other != null)
        {
            other.transform.DOKill();
            // Pushes the slime toward negative x whichever way the enemy faces, and cancels the
            // slime's own tweens first.
            other.transform.DOMoveX(other.transform.position.x - Knockback_Power, 0.3f);
            other.transform.parent.SendMessage("Hurt", Enemy.GetComponent<Enemy_Class>().damage);


            arr.Clear();
            arr.Add("Ani_ShieldPush");
            arr.Add(other.transform.position);
            arr.Add(new Vector3(2, 2, 0));
            Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear();
            arr.Add("Sound_ShieldPush");
            Sound_Manager.SendMessage("CallClip", arr);

            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.1f);
            if (other.transform.parent.tag.Equals("Party"))
                HT.Add("CameraShake_YN", "Y");
        }
    }

}
