/*
 * Makes the sword's shield follow the sword every frame and pass damage to it. Hurt lowers the
 * Sword_Cntr HP directly and calls its Die once HP falls below zero, while Defend_Enemy_Bullet
 * only plays a defend sound.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Sword_Shield_Cntr : MonoBehaviour
{
    private GameObject Sound_Manager;
    private GameObject Sword_Shield;
    private GameObject Sword;
    private Sword_Cntr SWORDC;
    private GameObject Sworder;
    private Sworder_Cntr SRC;

    private ArrayList arr = new ArrayList();

    private Hashtable HT = new Hashtable();


    void Awake()
    {
        Sound_Manager = GameObject.Find("Sound_Manager");
        Sworder = transform.parent.gameObject;
        SRC = Sworder.GetComponent<Sworder_Cntr>();
        Sword_Shield = gameObject;
        // The parent is treated as the sword, and its Sword_Cntr receives all damage.
        Sword = transform.parent.gameObject;
        SWORDC = Sword.GetComponent<Sword_Cntr>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Sword.transform.position;
    }

    public void Defend_Enemy_Bullet()
    {
        arr.Clear();
        arr.Add("Sound_DefenceBySword");
        Sound_Manager.SendMessage("CallClip", arr);
    }

    public void Hurt(float Damage)
    {
        SWORDC.HP -= Damage;
        if (SWORDC.HP < 0 && Sword != null)
        {
            SWORDC.Die();
        }
    }
}
