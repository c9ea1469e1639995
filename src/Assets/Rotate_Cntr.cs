/*
 * Spins the object about one local axis, chosen by RotateXYZ, at RorateSpeed degrees per second.
 */
using UnityEngine;

public class Rotate_Cntr : MonoBehaviour {

	public string RotateXYZ;
	public float RorateSpeed;
	Vector3 RotateDirection;
	
	void Start () {
		// Any value other than lowercase "x", "y" or "z" leaves RotateDirection at zero, so the
		// object never turns. The speed is read only here.
		switch(RotateXYZ)
		{
			case "x":
				RotateDirection = new Vector3(RorateSpeed, 0, 0);
				break;
				
			case "y":
				RotateDirection = new Vector3(0, RorateSpeed, 0);
				break;
				
			case "z":
				RotateDirection = new Vector3(0, 0, RorateSpeed);
				break;
		}
	}
	
	void Update () 
	{
		transform.Rotate(RotateDirection*Time.deltaTime);
	}
}
