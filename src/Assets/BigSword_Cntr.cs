/*
 * Keeps a big sword bobbing beside the Slime_Default child of its parent, which holds a
 * BigSworder_Cntr. Die removes the sword's GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BigSword_Cntr : MonoBehaviour
{
  GameObject Sound_Manager;

  public Vector3 Sword_Distance;

  public GameObject Slime;
  public GameObject BigSworder;
  BigSworder_Cntr BIGSRC;

  AudioSource Audio;

  GameObject SendDamageEnemy;
  public float Damage;


  public Vector2 Sword_Range;

  GameObject Ani_Manager;

  float WaveAmount;
  float WaveAmountPlus = 0.004f;
  float WaveAmountWidth = 0.1f;

  ArrayList Arr_Ani = new ArrayList();
  ArrayList arr = new ArrayList();
  private void Awake()
  {
    Sound_Manager = GameObject.Find("Sound_Manager");
    Ani_Manager = GameObject.Find("Ani_Manager");

    Audio = this.gameObject.GetComponent<AudioSource>();

    BigSworder = this.transform.parent.gameObject;
    BIGSRC = BigSworder.GetComponent<BigSworder_Cntr>();

    Slime = this.transform.parent.Find("Slime_Default").gameObject;

  }

  private void OnEnable()
  {
    StartCoroutine("IE_WaveAmount");
  }

  IEnumerator IE_WaveAmount()
  {
    while (true)
    {
      // The bob rises by 0.4 × deltaTime per tick and reverses at ±WaveAmountWidth, so it swings
      // between -0.1 and +0.1.
      WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;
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

      // The offset scales with the parent's localScale.x, and a negative scale mirrors both
      // components.
      transform.position = Slime.transform.position + new Vector3(Sword_Distance.x, Sword_Distance.y + WaveAmount, 0f) * BigSworder.transform.localScale.x;

      yield return new WaitForSeconds(0.005f);
    }
  }

  public void Die()
  {
    // Only the sword object is destroyed, not its parent.
    Destroy(this.gameObject);
  }

  IEnumerator Reload()
  {
    yield return new WaitForSeconds(0f);
  }
}
