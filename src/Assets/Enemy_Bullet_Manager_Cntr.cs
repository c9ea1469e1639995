/*
 * Pools enemy gun bullets on a stack. CallBullet starts a coroutine that takes a pooled bullet, or
 * creates one when the pool is empty, then sets its damage and motion and shows it. After two
 * seconds the coroutine passes the bullet to UncallBullet, which resets it, hides it and pushes it
 * back for reuse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Enemy_Bullet_Manager_Cntr : MonoBehaviour {

	/* Prefab 소스 연결 */
	GameObject Sound_Manager;

	/* 전역변수 선언 */
	private Stack<GameObject> StackEnemyBullet = new Stack<GameObject> ();
	private ArrayList arr = new ArrayList ();

	/* 기본 Start */
	void Start () {
		Sound_Manager = GameObject.Find ("Sound_Manager");
	}

	/// <summary>
	/// Expects exactly this order: type string, Vector3 position, float damage, float X, float Y.
	/// </summary>
	public void CallBullet(ArrayList arrCallBullet){
		StartCoroutine ("IE_CallBullet", arrCallBullet);
	}

	/// <summary>
	/// The casts unbox, so items 2 to 4 must be boxed floats; a boxed double or int would fail the
	/// cast.
	/// </summary>
	IEnumerator IE_CallBullet(ArrayList arrCallBullet) {
		string Type = (string)arrCallBullet[0];
		Vector3 Bullet_Position = (Vector3)arrCallBullet[1];
		float Damage = (float)arrCallBullet[2];
		float PhysicsX = (float)arrCallBullet[3];
		float PhysicsY = (float)arrCallBullet[4];

		ArrayList arrUnCallBullet = new ArrayList ();

		switch (Type) {
		case "EnemyBullet_Gun":
			GameObject bullet;			
			// The pool only grows when every existing bullet is still in flight.
			if (StackEnemyBullet.Count < 1) {
				bullet = Instantiate (Resources.Load ("Prefab/Enemys/Enemy_Bullet")) as GameObject;
			} else {
				bullet = StackEnemyBullet.Pop ();
			}
			bullet.transform.position = Bullet_Position;
			Enemy_Bullet_Cntr EBC= bullet.GetComponent<Enemy_Bullet_Cntr> ();
			EBC.BulletDamage = Damage;
			EBC.PhysicsX = PhysicsX;
			EBC.PhysicsY = PhysicsY;
			bullet.SetActive (true);
			// Each bullet's lifetime is fixed at two seconds, whatever it hits.
			yield return new WaitForSeconds (2f);
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add ("EnemyBullet_Gun");
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
			break;
		}
		yield return new WaitForSeconds (0f);
	}

	/// <summary>
	/// Returns a bullet to the pool; types other than EnemyBullet_Gun are ignored.
	/// </summary>
	public void UncallBullet(ArrayList arrUnCallBullet){
		string Type = (string)arrUnCallBullet[0];
		GameObject UnCallBullet = (GameObject)arrUnCallBullet[1];

		switch (Type) {
		case "EnemyBullet_Gun":
			// Tag and layer are restored before the bullet is pushed, so a reused bullet starts
			// with the same tag and layer as before.
			UnCallBullet.tag = "Enemy_Bullet";
			UnCallBullet.layer = 20;
			UnCallBullet.SetActive (false);
			StackEnemyBullet.Push (UnCallBullet);
			break;
		}
	}
}
