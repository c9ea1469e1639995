/*
 * Drives a ninja's gun that follows its Slime_Default child and fires missiles at most once per
 * ShotDelay. A coroutine started on enable keeps the gun placed, and Update builds up ShotTime.
 * Fire checks ShotTime and starts Shot_Level_1. That method sends a muzzle animation and then a
 * missile request, whose list entries are read by position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;
using DG.Tweening;

public class Dot_Cntr : MonoBehaviour {

//	============================	

		[HideInInspector]	GameObject	Sound_Manager;
		[HideInInspector]	GameObject	Missile_Manager;
		[HideInInspector]	GameObject	Ani_Manager;
		[HideInInspector]	Ninja_Cntr	NINJAC;

	//	============================	

		[HideInInspector]	public	GameObject	Gun;
		[HideInInspector]	public	GameObject	Slime_Default;
		[HideInInspector]	GameObject	Ninja;
		[HideInInspector]	AudioSource	Audio;

		
		
	//	============================	

		public	float	ShotDelay;
		[HideInInspector]	public	float	ShotTime;
		
		
	//	============================	

		[HideInInspector]	GameObject	Bullet_Point;
		[HideInInspector]	GameObject	Animation_Fire_Start_Point;
		SpriteRenderer	SpriteRen;
		public	Vector3 	Gun_Distance;
		public	Vector3	Bullet_Scale;
		public	float		Damage;
		
		
	//	============================	

		Text		Text_Reload;
		[HideInInspector]	ArrayList	arr = new ArrayList();
		
		
	//	============================
	
	[HideInInspector]	public	string	ReloadComplete_YN = "Y";

	//	============================
	
		void	OnEnable(){
			
			// Disabling the object stops this loop, and enabling it starts the loop again.
			StartCoroutine("IE_WaveAmount");
							
			
			
		}

	//	============================	

		void Awake() {
			
			Sound_Manager  	= 	GameObject.Find("Sound_Manager");
			Missile_Manager 	= 	GameObject.Find("Missile_Manager");
			Ani_Manager 		= 	GameObject.Find("Ani_Manager");
			// Awake needs a parent with a Slime_Default child and a Ninja_Cntr, and a child of
			// this object named Animation_Fire_Start_Point and one named Bullet_Point.
			Slime_Default	= 	transform.parent.Find("Slime_Default").gameObject;
			Ninja	= 	transform.parent.gameObject;
			Gun				=	this.gameObject;
			NINJAC	=	Ninja.GetComponent<Ninja_Cntr>();
			Audio	=	GetComponent<AudioSource>();
			Animation_Fire_Start_Point	=	transform.Find ("Animation_Fire_Start_Point").gameObject;
			Bullet_Point	=	Gun.transform.Find ("Bullet_Point").gameObject;
			SpriteRen 	= GetComponent<SpriteRenderer> ();
			
		}	
		
	//	======================================================
	
		void Update () {
		
			ShotTime += 1f * Time.deltaTime;
				

		}

	
	//	============================	

		
		IEnumerator	IE_WaveAmount(){
			
			// Runs about once per frame. It places the gun at Slime_Default plus Gun_Distance's x
			// and y times the ninja's x scale. For example, (2, 1) with scale -0.5 gives an offset
			// of (-1, -0.5), so a flipped ninja holds the gun on the other side.
			while(true){
								
						//	------------------------
						//	포탄 발사 위치 표시해주기 
						//	------------------------
				
						Gun.transform.position = Slime_Default.transform.position	
																+ new Vector3	(Gun_Distance.x, Gun_Distance.y, 0f) 
																	* Ninja.transform.localScale.x 
																;
				
					
				yield return new WaitForSeconds(0.005f);
				
			}

		
		}

	//	============================	

		public void Fire() {
		
			// A call within ShotDelay seconds of the last shot does nothing. With ShotDelay 0.3, a
			// call at ShotTime 0.4 fires and resets the timer to zero.
			if (ShotTime > ShotDelay) {
				
				StartCoroutine ("Shot_Level_1");
				
				ShotTime = 0f;
				
			}

		
		}
		
	//	============================	

	
		IEnumerator	Shot_Level_1(){
		
			arr.Clear ();
			arr.Add ("Ani_Dot");
			arr.Add(Animation_Fire_Start_Point.transform.position);
			arr.Add(new Vector3(transform.parent.localScale.x, transform.parent.localScale.x, 0f) * 0.5f);
			Ani_Manager.SendMessage("CallAni", arr);	
	
	
			arr.Clear ();
			arr.Add("SlimeMissile_Dot");
			arr.Add(new Vector3(Bullet_Point.transform.position.x,  Bullet_Point.transform.position.y,  Bullet_Point.transform.position.z));
			// The damage is scaled by the ninja's buff, e.g. 8 × 2 = 16.
			arr.Add( Damage	* NINJAC.Buff_Attack_Amount);
			arr.Add(0f);
			arr.Add(0f);
			arr.Add( Bullet_Scale * transform.parent.localScale.x);
			arr.Add(transform.eulerAngles);			//	앵글
			arr.Add(0f);
			arr.Add("Y");
			
				// SlimeMissile_Dot goes only under a Party parent. Dot_Bullet_Cntr credits ninja
				// damage only for that exact name.
				if(transform.parent.tag.Equals("Party")){	arr.Add("SlimeMissile_Dot");		}
				else	{								arr.Add("SlimeMissile_Dot_NPC");		}
			
			
			arr.Add("N");					//	ShotSound
			arr.Add(1f);
			arr.Add(NINJAC.Gun_No);
			Missile_Manager.SendMessage ("CallMissile", arr);	
			
			
			// Everything happens before the first yield, so the coroutine ends in the same frame
			// it starts.
			yield return new WaitForSeconds(0f);
			
			
		}
		
	//	============================	
	
		public void Reload() {
			
			
			
		}

	}	
