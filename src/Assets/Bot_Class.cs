/*
 * Unity component whose Start and Update callbacks have empty bodies.
 */
using UnityEngine;

public class Bot_Class : MonoBehaviour {



    void Start () {
		
	}
	
	void Update () {
		
	}
}
