using UnityEngine;

public class Ani_Blood_001_Cntr : MonoBehaviour {

	public int Animation_Count = 0;
}
