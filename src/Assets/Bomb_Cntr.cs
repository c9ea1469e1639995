/*
 * A thrown bomb. Start (or a later re-enable) pushes it with PhysicsX/PhysicsY and starts the
 * Explosion coroutine. After Bomb_Wait_Seconds, Explosion damages nearby bodies by tag through
 * SendMessage, plays the sound and asks the camera to shake. It then stops the bomb, hides its
 * sprite and plays the fire sprites once. Update advances those fire sprites every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bomb_Cntr : MonoBehaviour
{
    #region Variables
    private AudioSource Audio;
    private GameObject Main_Camera;
    [HideInInspector]
    public float Bomb_Range;
    public float Bomb_Wait_Seconds;
    public float PhysicsX;
    public float PhysicsY;
    public float Explo_Power = 10f;
    [HideInInspector]
    public float Damge;
    public Sprite[] Animation_Fire;
    private GameObject Animation_Fire_Start_Point;
    private float Animation_Fire_Time;
    /// <summary>
    /// Time builds up at 0.1 times deltaTime, so this delay equals about 0.05 real seconds per fire
    /// sprite.
    /// </summary>
    private float Animation_Fire_Delay = 0.005f;
    private int Animation_Fire_Count;

    #region Hash Table
    /// <summary>
    /// Holds the camera shake parameters and is cleared before each fill.
    /// </summary>
    Hashtable HT = new Hashtable();
    #endregion

    private Rigidbody2D Rigid;

    //레이어 마스크
    int layerMask;
    #endregion

    #region 최초 호출 Start
    void Start()
    {
        Main_Camera = GameObject.Find("Main_Camera");

        Rigid = GetComponent<Rigidbody2D>();
        Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));

        StartCoroutine("Explosion");

        Audio = gameObject.GetComponent<AudioSource>();

        // The child must exist. Its SpriteRenderer shows the fire frames and is switched by
        // FireAnimationOnOff.
        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
        FireAnimationOnOff(false);

        layerMask = Common.GetLayerMask("Slime_Bomb");
    }
    #endregion

    #region OnEnable
    private void OnEnable()
    {
        //OnEnable이 GameObject 이면 Rigid가 없기 때문에 GameObject가 Prefab일 때 예외처리
        if (null != Rigid)
        {
            // On the first enable, OnEnable runs before Start, so Rigid is still null and Start
            // does the push. A later re-activation pushes again and restarts the fuse here.
            Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
            StartCoroutine("Explosion");

            FireAnimationOnOff(false);
        }
    }
    #endregion

    #region Frame update
    void Update()
    {
        // Runs even while the fire renderer is off, so frames keep cycling unseen until
        // FireAnimationShowOneTime resets the index and shows them.
        FireAnimation();
    }//Update() 종료
    #endregion

    #region FireAnimation
    public void FireAnimation()
    {
        // At 60 fps this adds about 0.00167 per frame, so the sprite changes roughly every third
        // or fourth frame.
        Animation_Fire_Time += 0.1f * Time.deltaTime;
        if (Animation_Fire_Time > Animation_Fire_Delay)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
            Animation_Fire_Time = 0;
            if (Animation_Fire_Count + 1 < Animation_Fire.Length)
            {
                Animation_Fire_Count += 1;
            }
            else
            {
                // Past the last sprite the renderer turns off and the index wraps to 0, so one
                // showing plays the sequence once.
                FireAnimationOnOff(false);
                Animation_Fire_Count = 0;
            }
        }
    }//Animation종료

    public void FireAnimationShowOneTime()
    {
        Animation_Fire_Count = 0;
        FireAnimationOnOff(true);
    }//Animation종료

    public void FireAnimationOnOff(bool Flag)
    {
        Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
    }//Animation종료
    #endregion 

    #region Exploision ver2.0

    IEnumerator Explosion()
    {
        yield return new WaitForSeconds(Bomb_Wait_Seconds);
        // Only colliders on the layers in layerMask count, and only those with a Rigidbody2D are
        // hit.
        Collider2D[] ExploObjects = Physics2D.OverlapCircleAll(transform.position, Bomb_Range, layerMask);
        foreach (Collider2D ExploObjectsList in ExploObjects)
        {
            Rigidbody2D Explo_Rigid = ExploObjectsList.gameObject.GetComponent<Rigidbody2D>();
            if (Explo_Rigid != null)
            {
                Vector2 Force = ExploObjectsList.transform.position - this.transform.position;
                //---------------적
                if (ExploObjectsList.gameObject.tag.Equals("Enemy")) //적
                {
                    //슬라임 NPC에 역할 추가
                    if (this.name.Equals("SlimeBullet_Bomb_NPC"))
                    {
                        //NPC는 지정한 객체만 파괴한다(콤보수치 상승안됨)
                        ExploObjectsList.SendMessage("HurtWithoutCombo", Damge);
                    }
                    else//플레이어
                    {
                        //적에게 가하는 데미지 합산
                        Data_Manager_Cntr.StageDamage_Bomber += Damge;
                        // Player bombs also add their damage to the stage total. NPC bombs use the
                        // message that adds no combo.
                        ExploObjectsList.SendMessage("Hurt", Damge);
                    }
                }
                //---------------방패
                if (ExploObjectsList.gameObject.tag.Equals("Enemy_Shield") && ExploObjectsList.gameObject.activeInHierarchy)
                {
                    // Active shields receive the defend message and then twice the damage.
                    ExploObjectsList.SendMessage("Defend_Enemy_Bullet");

                    //Defend면 두배의 데미지가 들어간다.
                    ExploObjectsList.SendMessage("Hurt", Damge * 2);
                }
            }
        }
        Audio.Play();
        HT.Clear();
        HT.Add("time", 0.1f);
        HT.Add("power", 2f);
        // Only bombs whose name lacks "NPC" add the shake flag. The time and power values are sent
        // in every case.
        if (this.name.IndexOf("NPC") == -1)
        {
            HT.Add("CameraShake_YN", "Y");
        }
        Main_Camera.SendMessage("ShakeCameraAmount", HT);

        // The bomb stops and its collider and sprite turn off. The object itself stays active,
        // leaving only the fire animation visible.
        transform.eulerAngles = new Vector3(0, 0, 0);
        GetComponent<Rigidbody2D>().freezeRotation = true;
        GetComponent<Rigidbody2D>().Sleep();//중력을 받지않는 단계로 만든다.

        GetComponent<Collider2D>().enabled = false;//콜라이더 설정 Off 
        FireAnimationShowOneTime();
        GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(0f);
    }//Explosion 종료
    #endregion
}
