using UnityEngine;

public class Ani_Die_001_Cntr : MonoBehaviour {

	public int Animation_Count = 0;
}
