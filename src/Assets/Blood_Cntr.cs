/*
 * Spawns short-lived sprite effects and recycles them through per-type pools: hit splashes, arrow
 * and dot sprites stuck to a target, and ejected casings. A caller passes Make_Blood an ArrayList
 * whose first item picks the effect type and whose later items give position, scale, angle, target
 * object, damage, sprite number and name. Make_Blood_Coroutine either pops an inactive object from
 * the matching stack or clones a prefab from Resources. It then configures and activates the
 * object, waits a fixed time and hands it to UncallBlood, which deactivates it and pushes it back
 * onto the same stack. Awake must run first so the dot sprite tables are filled before any dot
 * effect asks for a sprite.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each effect goes back to a stack on the instance that spawned it, because the coroutine that
/// returns it runs on that instance.
/// </summary>
public class Blood_Cntr : MonoBehaviour
{
    #region - 블러드 스프라이트 -
    #region =********= 관통 도트 =*********=
    /// <summary>
    /// Sprites set in the Inspector for DotBulletSprite effects, numbered 1 to 14. Awake files them
    /// under the keys "Sprite_Dot_1" to "Sprite_Dot_14", and the coroutine picks one by the
    /// caller's number.
    /// </summary>
    public Sprite Sprite_Dot_1;
    public Sprite Sprite_Dot_2;
    public Sprite Sprite_Dot_3;
    public Sprite Sprite_Dot_4;
    public Sprite Sprite_Dot_5;
    public Sprite Sprite_Dot_6;
    public Sprite Sprite_Dot_7;
    public Sprite Sprite_Dot_8;
    public Sprite Sprite_Dot_9;
    public Sprite Sprite_Dot_10;
    public Sprite Sprite_Dot_11;
    public Sprite Sprite_Dot_12;
    public Sprite Sprite_Dot_13;
    public Sprite Sprite_Dot_14;
    #endregion
    #region =********= 타격 도트 =*********=
    /// <summary>
    /// Sprites for Dot2BulletSprite effects, filed by Awake under "Sprite_Dot2_1" to
    /// "Sprite_Dot2_14".
    /// </summary>
    public Sprite Sprite_Dot2_1;
    public Sprite Sprite_Dot2_2;
    public Sprite Sprite_Dot2_3;
    public Sprite Sprite_Dot2_4;
    public Sprite Sprite_Dot2_5;
    public Sprite Sprite_Dot2_6;
    public Sprite Sprite_Dot2_7;
    public Sprite Sprite_Dot2_8;
    public Sprite Sprite_Dot2_9;
    public Sprite Sprite_Dot2_10;
    public Sprite Sprite_Dot2_11;
    public Sprite Sprite_Dot2_12;
    public Sprite Sprite_Dot2_13;
    public Sprite Sprite_Dot2_14;
    #endregion
    #region =*********= 스프라이트 관련 =**********=
    #region ====== 스택 ======
    /// <summary>
    /// One stack of inactive, reusable objects per effect type. An object sits on a stack only
    /// between UncallBlood pushing it and the coroutine popping it again.
    /// </summary>
    private Stack<GameObject> StackBloodSprite001 = new Stack<GameObject>();
    private Stack<GameObject> StackBloodSprite002 = new Stack<GameObject>();
    private Stack<GameObject> StackBowBulletSprite = new Stack<GameObject>();
    private Stack<GameObject> StackDotBulletSprite = new Stack<GameObject>();
    private Stack<GameObject> StackDot2BulletSprite = new Stack<GameObject>();
    private Stack<GameObject> StackEnemyBowBulletSprite = new Stack<GameObject>();
    private Stack<GameObject> StackTanpi_Gun = new Stack<GameObject>();
    private Stack<GameObject> StackTanpi_Shotgun = new Stack<GameObject>();
    /// <summary>
    /// Scratch list reused by the arrow, dot and casing cases to build UncallBlood's argument.
    /// Sharing it across running coroutines holds up because each case clears, fills and passes it
    /// with no yield in between, and UncallBlood reads it at once.
    /// </summary>
    private ArrayList arr = new ArrayList();
    /// <summary>
    /// 7200 degrees around Z, which is 20 full turns, used by the one-second spin of both casing
    /// types.
    /// </summary>
    private Vector3 Tanpi_Gun_Rotation = new Vector3(0f, 0f, 7200f);
    #endregion
    #region ====== 해시테이블 ======
    /// <summary>
    /// Maps a key string to a Sprite and is filled in Awake. An absent key returns null, and the
    /// cast leaves it null.
    /// </summary>
    private Hashtable HS_Sprite_Dot = new Hashtable();
    private Hashtable HS_Sprite_Dot2 = new Hashtable();
    #endregion
    #endregion
    #endregion
    #region - 블러드 생성 -
    #region *********************** 블러드 생성 스위치 시작 점 ***********************
    /// <summary>
    /// Fills the two tables once when the component loads. Hashtable.Add throws on a duplicate key,
    /// so each key may appear only once. The keys must match the "Sprite_Dot_" or "Sprite_Dot2_"
    /// plus number strings built in the coroutine.
    /// </summary>
    private void Awake()
    {
        #region ==================== 스프라이트 도트 해시 추가 ====================
        HS_Sprite_Dot.Add("Sprite_Dot_1", Sprite_Dot_1);
        HS_Sprite_Dot.Add("Sprite_Dot_2", Sprite_Dot_2);
        HS_Sprite_Dot.Add("Sprite_Dot_3", Sprite_Dot_3);
        HS_Sprite_Dot.Add("Sprite_Dot_4", Sprite_Dot_4);
        HS_Sprite_Dot.Add("Sprite_Dot_5", Sprite_Dot_5);
        HS_Sprite_Dot.Add("Sprite_Dot_6", Sprite_Dot_6);
        HS_Sprite_Dot.Add("Sprite_Dot_7", Sprite_Dot_7);
        HS_Sprite_Dot.Add("Sprite_Dot_8", Sprite_Dot_8);
        HS_Sprite_Dot.Add("Sprite_Dot_9", Sprite_Dot_9);
        HS_Sprite_Dot.Add("Sprite_Dot_10", Sprite_Dot_10);
        HS_Sprite_Dot.Add("Sprite_Dot_11", Sprite_Dot_11);
        HS_Sprite_Dot.Add("Sprite_Dot_12", Sprite_Dot_12);
        HS_Sprite_Dot.Add("Sprite_Dot_13", Sprite_Dot_13);
        HS_Sprite_Dot.Add("Sprite_Dot_14", Sprite_Dot_14);
        HS_Sprite_Dot2.Add("Sprite_Dot2_1", Sprite_Dot2_1);
        HS_Sprite_Dot2.Add("Sprite_Dot2_2", Sprite_Dot2_2);
        HS_Sprite_Dot2.Add("Sprite_Dot2_3", Sprite_Dot2_3);
        HS_Sprite_Dot2.Add("Sprite_Dot2_4", Sprite_Dot2_4);
        HS_Sprite_Dot2.Add("Sprite_Dot2_5", Sprite_Dot2_5);
        HS_Sprite_Dot2.Add("Sprite_Dot2_6", Sprite_Dot2_6);
        HS_Sprite_Dot2.Add("Sprite_Dot2_7", Sprite_Dot2_7);
        HS_Sprite_Dot2.Add("Sprite_Dot2_8", Sprite_Dot2_8);
        HS_Sprite_Dot2.Add("Sprite_Dot2_9", Sprite_Dot2_9);
        HS_Sprite_Dot2.Add("Sprite_Dot2_10", Sprite_Dot2_10);
        HS_Sprite_Dot2.Add("Sprite_Dot2_11", Sprite_Dot2_11);
        HS_Sprite_Dot2.Add("Sprite_Dot2_12", Sprite_Dot2_12);
        HS_Sprite_Dot2.Add("Sprite_Dot2_13", Sprite_Dot2_13);
        HS_Sprite_Dot2.Add("Sprite_Dot2_14", Sprite_Dot2_14);
        #endregion
    }
    /// <summary>
    /// Expected layout: [0] type string and [1] world position Vector3, then optional [2] scale
    /// Vector3, [3] local Euler angles Vector3, [4] target GameObject, [5] damage as a boxed float,
    /// [6] sprite number as a boxed int and [7] name string. Items are read by position, so passing
    /// a later item needs all earlier ones present.
    /// </summary>
    public void Make_Blood(ArrayList arr_Blood)
    {
        // Started by name, so StopCoroutine("Make_Blood_Coroutine") can stop it. It runs on this
        // component and stops if this GameObject is deactivated or destroyed.
        StartCoroutine("Make_Blood_Coroutine", arr_Blood);
    }
    /// <summary>
    /// Each call spawns one effect and, after its lifetime, returns it to its pool. The lifetime is
    /// 10 s for "001", "002" and "Enemy_BowBulletSprite", 3 s for arrow and dot sprites, and 1 s
    /// for casings. A type string that matches no case spawns nothing.
    /// </summary>
    IEnumerator Make_Blood_Coroutine(ArrayList arr_Blood)
    {
        // These casts unbox, so each item must be boxed as exactly the type cast here. For
        // example, a boxed int at [5] or a boxed float at [6] throws InvalidCastException.
        string Blood_Type = (string)arr_Blood[0];
        Vector3 Blood_Position = (Vector3)arr_Blood[1];
        float Blood_Damage = 0;
        // Stored as a float but filled from an int. A whole float concatenates with no decimals,
        // so 3 builds the key "Sprite_Dot_3". It stays 1 when the caller passes fewer than seven
        // items.
        float Dot_No = 1;
        string Dot_Name = string.Empty;
        // A local argument list for the "001" and "002" cases, so those two cases don't touch the
        // shared arr field.
        ArrayList arrUnCallBlood = new ArrayList();
        // Defaults to (1,1,0) when item [2] is absent. Each case assigns it after its preset, so
        // this is the scale the effect ends with.
        Vector3 Blood_Scale = new Vector3(1, 1, 0);
        if (arr_Blood.Count > 2)
        {
            Blood_Scale = (Vector3)arr_Blood[2];
        }
        Vector3 Blood_Angle = new Vector3(0, 0, 0);
        if (arr_Blood.Count > 3)
        {
            Blood_Angle = (Vector3)arr_Blood[3];
        }
        GameObject Blood_Object = null;
        if (arr_Blood.Count > 4)
        {
            Blood_Object = (GameObject)arr_Blood[4];
        }
        if (arr_Blood.Count > 5)
        {
            Blood_Damage = (float)arr_Blood[5];
        }
        if (arr_Blood.Count > 6)
        {
            Dot_No = (int)arr_Blood[6];
        }
        if (arr_Blood.Count > 7)
        {
            Dot_Name = (string)arr_Blood[7];
        }
        switch (Blood_Type)
        {
            case "001":
                // Skipped when the stored "EffectDown" value is 1 or more, when no target was
                // passed, or when the target's parent is inactive. The target needs a parent and a
                // SpriteRenderer, both read below.
                if (ObscuredPrefs.GetInt("EffectDown") < 1 && Blood_Object != null && Blood_Object.transform.parent.gameObject.activeSelf)
                {
                    GameObject Blood;
                    // Reuses a pooled object when one is there; otherwise it clones the prefab at
                    // "Prefab/Particle/Blood_" plus the type, for example
                    // "Prefab/Particle/Blood_001".
                    if (StackBloodSprite001.Count < 1)
                    {
                        Blood = Instantiate(Resources.Load("Prefab/Particle/Blood_" + Blood_Type) as GameObject);
                    }
                    else
                    {
                        Blood = StackBloodSprite001.Pop();
                    }
                    if (Blood != null)
                    {
                        // Placed one order above the target in the target's sorting layer, so the
                        // splash draws over it.
                        Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
                        Blood.GetComponent<SpriteRenderer>().sortingLayerID = Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
                        // Instantiate appends "(Clone)"; stripping it keeps the name the same
                        // whether the object is fresh or reused.
                        Blood.name = Blood.name.Replace("(Clone)", string.Empty);
                        // Parenting makes the effect follow the target. Because the scale is set
                        // after parenting, Blood_Scale is relative to the target's own scale.
                        Blood.transform.SetParent(Blood_Object.transform);
                        Blood.transform.position = Blood_Position;
                        Blood.transform.localScale = new Vector3(0.5f, 0.5f, 0f);
                        Blood.transform.localScale = Blood_Scale;
                        Blood.gameObject.SetActive(true);
                        // If the target is destroyed during this wait, the child effect is
                        // destroyed with it. UncallBlood's null check then drops it instead of
                        // pooling it.
                        yield return new WaitForSeconds(10f);
                        arrUnCallBlood.Clear();
                        arrUnCallBlood.Add("001");
                        arrUnCallBlood.Add(Blood);
                        UncallBlood(arrUnCallBlood);
                    }
                }
                break;
            case "002":
                // Same as "001" but with no null check on the target, so "002" needs item [4].
                if (ObscuredPrefs.GetInt("EffectDown") < 1 && Blood_Object.transform.parent.gameObject.activeSelf)
                {
                    GameObject Blood;
                    if (StackBloodSprite002.Count < 1)
                    {
                        Blood = Instantiate(Resources.Load("Prefab/Particle/Blood_" + Blood_Type) as GameObject);
                    }
                    else
                    {
                        Blood = StackBloodSprite002.Pop();
                    }
                    Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
                    Blood.GetComponent<SpriteRenderer>().sortingLayerID = Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
                    Blood.name = Blood.name.Replace("(Clone)", string.Empty);
                    Blood.transform.SetParent(Blood_Object.transform);
                    Blood.transform.position = Blood_Position;
                    Blood.transform.localScale = new Vector3(1f, 1f, 0f);
                    Blood.transform.localScale = Blood_Scale;
                    Blood.gameObject.SetActive(true);
                    yield return new WaitForSeconds(10f);
                    arrUnCallBlood.Clear();
                    arrUnCallBlood.Add("002");
                    arrUnCallBlood.Add(Blood);
                    UncallBlood(arrUnCallBlood);
                }
                break;
            case "BowBulletSprite":
                // Arrow sprites ignore the EffectDown setting and spawn whenever the target's
                // parent is active. They also take the caller's angle.
                if (Blood_Object.transform.parent.gameObject.activeSelf)
                {
                    GameObject Blood;
                    if (StackBowBulletSprite.Count < 1)
                    {
                        Blood = Instantiate(Resources.Load("Prefab/Particle/Bow_Bullet_Sprite") as GameObject);
                    }
                    else
                    {
                        Blood = StackBowBulletSprite.Pop();
                    }
                    Blood.GetComponent<SpriteRenderer>().sortingLayerID = Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
                    Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
                    Blood.name = Blood.name.Replace("(Clone)", string.Empty);
                    Blood.transform.SetParent(Blood_Object.transform);
                    Blood.transform.position = Blood_Position;
                    Blood.transform.localScale = new Vector3(0.35f, 0.35f, 0f);
                    Blood.transform.localScale = Blood_Scale;
                    Blood.transform.localEulerAngles = Blood_Angle;
                    Blood.gameObject.SetActive(true);
                    // Stays up 3 s, then goes back to its pool.
                    yield return new WaitForSeconds(3f);
                    // Cleared first because the shared list still holds the previous call's type
                    // and object.
                    arr.Clear();
                    arr.Add("BowBulletSprite");
                    arr.Add(Blood);
                    UncallBlood(arr);
                }
                break;
            case "DotBulletSprite":
                if (Blood_Object.transform.parent.gameObject.activeSelf)
                {
                    GameObject Blood;
                    if (StackDotBulletSprite.Count < 1)
                    {
                        Blood = Instantiate(Resources.Load("Prefab/Particle/Dot_Bullet_Sprite") as GameObject);
                    }
                    else
                    {
                        Blood = StackDotBulletSprite.Pop();
                    }
                    Blood.GetComponent<SpriteRenderer>().sortingLayerID = Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
                    // A target tagged "Enemy_Shield" gets the dot drawn one order above it; any
                    // other target gets it one order below, behind the target sprite.
                    if (Blood_Object.tag.Equals("Enemy_Shield"))
                        Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
                    else
                        Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder - 1;
                    // Picks the sprite by number, so Dot_No 5 gives the key "Sprite_Dot_5". A
                    // number outside 1 to 14 finds no key and sets the sprite to null.
                    Blood.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot["Sprite_Dot_" + Dot_No];
                    // Named from item [7] instead of the prefab name; with fewer than eight items
                    // the name becomes the empty string.
                    Blood.name = Dot_Name.Replace("(Clone)", string.Empty);
                    Blood.transform.SetParent(Blood_Object.transform);
                    Blood.transform.position = Blood_Position;
                    Blood.transform.localScale = new Vector3(1f, 1f, 0f);
                    Blood.transform.localScale = Blood_Scale;
                    Blood.transform.localEulerAngles = Blood_Angle;
                    // The dot carries the caller's damage in its Dot_Bomb_Cntr component, which
                    // the prefab must have. The damage is item [5], or 0 if that item is absent.
                    Blood.GetComponent<Dot_Bomb_Cntr>().Damage = Blood_Damage;
                    Blood.gameObject.SetActive(true);
                    yield return new WaitForSeconds(3f);
                    arr.Clear();
                    arr.Add("DotBulletSprite");
                    arr.Add(Blood);
                    UncallBlood(arr);
                }
                break;
            case "Dot2BulletSprite":
                if (Blood_Object.transform.parent.gameObject.activeSelf)
                {
                    GameObject Blood;
                    if (StackDot2BulletSprite.Count < 1)
                    {
                        Blood = Instantiate(Resources.Load("Prefab/Particle/Dot2_Bullet_Sprite") as GameObject);
                    }
                    else
                    {
                        Blood = StackDot2BulletSprite.Pop();
                    }
                    Blood.GetComponent<SpriteRenderer>().sortingLayerID = Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
                    if (Blood_Object.tag.Equals("Enemy_Shield"))
                        Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
                    else
                        Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder - 1;
                    // The same lookup in the second table, so Dot_No 2 gives "Sprite_Dot2_2".
                    Blood.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot2["Sprite_Dot2_" + Dot_No];
                    Blood.name = Dot_Name.Replace("(Clone)", string.Empty);
                    Blood.transform.SetParent(Blood_Object.transform);
                    Blood.transform.position = Blood_Position;
                    Blood.transform.localScale = new Vector3(1f, 1f, 0f);
                    Blood.transform.localScale = Blood_Scale;
                    Blood.transform.localEulerAngles = Blood_Angle;
                    // Here the damage goes to Dot2_Bomb_Cntr, which this prefab must carry.
                    Blood.GetComponent<Dot2_Bomb_Cntr>().Damage = Blood_Damage;
                    Blood.gameObject.SetActive(true);
                    yield return new WaitForSeconds(3f);
                    arr.Clear();
                    arr.Add("Dot2BulletSprite");
                    arr.Add(Blood);
                    UncallBlood(arr);
                }
                break;
            case "Enemy_BowBulletSprite":
                // Gated only by the EffectDown setting and not by the target's parent. The target
                // still needs a SpriteRenderer, because its sorting values are read here.
                if (ObscuredPrefs.GetInt("EffectDown") < 1)
                {
                    GameObject Blood;
                    if (StackEnemyBowBulletSprite.Count < 1)
                    {
                        Blood = Instantiate(Resources.Load("Prefab/Particle/Enemy_Bow_Bullet_Sprite") as GameObject);
                    }
                    else
                    {
                        Blood = StackEnemyBowBulletSprite.Pop();
                    }
                    if (Blood != null)
                    {
                        Blood.GetComponent<SpriteRenderer>().sortingLayerID = Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
                        Blood.GetComponent<SpriteRenderer>().sortingOrder = Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
                        Blood.name = Blood.name.Replace("(Clone)", string.Empty);
                        if (Blood_Object != null)
                            Blood.transform.SetParent(Blood_Object.transform);
                        Blood.transform.position = Blood_Position;
                        Blood.transform.localScale = new Vector3(0.35f, 0.35f, 0f);
                        Blood.transform.localScale = Blood_Scale;
                        Blood.transform.localEulerAngles = Blood_Angle;
                        Blood.gameObject.SetActive(true);
                    }
                    // The wait and the return happen even when Blood is null, since UncallBlood
                    // ignores a null object.
                    yield return new WaitForSeconds(10f);
                    arr.Clear();
                    arr.Add("Enemy_BowBulletSprite");
                    arr.Add(Blood);
                    UncallBlood(arr);
                }
                break;
            // Casings are never parented here, so they stay at the scene root where Instantiate
            // put them. No setting, target or active check applies to them.
            case "Tanpi_Gun":

                GameObject Blood_Tanpi_Gun;
                if (StackTanpi_Gun.Count < 1)
                {
                    Blood_Tanpi_Gun = Instantiate(Resources.Load("Prefab/Particle/Tanpi_Gun") as GameObject);
                }
                else
                {
                    Blood_Tanpi_Gun = StackTanpi_Gun.Pop();
                }
                Blood_Tanpi_Gun.name = Blood_Tanpi_Gun.name.Replace("(Clone)", string.Empty);
                Blood_Tanpi_Gun.transform.position = Blood_Position;
                Blood_Tanpi_Gun.transform.localScale = new Vector3(1f, 1f, 0f);
                Blood_Tanpi_Gun.transform.localScale = Blood_Scale;
                Blood_Tanpi_Gun.transform.localEulerAngles = Blood_Angle;
                // Kills any tweens left on the transform from the object's last use, so the new
                // spin starts clean.
                Blood_Tanpi_Gun.transform.DOKill();
                // A zero-length fade to alpha 1 restores full opacity on a reused casing.
                Blood_Tanpi_Gun.GetComponent<SpriteRenderer>().DOFade(1f, 0f);
                Blood_Tanpi_Gun.gameObject.SetActive(true);
                // The int overload of RandomRange excludes its maximum, so x is -5 or -4 and y is
                // 3 or 4, giving a small push to the left and upward.
                Blood_Tanpi_Gun.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.RandomRange(-5, -3), UnityEngine.Random.RandomRange(3, 5)));
                // Spins 20 turns in one second, easing out so the spin slows near the end.
                // FastBeyond360 keeps the full rotation instead of taking the shortest path.
                Blood_Tanpi_Gun.transform.DORotate(Tanpi_Gun_Rotation, 1f, RotateMode.FastBeyond360).SetEase(Ease.OutCirc);
                // The casing goes back to its pool after 1 s, the same time the spin takes.
                yield return new WaitForSeconds(1f);
                arr.Clear();
                arr.Add("Tanpi_Gun");
                arr.Add(Blood_Tanpi_Gun);
                UncallBlood(arr);
                break;
            // Same steps as "Tanpi_Gun" with its own prefab and stack, and it reuses
            // Tanpi_Gun_Rotation.
            case "Tanpi_Shotgun":

                GameObject Blood_Tanpi_Shotgun;
                if (StackTanpi_Shotgun.Count < 1)
                {
                    Blood_Tanpi_Shotgun = Instantiate(Resources.Load("Prefab/Particle/Tanpi_Shotgun") as GameObject);
                }
                else
                {
                    Blood_Tanpi_Shotgun = StackTanpi_Shotgun.Pop();
                }
                Blood_Tanpi_Shotgun.name = Blood_Tanpi_Shotgun.name.Replace("(Clone)", string.Empty);
                Blood_Tanpi_Shotgun.transform.position = Blood_Position;
                Blood_Tanpi_Shotgun.transform.localScale = new Vector3(1f, 1f, 0f);
                Blood_Tanpi_Shotgun.transform.localScale = Blood_Scale;
                Blood_Tanpi_Shotgun.transform.localEulerAngles = Blood_Angle;
                Blood_Tanpi_Shotgun.transform.DOKill();
                Blood_Tanpi_Shotgun.GetComponent<SpriteRenderer>().DOFade(1f, 0f);
                Blood_Tanpi_Shotgun.gameObject.SetActive(true);
                Blood_Tanpi_Shotgun.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.RandomRange(-5, -3), UnityEngine.Random.RandomRange(3, 5)));
                Blood_Tanpi_Shotgun.transform.DORotate(Tanpi_Gun_Rotation, 1f, RotateMode.FastBeyond360).SetEase(Ease.OutCirc);
                yield return new WaitForSeconds(1f);
                arr.Clear();
                arr.Add("Tanpi_Shotgun");
                arr.Add(Blood_Tanpi_Shotgun);
                UncallBlood(arr);
                break;
        }
        yield return new WaitForSeconds(0f);
    }
    /// <summary>
    /// Deactivates an effect and pushes it onto the stack named by its type; item [0] is the type
    /// string and item [1] the object. A type with no case here leaves the object active and
    /// unpooled. A caller may return an effect early, but the spawning coroutine still calls this
    /// at its own timer.
    /// </summary>
    public void UncallBlood(ArrayList arrUnCallBlood)
    {
        string Type = (string)arrUnCallBlood[0];
        GameObject Blood = (GameObject)arrUnCallBlood[1];
        // Unity's null check is also true for a destroyed object, so an effect destroyed along
        // with its target is dropped here instead of pooled.
        if (Blood != null)
        {
            switch (Type)
            {
                case "001":
                    Blood.gameObject.SetActive(false);
                    StackBloodSprite001.Push(Blood);
                    break;
                case "002":
                    Blood.gameObject.SetActive(false);
                    StackBloodSprite002.Push(Blood);
                    break;
                case "BowBulletSprite":
                    Blood.gameObject.SetActive(false);
                    StackBowBulletSprite.Push(Blood);
                    break;
                case "DotBulletSprite":
                    Blood.gameObject.SetActive(false);
                    StackDotBulletSprite.Push(Blood);
                    break;
                case "Dot2BulletSprite":
                    Blood.gameObject.SetActive(false);
                    StackDot2BulletSprite.Push(Blood);
                    break;
                case "Enemy_BowBulletSprite":
                    Blood.gameObject.SetActive(false);
                    StackEnemyBowBulletSprite.Push(Blood);
                    break;
                case "Tanpi_Gun":
                    Blood.gameObject.SetActive(false);
                    StackTanpi_Gun.Push(Blood);
                    break;
                case "Tanpi_Shotgun":
                    Blood.gameObject.SetActive(false);
                    StackTanpi_Shotgun.Push(Blood);
                    break;
            }
        }
    }
    #endregion
    #endregion
}
