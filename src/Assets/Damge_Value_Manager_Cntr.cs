/*
 * Shows floating damage numbers as UI Text objects on a world canvas, keeping a separate pool of
 * reusable objects for each of four kinds. CallDamageValue starts one coroutine per request. The
 * coroutine reuses or loads a prefab for the kind, sets its text, position, font size and draw
 * order, and tweens it upward for half a second. It then passes the object to UncallBullet, which
 * hides it and pushes it back onto that kind's stack. Requests are untyped ArrayLists holding the
 * kind string, damage, position and an optional font size; kinds other than the four listed do
 * nothing.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Damge_Value_Manager_Cntr : MonoBehaviour {

    /// <summary>
    /// Set in Awake from the object named World_Canvas. Every number is reparented here, so if that
    /// object is missing, Awake throws and no numbers can be shown.
    /// </summary>
    private Transform World_Canvas_Transform;
    /// <summary>
    /// Grows by one for every number shown and is never reset here, so each newer number gets a
    /// higher child index and draws over older ones.
    /// </summary>
    private int SiblingIndex;

    /// <summary>
    /// Pools of hidden, reusable number objects. An object only comes back through UncallBullet, so
    /// while many numbers are on screen a stack runs empty and new instances are created, growing
    /// the pool.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Normal = new Stack<GameObject>();
    private Stack<GameObject> StackDamageValue_Slime = new Stack<GameObject>();
    private Stack<GameObject> StackDamageValue_Bot = new Stack<GameObject>();
    private Stack<GameObject> StackDamageValue_Skill = new Stack<GameObject>();

    void Awake() {
        World_Canvas_Transform = GameObject.Find("World_Canvas").transform;
    }

    //데미지 표시 함수
    public void CallDamageValue(ArrayList arrCallDamageValue) {
        // Each call runs its own coroutine, so several numbers can animate at the same time.
        StartCoroutine("IE_CallDamageValue", arrCallDamageValue);
    }

    private IEnumerator IE_CallDamageValue(ArrayList arrCallDamageValue) {
        string Type = (string)arrCallDamageValue[0];
        // Unboxing needs a boxed float here, and a boxed int or double throws. The value is
        // rounded but kept as a float so ToString prints no decimals, e.g. 12.6 becomes 13 and
        // shows "13".
        float Damage = Mathf.RoundToInt((float)arrCallDamageValue[1]);
        Vector3 Position = (Vector3)arrCallDamageValue[2];
        int Size = 0;
        ArrayList arrUnCallDamageValue = new ArrayList();
        // The font size is optional. When it is absent or 0, the default of 15 is used below; when
        // present, it must be a boxed int.
        if (arrCallDamageValue.Count > 3)
        {
            Size = (int)arrCallDamageValue[3];
        }
        //normal, slime, bot, skill 의 데미지 표시 구분        
        switch (Type)
        {
            case "normal":
                GameObject DamageValue;
                // An empty pool loads and instantiates the prefab; otherwise the most recently
                // returned object is reused.
                if (StackDamageValue_Normal.Count < 1)
                {
                    DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Normal_Damage_Value")) as GameObject;
                }
                else
                {
                    DamageValue = StackDamageValue_Normal.Pop();
                }

                DamageValue.transform.SetParent(World_Canvas_Transform);
                DamageValue.GetComponent<Text>().text = Damage.ToString();
                // Adding a zero vector leaves the position unchanged.
                DamageValue.transform.position = Position + new Vector3(0, 0, 0);
                if (Size != 0) { DamageValue.GetComponent<Text>().fontSize = Size; } else { DamageValue.GetComponent<Text>().fontSize = 15; }
                DamageValue.transform.SetSiblingIndex(SiblingIndex); SiblingIndex++;
                DamageValue.SetActive(true);

                // Rises 2 world units over 0.5 s with a fast start. The wait below matches the
                // tween length, so the object is recycled as the move ends.
                DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0), 0.5f).SetEase(Ease.OutExpo);
                yield return new WaitForSeconds(0.5f);
                // Builds the layout UncallBullet reads: the kind at index 0 and the object at
                // index 1.
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallBullet(arrUnCallDamageValue);
                break;

            case "slime":
                if (StackDamageValue_Slime.Count < 1)
                {
                    DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Slime_Damage_Value")) as GameObject;
                }
                else
                {
                    DamageValue = StackDamageValue_Slime.Pop();
                }

                DamageValue.transform.SetParent(World_Canvas_Transform);
                DamageValue.GetComponent<Text>().text = Damage.ToString();
                DamageValue.transform.position = Position + new Vector3(0, 0, 0);
                if (Size != 0) { DamageValue.GetComponent<Text>().fontSize = Size; } else { DamageValue.GetComponent<Text>().fontSize = 15; }
                DamageValue.transform.SetSiblingIndex(SiblingIndex); SiblingIndex++;
                DamageValue.SetActive(true);

                DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0), 0.5f).SetEase(Ease.OutExpo);
                yield return new WaitForSeconds(0.5f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallBullet(arrUnCallDamageValue);
                break;

            case "bot":
                // Bot numbers are shown only while the stored EffectDown value is below 1;
                // otherwise the request is dropped with nothing created.
                if (ObscuredPrefs.GetInt("EffectDown") < 1)
                {
                    if (StackDamageValue_Bot.Count < 1)
                    {
                        DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Bot_Damage_Value")) as GameObject;
                    }
                    else
                    {
                        DamageValue = StackDamageValue_Bot.Pop();
                    }

                    DamageValue.transform.SetParent(World_Canvas_Transform);
                    DamageValue.GetComponent<Text>().text = Damage.ToString();
                    DamageValue.transform.position = Position;
                    if (Size != 0) { DamageValue.GetComponent<Text>().fontSize = Size; } else { DamageValue.GetComponent<Text>().fontSize = 15; }
                    DamageValue.transform.SetSiblingIndex(SiblingIndex); SiblingIndex++;
                    DamageValue.SetActive(true);

                    DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0), 0.5f).SetEase(Ease.OutExpo);
                    yield return new WaitForSeconds(0.5f);
                    arrUnCallDamageValue.Clear();
                    arrUnCallDamageValue.Add(Type);
                    arrUnCallDamageValue.Add(DamageValue);
                    UncallBullet(arrUnCallDamageValue);
                }
                break;

            case "skill":
                // Skill numbers use the same EffectDown check as bot numbers.
                if (ObscuredPrefs.GetInt("EffectDown") < 1)
                {
                    if (StackDamageValue_Skill.Count < 1)
                    {
                        DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Skill_Damage_Value")) as GameObject;
                    }
                    else
                    {
                        DamageValue = StackDamageValue_Skill.Pop();
                    }

                    DamageValue.transform.SetParent(World_Canvas_Transform);
                    DamageValue.GetComponent<Text>().text = Damage.ToString();
                    DamageValue.transform.position = Position;
                    if (Size != 0) { DamageValue.GetComponent<Text>().fontSize = Size; } else { DamageValue.GetComponent<Text>().fontSize = 15; }
                    DamageValue.transform.SetSiblingIndex(SiblingIndex); SiblingIndex++;
                    DamageValue.SetActive(true);

                    DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0), 0.5f).SetEase(Ease.OutExpo);
                    yield return new WaitForSeconds(0.5f);
                    arrUnCallDamageValue.Clear();
                    arrUnCallDamageValue.Add(Type);
                    arrUnCallDamageValue.Add(DamageValue);
                    UncallBullet(arrUnCallDamageValue);
                }
                break;
        }
        // By this point the object has already been recycled, so this last yield has no effect on
        // it.
        yield return new WaitForSeconds(0.0f);
    }

    //사용끝난 데미지 표시 회수 함수
    public void UncallBullet(ArrayList arrUnCallDamageValue) {
        // The kind must match the string the object was created under, or it is pushed onto the
        // wrong pool.
        string Type = (string)arrUnCallDamageValue[0];
        GameObject DamageValue = (GameObject)arrUnCallDamageValue[1];
        // A kind that matches no case leaves the object active and out of every pool.
        switch (Type)
        {
            case "normal":
                // Hidden before it is pooled; it is shown again only after being repositioned and
                // retexted in the coroutine.
                DamageValue.SetActive(false);
                StackDamageValue_Normal.Push(DamageValue);
                break;

            case "slime":
                DamageValue.SetActive(false);
                StackDamageValue_Slime.Push(DamageValue);
                break;

            case "bot":
                DamageValue.SetActive(false);
                StackDamageValue_Bot.Push(DamageValue);
                break;

            case "skill":
                DamageValue.SetActive(false);
                StackDamageValue_Skill.Push(DamageValue);
                break;
        }
    }
}
