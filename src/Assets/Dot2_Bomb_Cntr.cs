/*
 * Explodes a bomb attached to a target: Explosion plays a scaled effect, a sound and a camera
 * shake, damages the parent according to its tag, then deactivates the bomb.
 */
using System.Collections;
using UnityEngine;

public class Dot2_Bomb_Cntr : MonoBehaviour
{
    GameObject Manager;
    GameObject Main_Camera;
    GameObject Blood_Manager;
    GameObject Ani_Manager;
    GameObject Sound_Manager;

    [HideInInspector]
    public float Damage;

    Hashtable HT = new Hashtable();
    ArrayList arr = new ArrayList();
    void Awake()
    {
        Manager = GameObject.Find("Manager");
        Main_Camera = GameObject.Find("Main_Camera").gameObject;
        Blood_Manager = Manager.transform.Find("Blood_Manager").gameObject;
        Ani_Manager = Manager.transform.Find("Ani_Manager").gameObject;
        Sound_Manager = Manager.transform.Find("Sound_Manager").gameObject;
    }
    public void Explosion()
    {
        arr.Clear();
        arr.Add("Ani_Dot2_Explo");
        arr.Add(transform.position + new Vector3(0, 0, 0));
        // Example: a bomb scale of 2 on a parent of scale 3 gives an effect scale of 1.2.
        arr.Add(new Vector3(0.2f, 0.2f, 0.2f) * transform.localScale.x * transform.parent.localScale.x);
        Ani_Manager.SendMessage("CallAni", arr);
        arr.Clear();
        arr.Add("Sound_Missile_Hit");
        Sound_Manager.SendMessage("CallClip", arr);

        HT.Clear();

        HT.Add("time", 0.1f);
        HT.Add("power", 1f);
        // Objects whose name does not contain "NPC" ask for a real camera shake, add to the stage
        // damage and hit for triple damage.
        if (name.IndexOf("NPC") == -1)
        {
            HT.Add("CameraShake_YN", "Y");
        }
        Main_Camera.SendMessage("ShakeCameraAmount", HT);

        if (transform.parent.gameObject.tag == "Enemy_Shield")
        {
            transform.parent.SendMessage("Hurt", (Damage * 3));
        }
        else if (transform.parent.gameObject.tag == "Enemy")
        {
            // Making the enemy's Rigidbody2D non-kinematic lets physics move it again after the
            // hit.
            transform.parent.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
            if (name.IndexOf("NPC") == -1)
            {
                Data_Manager_Cntr.StageDamage_Hunter = Data_Manager_Cntr.StageDamage_Hunter + (Damage * 3);
                transform.parent.SendMessage("Hurt", (Damage * 3));
            }
            else
            {
                // NPC bombs deal plain Damage with no combo and no stage-damage tally.
                transform.parent.SendMessage("HurtWithoutCombo", (Damage));
            }
        }
        gameObject.SetActive(false);
    }
}
