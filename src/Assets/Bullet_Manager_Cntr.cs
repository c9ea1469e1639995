/*
 * Pools and fires slime bullets and bombs. A caller packs the projectile type, position, damage
 * and physics values, plus optional scale, range and name, into an ArrayList and passes it to
 * CallBullet, which starts a coroutine. The coroutine takes an idle object from one of two stacks,
 * or instantiates a prefab from Resources when that stack is empty. It configures the object
 * through its Bullet_Ctrl or Bomb_Cntr component, activates it, and for the gun and turret types
 * asks the sound manager to play a clip. After a fixed wait it hands the object to UncallBullet,
 * which deactivates it, resets bomb components and pushes it back onto the matching stack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Bullet_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Set in Start by a name lookup, so Start must run before any call. Gun and turret shots send
    /// their sound requests to this object, so those shots throw a NullReferenceException if no
    /// object named Sound_Manager was found.
    /// </summary>
    private GameObject Sound_Manager;

    /// <summary>
    /// Pool of idle bullets shared by the gun, turret and shotgun types, because all three
    /// instantiate the same Prefab/Slimes/Bullet prefab.
    /// </summary>
    Stack<GameObject> StackSlimeBullet = new Stack<GameObject>();
    /// <summary>
    /// Pool of idle bombs shared by SlimeBullet_Bomb and every numbered bomb type. Each of these
    /// types instantiates its own prefab only when the pool is empty; otherwise the object on top
    /// is reused, whichever prefab it came from.
    /// </summary>
    Stack<GameObject> StackSlimeBomb = new Stack<GameObject>();

    /// <summary>
    /// Scratch list reused for every sound request. It is cleared and refilled right before each
    /// SendMessage, and SendMessage runs the receiver immediately, so coroutines reusing it do not
    /// mix their requests.
    /// </summary>
    ArrayList arr = new ArrayList();

    // Start is called before the first frame update
    void Start()
    {
        // Looked up once by name; GameObject.Find returns null when no active object has that
        // name.
        Sound_Manager = GameObject.Find("Sound_Manager");
    }

    /// <summary>
    /// Entry point for callers. The list holds [0] the type string, [1] a Vector3 position, and [2]
    /// damage, [3] physics X and [4] physics Y as boxed floats. Optional [5] is a Vector3 scale,
    /// [6] a float range, and [7] an object whose ToString becomes the name. Starting the coroutine
    /// by its string name lets StopCoroutine stop it by the same name, and each shot runs in its
    /// own coroutine, so several can be in flight at once.
    /// </summary>
    public void CallBullet(ArrayList arrCallBullet)
    {
        StartCoroutine("IE_CallBullet", arrCallBullet);
    }

    /// <summary>
    /// Runs one projectile's lifetime: fetch or create it, configure it, activate it, wait, then
    /// return it to its pool.
    /// </summary>
    IEnumerator IE_CallBullet(ArrayList arrCallBullet)
    {
        // Each cast unboxes, so element types must match exactly. A boxed int or double in a float
        // slot throws InvalidCastException, and a list with fewer than five elements throws
        // ArgumentOutOfRangeException before anything spawns.
        string Type = (string)arrCallBullet[0];
        Vector3 Bullet_Position = (Vector3)arrCallBullet[1];
        float Damage = (float)arrCallBullet[2];
        float PhysicsX = (float)arrCallBullet[3];
        float PhysicsY = (float)arrCallBullet[4];
        // The object name defaults to the type string and is replaced only when a name is supplied
        // at index 7.
        string BulletName = arrCallBullet[0].ToString();
        Vector3 BulletScale;
        // Optional values are read by count. A 6-element list supplies only a scale, so the range
        // falls back to 5 and the name stays the type; an 8-element list supplies all three.
        if (arrCallBullet.Count > 5)
        {
            BulletScale = (Vector3)arrCallBullet[5];
        }
        else
        {
            // Default scale (0.5, 0.5, 0). Only the bomb types apply a scale; plain bullets keep
            // whatever scale they already have.
            BulletScale = new Vector3(0.5f, 0.5f, 0);
        }

        // Only the bomb types pass this on, as Bomb_Range; the bullet types ignore it.
        float BulletRange;
        if (arrCallBullet.Count > 6)
        {
            BulletRange = (float)arrCallBullet[6];
        }
        else
        {
            BulletRange = 5;
        }

        if (arrCallBullet.Count > 7)
        {
            BulletName = arrCallBullet[7].ToString();
        }


        // The two-element [type, object] list handed to UncallBullet after the wait. It is local,
        // so each coroutine has its own list.
        ArrayList arrUnCallBullet = new ArrayList();
        // An unrecognized type matches no case, so nothing is spawned and the coroutine simply
        // finishes.
        switch (Type)
        {
            case "SlimeBullet_Gun":
                {
                    GameObject bullet;

                    // Reuse an idle bullet when one exists; otherwise load and instantiate a new
                    // one. The count check keeps Pop from throwing on an empty stack.
                    if (StackSlimeBullet.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bullet")) as GameObject;
                    else
                        bullet = StackSlimeBullet.Pop();

                    // All fields are set before SetActive(true), so the object is already
                    // positioned and configured when it becomes active.
                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    Bullet_Ctrl BC = bullet.GetComponent<Bullet_Ctrl>();
                    BC.BulletDamage = Damage;
                    BC.PhysicsX = PhysicsX;
                    BC.PhysicsY = PhysicsY;
                    bullet.SetActive(true);

                    // The request carries only the clip key, which CallClip on the sound manager
                    // receives through SendMessage.
                    arr.Clear();
                    arr.Add("Sound_Gun");
                    Sound_Manager.SendMessage("CallClip", arr);

                    // The bullet returns to the pool one second after firing, whatever happened to
                    // it in the meantime.
                    yield return new WaitForSeconds(1f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            // Identical to the gun case except for the clip key sent to the sound manager.
            case "SlimeBullet_Turret":
                {
                    GameObject bullet;
                    if (StackSlimeBullet.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bullet")) as GameObject;
                    else
                        bullet = StackSlimeBullet.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    Bullet_Ctrl BC = bullet.GetComponent<Bullet_Ctrl>();
                    BC.BulletDamage = Damage;
                    BC.PhysicsX = PhysicsX;
                    BC.PhysicsY = PhysicsY;
                    bullet.SetActive(true);

                    arr.Clear();
                    arr.Add("Sound_Turret");
                    Sound_Manager.SendMessage("CallClip", arr);

                    yield return new WaitForSeconds(1f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            // The bomb cases differ from the bullet cases: they use the bomb pool, apply scale and
            // range, send no sound request, and stay out for five seconds. The numbered bomb cases
            // below repeat this one, changing only the prefab path.
            case "SlimeBullet_Bomb":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    // Scale is set on every call, overwriting whatever a reused bomb had before.
                    bullet.transform.localScale = BulletScale;

                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    // Five-second lifetime before the bomb is reset and pooled.
                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            // Loads the Bomb_1 prefab only when the shared bomb pool is empty.
            case "SlimeBullet_Bomb_1":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_1")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;

                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_2":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_2")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_3":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_3")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_4":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_4")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_5":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_5")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_6":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_6")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_7":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_7")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_8":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_8")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_9":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_9")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            case "SlimeBullet_Bomb_10":
                {
                    GameObject bullet;
                    if (StackSlimeBomb.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bomb_10")) as GameObject;
                    else
                        bullet = StackSlimeBomb.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    bullet.transform.localScale = BulletScale;
                    Bomb_Cntr BOC = bullet.GetComponent<Bomb_Cntr>();
                    BOC.Damge = Damage;
                    BOC.PhysicsX = PhysicsX;
                    BOC.PhysicsY = PhysicsY;
                    BOC.Bomb_Range = BulletRange;
                    bullet.SetActive(true);

                    yield return new WaitForSeconds(5f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
            // Shotgun pellets use the shared bullet pool and a one-second lifetime, but unlike the
            // gun and turret cases they send no sound request.
            case "SlimeBullet_Shotgun":
                {
                    GameObject bullet;

                    if (StackSlimeBullet.Count < 1)
                        bullet = Instantiate(Resources.Load("Prefab/Slimes/Bullet")) as GameObject;
                    else
                        bullet = StackSlimeBullet.Pop();

                    bullet.name = BulletName;
                    bullet.transform.position = Bullet_Position;
                    Bullet_Ctrl BC = bullet.GetComponent<Bullet_Ctrl>();
                    BC.BulletDamage = Damage;
                    BC.PhysicsX = PhysicsX;
                    BC.PhysicsY = PhysicsY;

                    bullet.SetActive(true);
                    yield return new WaitForSeconds(1f);

                    arrUnCallBullet.Clear();
                    arrUnCallBullet.Add(Type);
                    arrUnCallBullet.Add(bullet);
                    UncallBullet(arrUnCallBullet);
                    break;
                }
        }

        // Reached after every case, including an unmatched type, and ends the coroutine.
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Deactivates a projectile and pushes it onto the pool for its type. It expects [type string,
    /// GameObject]. An unknown type does nothing, leaving the object active and out of every pool.
    /// </summary>
    public void UncallBullet(ArrayList arrUnCallBullet)
    {
        string Type = (string)arrUnCallBullet[0];
        GameObject bullet = (GameObject)arrUnCallBullet[1];

        switch (Type)
        {
            // Gun, turret and shotgun objects need nothing beyond deactivation before pooling.
            case "SlimeBullet_Gun":
                bullet.SetActive(false);
                StackSlimeBullet.Push(bullet);

                break;

            case "SlimeBullet_Turret":
                bullet.SetActive(false);
                StackSlimeBullet.Push(bullet);

                break;

            // All bomb types, numbered or not, return to the single bomb pool.
            case "SlimeBullet_Bomb_1":
            case "SlimeBullet_Bomb_2":
            case "SlimeBullet_Bomb_3":
            case "SlimeBullet_Bomb_4":
            case "SlimeBullet_Bomb_5":
            case "SlimeBullet_Bomb_6":
            case "SlimeBullet_Bomb_7":
            case "SlimeBullet_Bomb_8":
            case "SlimeBullet_Bomb_9":
            case "SlimeBullet_Bomb_10":
            case "SlimeBullet_Bomb":
                // Turns the renderer, collider, physics and rotation back on before pooling, so a
                // reused bomb starts visible and collidable whatever state these components were
                // left in. The object must carry a SpriteRenderer, a Rigidbody2D and a Collider2D,
                // or GetComponent returns null and these calls throw.
                bullet.GetComponent<SpriteRenderer>().enabled = true;
                bullet.GetComponent<Rigidbody2D>().WakeUp();
                bullet.GetComponent<Rigidbody2D>().freezeRotation = false;
                bullet.GetComponent<Collider2D>().enabled = true;
                // Deactivated only after the resets, then pushed so the next IE_CallBullet can pop
                // it.
                bullet.SetActive(false);
                StackSlimeBomb.Push(bullet);

                break;

            case "SlimeBullet_Shotgun":
                bullet.SetActive(false);
                StackSlimeBullet.Push(bullet);

                break;
        }
    }
}
