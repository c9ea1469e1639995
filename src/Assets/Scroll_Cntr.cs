using UnityEngine;

public class Scroll_Cntr : MonoBehaviour {

	public float Damage;			// 공격력
	public float Scroll_Range;		// 마법 범위
}
