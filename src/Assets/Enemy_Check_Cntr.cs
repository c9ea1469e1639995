/*
 * Picks the nearest enemy ahead of the slime and turns the character's weapon toward it.
 * OnTriggerStay2D keeps choosing the target, and Update calls LookEnemy while LookingEnemy_YN is
 * "Y". LookEnemy aims the weapon and drops a target that has gone inactive or fallen behind. A
 * timer puts the weapon's rotation back to zero after 0.5 s without a target.
 */
using UnityEngine;



public class Enemy_Check_Cntr : MonoBehaviour {


	//	======================================================

		[HideInInspector]	public	GameObject	TargetEnemy;
				
		
		BoxCollider2D	BoxColl;			
		GameObject		Slime_Default;	

		[HideInInspector]	public	string		LookingEnemy_YN = "Y";	

		GameObject	Weapon;

		float LookEnemyNullTime;
			

		
		
	//	======================================================

		float LookEnemyNullDelay = 0.5f;

	//	======================================================


		
	void	Awake(){		
	
		Slime_Default	=		transform.parent.gameObject;	
		
		
	}
	
	//	======================================================

	void	Start(){	
	
			// The weapon is looked up on the grandparent. Slime_Buffer gets none, so Weapon stays
			// null. Sniper names get Snipergun, and every other name gets Gun.
			if(transform.parent.parent.gameObject.name.Equals("Slime_Buffer")){
			
			}else if(
						   transform.parent.parent.gameObject.name.Equals("Slime_Sniper")
						|| transform.parent.parent.gameObject.name.Equals("Sniper_NPC")
						|| transform.parent.parent.gameObject.name.Equals("Sniper_Baby_NPC")
						|| transform.parent.parent.gameObject.name.Equals("Sniper_Boss_NPC")
			
			){
				Weapon	=	transform.parent.parent.Find("Snipergun").gameObject;					
			
			} else {						
				Weapon	=	transform.parent.parent.Find("Gun").gameObject;					
			}
			
		
				
	}

	//	======================================================

	void Update () {
		
		if(LookingEnemy_YN.Equals("Y")){

			LookEnemy();

		}

		// LookEnemy resets this timer whenever a target is held. Without a target, the weapon's
		// rotation returns to zero every 0.5 s.
		LookEnemyNullTime = LookEnemyNullTime + 1f * Time.deltaTime;
		
		if(LookEnemyNullTime > LookEnemyNullDelay){

			LookEnemyNullTime = 0f;

			if(Weapon != null){
				
				Weapon.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
				
			}						


		}
		
	}


	public void LookEnemy(){

		Vector2 dir = new Vector2();	
		float angle = 0f;

		if(LookingEnemy_YN.Equals("Y")){	

		
			if(TargetEnemy != null){
			
				//--------------------------------
	
					LookEnemyNullTime = 0f;
	
		
				//--------------------------------
		
					if(TargetEnemy.active){
						 
						if(Weapon != null){	
					
							dir =  	TargetEnemy.transform.position - Weapon.transform.position;														
							// Atan2 turns the direction into degrees, e.g. a direction of (1, 1)
							// gives 45.
							angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;						
							Weapon.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
						
							CheckTargetEnemyDistance();


						}
						
					}else {
					
						TargetEnemy = null;
					
					}
			
			}
			
			
		}
		
	}



	public void OnTriggerStay2D(Collider2D coll) {
	
		if(coll.tag == "Enemy_Trigger" || coll.tag == "Enemy_Shield"){	
		
			// A collider replaces the target when there is no target or it lies further left, and
			// only if it is not behind the slime. For example, with the slime at x 0 and the
			// target at 5, a collider at 3 takes over and one at -1 is ignored.
			if(TargetEnemy == null || coll.transform.position.x < TargetEnemy.transform.position.x){
				if(coll.transform.position.x >= Slime_Default.transform.position.x){
			
					TargetEnemy = coll.gameObject;
			
				}
				
			}

			
		}


	}
	
	public void CheckTargetEnemyDistance() {

		// A target that has moved behind the slime's x is dropped, and OnTriggerStay2D can then
		// pick a new one.
		if(TargetEnemy.transform.position.x <  Slime_Default.transform.position.x) {	TargetEnemy = null;	}

	}



		
}
