/*
 * Handles an enemy arrow's trigger hits and picks a reaction by what it touched: a collider named
 * Slime_Default, one named Shield, a collider whose parent's name contains Wind, or anything on
 * layer 28 or 31. Reactions go out through SendMessage to manager objects found by name in Awake.
 * Ani_Manager gets effects, Sound_Manager gets sounds, Main_Camera gets a shake, and Blood_Manager
 * gets a stuck-arrow sprite request. Every branch deactivates the arrow, and all but the Wind
 * branch pause its tweens first. OnEnable puts the flying sprite back, so a reused arrow starts
 * with its normal look.
 */
using System.Collections;
using UnityEngine;

public class Enemy_Bow_Bullet_Cntr : MonoBehaviour {
	
	GameObject Main_Camera, Ani_Manager, Missile_Manager, Sound_Manager, Blood_Manager;
    SpriteRenderer SpriteRen;
    GameObject Ani_Position;
    
    [HideInInspector]
	public float MissileDamage;
    public AudioSource Sound;
    public Sprite SpriteBowBullet, SpriteBowBulletAfter;
	Rigidbody2D Rigid;
	
    /// <summary>
    /// Argument list used only for the ricochet effect.
    /// </summary>
    ArrayList Arr_Ani = new ArrayList();
	ArrayList arrUnCallBullet = new ArrayList();
	/// <summary>
	/// Shared argument list for every other message. It is cleared and refilled before each
	/// SendMessage, which runs the receiver at once, so each receiver sees only its own entries at
	/// call time.
	/// </summary>
	ArrayList arr = new ArrayList();
	/// <summary>
	/// Camera shake parameters: time, power and, for Party shields only, CameraShake_YN.
	/// </summary>
	Hashtable HT = new Hashtable();
	
	// Use this for initialization
	void Awake () 
	{
        Main_Camera = GameObject.Find("Main_Camera");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Missile_Manager = GameObject.Find("Missile_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Blood_Manager = GameObject.Find("Blood_Manager");
		SpriteRen = GetComponent<SpriteRenderer>();
        // transform.Find returns null when there is no child named Ani_Position, and reading
        // .gameObject then throws, so the prefab needs that child.
        Ani_Position = transform.Find("Ani_Position").gameObject;
    }
	
	void OnEnable()
	{
		// Restores the in-flight sprite each time the object is enabled again after a hit
		// deactivated it.
		SpriteRen.sprite = SpriteBowBullet;
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
        if (coll.gameObject.name.Equals("Slime_Default"))
        {
            // Blood effect arguments: effect name, the hit object's position, half scale and the
            // arrow's rotation.
            arr.Clear();
            arr.Add("Ani_Blood_001");
            arr.Add(coll.transform.position);
            arr.Add(new Vector3(0.5f, 0.5f, 0));
            arr.Add(transform.eulerAngles);
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_Bow_Hit");
            Sound_Manager.SendMessage("CallClip", arr);

            // Damage goes to the collider's parent, not to the collider itself.
            coll.gameObject.transform.parent.SendMessage("Hurt", MissileDamage);

            // DOTween.Pause with a transform pauses the tweens that target it, which freezes the
            // arrow's motion before the stuck sprite is requested.
            DG.Tweening.DOTween.Pause(transform);
            arr.Clear();
            arr.Add("Enemy_BowBulletSprite");
            arr.Add(transform.position);
            // Divides the arrow's x scale by the parent's x scale. For example, an arrow scale of
            // 1 and a parent scale of 2 give (0.5, 0.5, 0). The collider object is passed last.
            arr.Add(new Vector3(transform.localScale.x * (1 / coll.transform.parent.localScale.x), transform.localScale.x * (1 / coll.transform.parent.localScale.x), 0));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);

            gameObject.SetActive(false);
        }
			
			
        if (coll.gameObject.name == "Shield")
        {
            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.05f);
            // Only a shield whose parent is tagged Party adds the CameraShake_YN flag.
            if (coll.transform.parent.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }
            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            coll.gameObject.SendMessage("Defend_Enemy_Bullet");
            
            DG.Tweening.DOTween.Pause(transform);
            arr.Clear();
            arr.Add("Enemy_BowBulletSprite");
            arr.Add(transform.position);
            // Divides by the shield's own x scale times its parent's. For example, 1 / (0.5 × 2)
            // gives 1.
            arr.Add(new Vector3(transform.localScale.x * (1 / (coll.transform.localScale.x  * coll.transform.parent.localScale.x)), transform.localScale.x * (1 / (coll.transform.localScale.x * coll.transform.parent.localScale.x)), 0));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);
            gameObject.SetActive(false);
        }

		// Checking for null first means colliders without a parent skip this branch instead of
		// throwing.
		if(coll.transform.parent != null && coll.transform.parent.name.Contains("Wind"))
		{
			coll.gameObject.SendMessage("Defend_Enemy_Arrow");

            gameObject.SetActive(false);
        }

        // SetActive(false) does not end this method, so the remaining lines still run after
        // deactivation.
        if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31)
        {
            gameObject.SetActive(false);
            Arr_Ani.Clear();
            Arr_Ani.Add("Ani_ricochet");
            // The ricochet plays at the Ani_Position child's position rather than the arrow's
            // pivot.
            Arr_Ani.Add(Ani_Position.transform.position);
            Ani_Manager.SendMessage("CallAni", Arr_Ani);

            DG.Tweening.DOTween.Pause(transform);
            arr.Clear();
            arr.Add("Enemy_BowBulletSprite");
            arr.Add(transform.position);
            // Unlike the other branches, this divides only by the collider's own x scale.
            arr.Add(new Vector3(transform.localScale.x * (1 / coll.transform.localScale.x ), transform.localScale.x * (1 / coll.transform.localScale.x), 0));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);
            gameObject.SetActive(false);
        }

    }
}
