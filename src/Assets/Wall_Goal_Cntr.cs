using UnityEngine;

public class Wall_Goal_Cntr : MonoBehaviour {

}
