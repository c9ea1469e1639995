/*
 * Makes a bomb attached to a target go off. Explosion plays an effect and a sound, shakes the
 * camera and sends triple damage to the parent object, then deactivates the bomb. The managers are
 * looked up under the Manager object in Awake.
 */
using System ;
using System.Collections;
using UnityEngine;

public class Dot_Bomb_Cntr : MonoBehaviour {

	//---------------------------------------------

		GameObject	Manager;
		GameObject	Main_Camera;
		GameObject 	Blood_Manager;
		GameObject 	Ani_Manager;
		GameObject	Sound_Manager;

	//---------------------------------------------

		[HideInInspector]	public	float	Damage;

	//---------------------------------------------
		Hashtable		HT  	= new Hashtable();
		ArrayList		arr 	= new ArrayList();
	//---------------------------------------------


		void Awake() {

			Manager		=	GameObject.Find ("Manager");
			Main_Camera	=	GameObject.Find ("Main_Camera").gameObject;
			Blood_Manager	=	Manager.transform.Find ("Blood_Manager").gameObject;
			Ani_Manager		=	Manager.transform.Find ("Ani_Manager").gameObject;
			Sound_Manager	=	Manager.transform.Find ("Sound_Manager").gameObject;

		}
		


		public void Explosion(){

			//------------------------------
			//	애니메이션
			//------------------------------
					arr.Clear();
					arr.Add("Ani_Dot_Explo");
					arr.Add(transform.position + new Vector3(0f, 0f, 0f));
					// The effect size scales with both the bomb's and its parent's x scale, e.g.
					// 0.5 × 1 × 2 = 1 on each axis.
					arr.Add(new Vector3(0.5f, 0.5f,0.5f) * transform.localScale.x * transform.parent.localScale.x);
					Ani_Manager.SendMessage("CallAni", arr);

					arr.Clear();
					arr.Add("Sound_Missile_Hit");
					Sound_Manager.SendMessage("CallClip", arr);


			//------------------------------
			//	카메라효과
			//------------------------------
					HT.Clear();
					HT.Add("time", 0.1f);
					HT.Add("power", 1f);
					// Only a bomb whose name lacks NPC adds CameraShake_YN to the table.
					if(name.IndexOf("NPC") == -1){	HT.Add("CameraShake_YN", "Y");		}
					Main_Camera.SendMessage("ShakeCameraAmount", HT);



			
						// The parent is the target. A shield parent takes the damage through Hurt.
						// An Enemy parent takes it through Hurt with ninja stage credit, or
						// through HurtWithoutCombo if the name contains NPC. Any other tag takes
						// none. For example, Damage 4 sends 12.
						if(transform.parent.gameObject.tag == "Enemy_Shield" ){
					
							transform.parent.SendMessage ("Hurt", Damage*3f);	

						} else if(transform.parent.gameObject.tag == "Enemy" ){
					
							if(name.IndexOf("NPC") == -1){

								Data_Manager_Cntr.StageDamage_Ninja += Damage*3f;
								transform.parent.SendMessage ("Hurt", Damage*3f);	

							}else {

								transform.parent.SendMessage ("HurtWithoutCombo", Damage*3f);	

							
							}
						}					




					
						
					
			gameObject.SetActive(false);
			
		}				
		
		
	
}
