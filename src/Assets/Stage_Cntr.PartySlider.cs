/*
 * Each call copies the current health, shield, ammo, rage or mana of every party member that
 * exists into two slider bars per stat: a HUD bar found by name in the scene and a mini bar under
 * that character's Slime_Default child. Nothing happens unless Main_Canvas is active. Every
 * character block follows the same path: skip it if its slime GameObject is null, fill any
 * still-null controller, weapon and slider references, then write maxValue and value. The cached
 * references are fields of Stage_Cntr, so they persist between calls and each lookup runs only
 * until it succeeds, apart from one weapon lookup noted below.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Stage_Cntr : MonoBehaviour {
	/// <summary>
	/// Every slider is written as maxValue and then value, taken from the same controller field
	/// pair, so the HUD bar and the mini bar of a stat always show the same reading. Characters are
	/// handled independently, so a missing character costs only its own block.
	/// </summary>
	public void SetPartySlider()
	{
		// The check reads the GameObject's own active flag. When the canvas is hidden the whole
		// refresh is skipped, and every bar keeps the values from the last refresh that ran.
		if(Main_Canvas.active.Equals(true))
		{
			
			/*Defender_Stat 각각 부터*/
			if(Slime_Defender != null)
			{
				//Defender Script
				if(DFC == null)
				{
					// GetComponent returns null when the component is absent, and the HP reads
					// further down dereference DFC. The Defender object therefore has to carry a
					// Defender_Cntr. Unity's overloaded null check also treats a destroyed
					// component as null, so the lookup is retried if the cached one is destroyed.
					DFC = Slime_Defender.GetComponent<Defender_Cntr>();
				}
				
				//Shield Script
				if(Slime_Defender.transform.Find("Shield") != null && SC == null)
				{
					// Both conditions are needed. Checking for the Shield child avoids calling
					// GetComponent on a null Transform, and checking SC stops the search once a
					// controller is cached. While no Shield child exists, SC stays null and the
					// lookup is retried on every call, so a shield added later is picked up.
					SC = Slime_Defender.transform.Find("Shield").GetComponent<Shield_Cntr>();
				}
				
				/*Defender Life*/
				if(Defender_Life_Slider == null)
				{
					// GameObject.Find searches the whole scene by name and only returns active
					// objects. A HUD object named Defender_Lifebar must therefore exist and be
					// active the first time this runs. Otherwise GetComponent is called on null.
					// Once the slider is cached, later calls skip the search.
					Defender_Life_Slider = GameObject.Find("Defender_Lifebar").GetComponent<Slider>();
				}
				
				/*Shield Life*/
				if(Defender_Shieldbar == null)
				{
					// This follows the same name-lookup rule as the life bar. The shield HUD bar
					// is fetched even when the Defender currently has no Shield child, so the
					// object named Defender_Shieldbar must be present from the start.
					Defender_Shieldbar = GameObject.Find("Defender_Shieldbar").GetComponent<Slider>();
				}
				
				/*Defender_Life Mini*/
				if(Defender_Mini_Life_Slider == null)
				{
					// The mini bars sit on the character itself at Slime_Default/Lifebar.
					// Transform.Find returns null for a missing child, so both levels of that path
					// must exist, or the chained call fails.
					Defender_Mini_Life_Slider = Slime_Defender.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Shield Mini*/
				if(Defender_Mini_Shieldbar == null)
				{
					// The shield mini bar is found under Slime_Default as Shieldbar. It is cached
					// independently of SC, so it is ready before a shield component is ever found.
					Defender_Mini_Shieldbar = Slime_Defender.transform.Find("Slime_Default").transform.Find("Shieldbar").GetComponent<Slider>();
				}
				
				// This threshold applies only to the Defender. With HP at -1200, for example,
				// neither life bar is touched and both keep their previous reading. At HP -999 or
				// above, both bars are written.
				if(DFC.HP > -1000)
				{
					// Unity's Slider clamps value to the range between minValue and maxValue. The
					// order of these two lines therefore matters. If the old max is 100, HP_Max
					// becomes 150 and HP is 120, writing value first would clamp it to 100.
					// Raising the max afterwards would leave the bar at 100 instead of 120.
					Defender_Life_Slider.maxValue = DFC.HP_Max;
					Defender_Life_Slider.value = DFC.HP;
					
					Defender_Mini_Life_Slider.maxValue = DFC.HP_Max;
					Defender_Mini_Life_Slider.value = DFC.HP;
				}
				
				// Shield bars are written only after a Shield_Cntr has been cached. Until then,
				// both bars stay at whatever they last showed, or at their editor defaults.
				if(SC != null)
				{
					// The same -1000 floor used for the Defender's HP applies to the shield's HP,
					// so a shield at -1500 leaves both shield bars frozen at their last values.
					if(SC.HP > -1000)
					{
						Defender_Shieldbar.maxValue = SC.HP_Max;
						Defender_Shieldbar.value = SC.HP;
						
						Defender_Mini_Shieldbar.maxValue = SC.HP_Max;
						Defender_Mini_Shieldbar.value = SC.HP;
					}
				}
				
				
			}
			/*여기까지 Defedner 관련 슬라이더*/
			
			/*Gunner_Stat*/
			if(Slime_Gunner != null)
			{
				// Unlike the Defender, the Gunner's bars have no HP floor. Once the controller is
				// cached, both life bars are rewritten on every call.
				if(GNC == null)
				{
					GNC = Slime_Gunner.GetComponent<Gunner_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_Gunner.transform.Find("Gun") != null && GC == null)
				{
					// The weapon controller sits on a child named Gun. The presence test guards
					// GetComponent against a null Transform.
					GC = Slime_Gunner.transform.Find("Gun").GetComponent<Gun_Cntr>();
				}
				
				/*Gunner_Life_Slider*/
				if(Gunner_Life_Slider == null)
				{
					Gunner_Life_Slider = GameObject.Find("Gunner_Lifebar").GetComponent<Slider>();
				}
				
				/*Gunner_Bullet_Slider*/
				if(Gunner_Bulletbar == null)
				{
					// The ammo HUD bar is cached whether or not a Gun child exists, so
					// Gunner_Bulletbar must be in the scene whenever a Gunner is present.
					Gunner_Bulletbar = GameObject.Find("Gunner_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*Gunner_Life_Mini_Slider*/
				if(Gunner_Mini_Life_Slider == null)
				{
					Gunner_Mini_Life_Slider = Slime_Gunner.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Bullet_Mini Bulletbar*/
				if(Gunner_Mini_Bulletbar == null)
				{
					// The mini ammo bar is found at Slime_Default/Bulletbar on the Gunner, the
					// same layout the other ranged characters use.
					Gunner_Mini_Bulletbar = Slime_Gunner.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// These reads need GNC to be non-null. That means the Gunner object must carry a
				// Gunner_Cntr, because nothing here checks the result of the lookup above.
				Gunner_Life_Slider.maxValue = GNC.HP_Max;
				Gunner_Life_Slider.value = GNC.HP;
				Gunner_Mini_Life_Slider.maxValue = GNC.HP_Max;
				Gunner_Mini_Life_Slider.value = GNC.HP;
				
				// Ammo bars are gated on the cached gun controller. A Gunner without a Gun child
				// still gets its life bars updated, while the ammo bars hold their last values.
				if(GC != null)
				{
					
					// Bullet_Count_Max sets the range first, then Bullet_Count fills it. With a
					// max of 30 and 12 left, each bar shows 12 out of 30.
					Gunner_Bulletbar.maxValue = GC.Bullet_Count_Max;
					Gunner_Bulletbar.value = GC.Bullet_Count;
					Gunner_Mini_Bulletbar.maxValue = GC.Bullet_Count_Max;
					Gunner_Mini_Bulletbar.value = GC.Bullet_Count;
				}
				
			}
			/*여기까지 Gunner 관련 슬라이더*/
			
			/*Sniper_Stat*/
			if(Slime_Sniper != null)
			{
				if(S_SC == null)
				{
					// The Sniper gets the same treatment as the Gunner. The controller is cached
					// once and then read every call.
					S_SC = Slime_Sniper.GetComponent<Sniper_Cntr>();
				}
				
				/*Sniper Gun Script*/
				if(Slime_Sniper.transform.Find("Snipergun") != null && S_SCC == null)
				{
					// The Sniper's weapon lives on a child named Snipergun rather than Gun, and
					// its controller type is Snipergun_Cntr.
					S_SCC = Slime_Sniper.transform.Find("Snipergun").GetComponent<Snipergun_Cntr>();
				}
				
				/*Sniper_Life_Slider*/
				if(Sniper_Life_Slider == null)
				{
					Sniper_Life_Slider = GameObject.Find("Sniper_Lifebar").GetComponent<Slider>();
				}
				
				/*Sniper_Bullet_Slider*/
				if(Sniper_Bulletbar == null)
				{
					// The HUD bar name comes from the character name: Sniper_Bulletbar.
					Sniper_Bulletbar = GameObject.Find("Sniper_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*Sniper_Life_Mini_Slider*/
				if(Sniper_Mini_Life_Slider == null)
				{
					Sniper_Mini_Life_Slider = Slime_Sniper.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Sniper_Mini_Bulletbar*/
				if(Sniper_Mini_Bulletbar == null)
				{
					Sniper_Mini_Bulletbar = Slime_Sniper.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// There is no HP floor here, so the Sniper's life bars track HP on every call,
				// including values below zero. The Slider then clamps these to its minimum.
				Sniper_Life_Slider.maxValue = S_SC.HP_Max;
				Sniper_Life_Slider.value = S_SC.HP;
				Sniper_Mini_Life_Slider.maxValue = S_SC.HP_Max;
				Sniper_Mini_Life_Slider.value = S_SC.HP;
				
				// Sniper ammo bars are refreshed only once a Snipergun_Cntr has been cached.
				if(S_SCC != null)
				{
					
					Sniper_Bulletbar.maxValue = S_SCC.Bullet_Count_Max;
					Sniper_Bulletbar.value = S_SCC.Bullet_Count;
					Sniper_Mini_Bulletbar.maxValue = S_SCC.Bullet_Count_Max;
					Sniper_Mini_Bulletbar.value = S_SCC.Bullet_Count;
				}
				
			}
			/*여기까지 Sniper 관련 슬라이더*/
			
			
			/*Turreter_Stat*/
			if(Slime_Turreter != null)
			{
				if(TRTC == null)
				{
					// The Turreter's controller provides HP only. Ammo comes from the separate
					// turret child below.
					TRTC = Slime_Turreter.GetComponent<Turreter_Cntr>();
				}
				
				/*Turret Script*/
				if(Slime_Turreter.transform.Find("Turret") != null && TRC == null)
				{
					// The turret is a child named Turret. It is looked up until found and then
					// reused.
					TRC = Slime_Turreter.transform.Find("Turret").GetComponent<Turret_Cntr>();
				}
				
				/*Turreter_Life_Slider*/
				if(Turreter_Life_Slider == null)
				{
					Turreter_Life_Slider = GameObject.Find("Turreter_Lifebar").GetComponent<Slider>();
				}
				
				/*Turreter_Bullet_Slider*/
				if(Turreter_Bulletbar == null)
				{
					// The Turreter ammo HUD bar is fetched by the name Turreter_Bulletbar.
					Turreter_Bulletbar = GameObject.Find("Turreter_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*Turreter_Life_Mini_Slider*/
				if(Turreter_Mini_Life_Slider == null)
				{
					Turreter_Mini_Life_Slider = Slime_Turreter.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Bullet_Mini Bulletbar*/
				if(Turreter_Mini_Bulletbar == null)
				{
					Turreter_Mini_Bulletbar = Slime_Turreter.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// Both Turreter life bars mirror TRTC's HP against HP_Max, with max written first
				// so the clamp uses the new range.
				Turreter_Life_Slider.maxValue = TRTC.HP_Max;
				Turreter_Life_Slider.value = TRTC.HP;
				Turreter_Mini_Life_Slider.maxValue = TRTC.HP_Max;
				Turreter_Mini_Life_Slider.value = TRTC.HP;
				
				// Turret ammo is shown only while a Turret_Cntr is cached.
				if(TRC != null)
				{
					Turreter_Bulletbar.maxValue = TRC.Bullet_Count_Max;
					Turreter_Bulletbar.value = TRC.Bullet_Count;
					Turreter_Mini_Bulletbar.maxValue = TRC.Bullet_Count_Max;
					Turreter_Mini_Bulletbar.value = TRC.Bullet_Count;
				}
				
				
			}
			/*여기까지 Turreter 관련 슬라이더*/
			
			
			
			
			/*Bomber_Stat*/
			if(Slime_Bomber != null)
			{
				if(BRC == null)
				{
					// The Bomber has no separate weapon lookup. Health and bomb counts both come
					// from this one controller.
					BRC = Slime_Bomber.GetComponent<Bomber_Cntr>();
				}
				
				/*Bomber_Life_Slider*/
				if(Bomber_Life_Slider == null)
				{
					Bomber_Life_Slider = GameObject.Find("Bomber_Lifebar").GetComponent<Slider>();
				}
				
				
				/*Bomber_Bullet_Slider*/
				if(Bomber_Bulletbar == null)
				{
					// Because no weapon is needed, the Bomber's ammo HUD bar is always present
					// once this lookup succeeds.
					Bomber_Bulletbar = GameObject.Find("Bomber_Bulletbar").GetComponent<Slider>();
				}
				
				/*Bomber_Life_Mini_Slider*/
				if(Bomber_Mini_Life_Slider == null)
				{
					Bomber_Mini_Life_Slider = Slime_Bomber.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Bullet_Mini Bulletbar*/
				if(Bomber_Mini_Bulletbar == null)
				{
					Bomber_Mini_Bulletbar = Slime_Bomber.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// All four Bomber bars are written on every call with no gate beyond the Bomber
				// existing.
				Bomber_Life_Slider.maxValue = BRC.HP_Max;
				Bomber_Life_Slider.value = BRC.HP;
				Bomber_Mini_Life_Slider.maxValue = BRC.HP_Max;
				Bomber_Mini_Life_Slider.value = BRC.HP; 
				
				// The ammo bars read Bullet_Count and Bullet_Count_Max directly from Bomber_Cntr,
				// so they update even when no weapon child exists.
				Bomber_Bulletbar.maxValue = BRC.Bullet_Count_Max;
				Bomber_Bulletbar.value = BRC.Bullet_Count;
				Bomber_Mini_Bulletbar.maxValue = BRC.Bullet_Count_Max;
				Bomber_Mini_Bulletbar.value = BRC.Bullet_Count;
				
				
			}
			/*여기까지 Bomber 관련 슬라이더*/
			
			
			
			
			/*Sworder_Stat*/
			if(Slime_Sworder != null)
			{
				if(SRC == null)
				{
					// The Sworder is cached the same way. Its second stat comes from the sword's
					// own HP rather than an ammo count.
					SRC = Slime_Sworder.GetComponent<Sworder_Cntr>();
				}
				
				/*Sword Script*/
				if(Slime_Sworder.transform.Find("Sword") != null && SWC == null)
				{
					// The sword controller is on a child named Sword and is cached once found.
					SWC = Slime_Sworder.transform.Find("Sword").GetComponent<Sword_Cntr>();
				}
				
				/*Sworder_Life_Slider*/
				if(Sworder_Life_Slider == null)
				{
					Sworder_Life_Slider = GameObject.Find("Sworder_Lifebar").GetComponent<Slider>();
				}
				
				/*Sword_Swordbar*/
				if(Sword_Swordbar == null)
				{
					// The field is Sword_Swordbar, but the scene object it looks up is named
					// Sworder_Swordbar. The HUD object must use the Sworder_ prefix.
					Sword_Swordbar = GameObject.Find("Sworder_Swordbar").GetComponent<Slider>();
				}
				
				
				
				
				/*Sworder_Life_Mini_Slider*/
				if(Sworder_Mini_Life_Slider == null)
				{
					Sworder_Mini_Life_Slider = Slime_Sworder.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Sword_Mini_Swordbar*/
				if(Sword_Mini_Swordbar == null)
				{
					// The mini sword bar is found under Slime_Default as Swordbar rather than
					// Bulletbar.
					Sword_Mini_Swordbar = Slime_Sworder.transform.Find("Slime_Default").transform.Find("Swordbar").GetComponent<Slider>();
				}
				
				// The Sworder's life bars follow SRC's HP every call, with no lower-bound check.
				Sworder_Life_Slider.maxValue = SRC.HP_Max;
				Sworder_Life_Slider.value = SRC.HP;
				Sworder_Mini_Life_Slider.maxValue = SRC.HP_Max;
				Sworder_Mini_Life_Slider.value = SRC.HP;
				
				// This gate searches for the Sword child again on each call instead of testing
				// SWC. On the same call, the lookup above has already filled SWC whenever that
				// child exists and SWC was null.
				if(Slime_Sworder.transform.Find("Sword") != null)
				{
					
					// The sword bars show the sword's HP against its HP_Max, so they read as the
					// sword's own durability rather than an ammo count.
					Sword_Swordbar.maxValue = SWC.HP_Max;
					Sword_Swordbar.value = SWC.HP;
					Sword_Mini_Swordbar.maxValue = SWC.HP_Max;
					Sword_Mini_Swordbar.value = SWC.HP;
				}
				
			}
			/*여기까지 Sworder 관련 슬라이더*/
			
			
			
			
			/*Shotgunner_Stat*/
			if(Slime_Shotgunner != null)
			{
				if(STGNC == null)
				{
					// The Shotgunner keeps its own controller field, separate from the Gunner's,
					// even though both weapons sit on a child named Gun.
					STGNC = Slime_Shotgunner.GetComponent<Shotgunner_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_Shotgunner.transform.Find("Gun") != null && SGC == null)
				{
					// The Shotgunner's Gun child carries Shotgun_Cntr, cached in SGC, so it never
					// overwrites the Gunner's GC.
					SGC = Slime_Shotgunner.transform.Find("Gun").GetComponent<Shotgun_Cntr>();
				}
				
				/*Shotgunner_Life_Slider*/
				if(Shotgunner_Life_Slider == null)
				{
					Shotgunner_Life_Slider = GameObject.Find("Shotgunner_Lifebar").GetComponent<Slider>();
				}
				
				/*Shotgun_Bullet_Slider*/
				if(Shotgun_Bulletbar == null)
				{
					// The field is Shotgun_Bulletbar, but the scene object is named
					// Shotgunner_Bulletbar.
					Shotgun_Bulletbar = GameObject.Find("Shotgunner_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*Shotgunner_Life_Mini_Slider*/
				if(Shotgunner_Mini_Life_Slider == null)
				{
					Shotgunner_Mini_Life_Slider = Slime_Shotgunner.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Shotgun_Mini_BulletBar*/
				if(Shotgun_Mini_Bulletbar == null)
				{
					Shotgun_Mini_Bulletbar = Slime_Shotgunner.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// The Shotgunner's life bars are refreshed every call from STGNC.
				Shotgunner_Life_Slider.maxValue = STGNC.HP_Max;
				Shotgunner_Life_Slider.value = STGNC.HP;
				Shotgunner_Mini_Life_Slider.maxValue = STGNC.HP_Max;
				Shotgunner_Mini_Life_Slider.value = STGNC.HP;
				
				// As with the Sworder, the ammo write is gated on the Gun child being present on
				// this call rather than on SGC.
				if(Slime_Shotgunner.transform.Find("Gun") != null)
				{
					
					Shotgun_Bulletbar.maxValue = SGC.Bullet_Count_Max;
					Shotgun_Bulletbar.value = SGC.Bullet_Count;
					Shotgun_Mini_Bulletbar.maxValue = SGC.Bullet_Count_Max;
					Shotgun_Mini_Bulletbar.value = SGC.Bullet_Count;
				}
				
			}
			/*여기까지 Shotgunner 관련 슬라이더*/
			
			/*AirStriker_Stat*/
			if(Slime_AirStriker != null)
			{
				if(AIRSTC == null)
				{
					// The AirStriker's controller supplies HP. Its ammo comes from a bazooka
					// component on the Gun child.
					AIRSTC = Slime_AirStriker.GetComponent<AirStriker_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_AirStriker.transform.Find("Gun") != null && BZC == null)
				{
					// The Gun child of the AirStriker holds a Bazooka_Cntr, stored in BZC.
					BZC = Slime_AirStriker.transform.Find("Gun").GetComponent<Bazooka_Cntr>();
				}
				
				/*AirStriker_Life_Slider*/
				if(AirStriker_Life_Slider == null)
				{
					AirStriker_Life_Slider = GameObject.Find("AirStriker_Lifebar").GetComponent<Slider>();
				}
				
				/*AirStriker_Bullet_Slider*/
				if(Bazooka_Bulletbar == null)
				{
					// The field is Bazooka_Bulletbar, while the scene object is
					// AirStriker_Bulletbar.
					Bazooka_Bulletbar = GameObject.Find("AirStriker_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*AirStriker_Life_Mini_Slider*/
				if(AirStriker_Mini_Life_Slider == null)
				{
					AirStriker_Mini_Life_Slider = Slime_AirStriker.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Bazooka_Mini_Bulletbar*/
				if(Bazooka_Mini_Bulletbar == null)
				{
					Bazooka_Mini_Bulletbar = Slime_AirStriker.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// The AirStriker's life bars mirror AIRSTC's HP against HP_Max on every call.
				AirStriker_Life_Slider.maxValue = AIRSTC.HP_Max;
				AirStriker_Life_Slider.value = AIRSTC.HP;
				AirStriker_Mini_Life_Slider.maxValue = AIRSTC.HP_Max;
				AirStriker_Mini_Life_Slider.value = AIRSTC.HP;
				
				// The bazooka ammo bars are written only while the AirStriker still has a Gun
				// child on this call.
				if(Slime_AirStriker.transform.Find("Gun") != null)
				{
					Bazooka_Bulletbar.maxValue = BZC.Bullet_Count_Max;
					Bazooka_Bulletbar.value = BZC.Bullet_Count;
					Bazooka_Mini_Bulletbar.maxValue = BZC.Bullet_Count_Max;
					Bazooka_Mini_Bulletbar.value = BZC.Bullet_Count;
				}
				
				
			}
			/*여기까지 AirStriker 관련 슬라이더*/
			
			/*Archer_Start*/
			if(Slime_Archer != null)
			{
				if(ARCHC == null)
				{
					// The Archer's controller provides HP. Arrow counts come from the bow on the
					// Gun child.
					ARCHC = Slime_Archer.GetComponent<Archer_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_Archer.transform.Find("Gun") != null && BWC == null)
				{
					// The Archer's Gun child holds a Bow_Cntr, cached in BWC.
					BWC = Slime_Archer.transform.Find("Gun").GetComponent<Bow_Cntr>();
				}
				
				/*Archer_Life_Slider*/
				if(Archer_Life_Slider == null)
				{
					Archer_Life_Slider = GameObject.Find("Archer_Lifebar").GetComponent<Slider>();
				}
				
				/*Archer_Bullet_Slider*/
				if(Bow_Bulletbar == null)
				{
					// The field is Bow_Bulletbar, but the scene object is named Archer_Bulletbar.
					Bow_Bulletbar = GameObject.Find("Archer_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*Archer_Life_Mini_Slider*/
				if(Archer_Mini_Life_Slider == null)
				{
					Archer_Mini_Life_Slider = Slime_Archer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Bow_Mini_Bulletbar*/
				if(Bow_Mini_Bulletbar == null)
				{
					Bow_Mini_Bulletbar = Slime_Archer.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// The Archer's life bars are written on every call from ARCHC.
				Archer_Life_Slider.maxValue = ARCHC.HP_Max;
				Archer_Life_Slider.value = ARCHC.HP;
				Archer_Mini_Life_Slider.maxValue = ARCHC.HP_Max;
				Archer_Mini_Life_Slider.value = ARCHC.HP;
				
				// Arrow bars use the bow's Bullet_Count and Bullet_Count_Max, and only while the
				// Gun child exists.
				if(Slime_Archer.transform.Find("Gun") != null)
				{
					Bow_Bulletbar.maxValue = BWC.Bullet_Count_Max;
					Bow_Bulletbar.value = BWC.Bullet_Count;
					Bow_Mini_Bulletbar.maxValue = BWC.Bullet_Count_Max;
					Bow_Mini_Bulletbar.value = BWC.Bullet_Count;
				}
				
				
			}
			/*여기까지 Archer 관련 슬라이더*/
			
			/*RedArcher_Start*/
			if(Slime_RedArcher != null)
			{
				if(RARCHC == null)
				{
					// The RedArcher is handled separately from the Archer, with its own controller
					// type and its own fields.
					RARCHC = Slime_RedArcher.GetComponent<RedArcher_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_RedArcher.transform.Find("Gun") != null && RBWC == null)
				{
					// The RedArcher uses the same Bow_Cntr type but stores it in RBWC, so its
					// arrow counts are independent of the Archer's.
					RBWC = Slime_RedArcher.transform.Find("Gun").GetComponent<Bow_Cntr>();
				}
				
				/*RedArcher_Life_Slider*/
				if(RedArcher_Life_Slider == null)
				{
					RedArcher_Life_Slider = GameObject.Find("RedArcher_Lifebar").GetComponent<Slider>();
				}
				
				/*RedArcher_Bullet_Slider*/
				if(RedBow_Bulletbar == null)
				{
					// The field is RedBow_Bulletbar, while the scene object is
					// RedArcher_Bulletbar.
					RedBow_Bulletbar = GameObject.Find("RedArcher_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*RedArcher_Life_Mini_Slider*/
				if(RedArcher_Mini_Life_Slider == null)
				{
					RedArcher_Mini_Life_Slider = Slime_RedArcher.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*RedBow_Mini_Bulletbar*/
				if(RedBow_Mini_Bulletbar == null)
				{
					RedBow_Mini_Bulletbar = Slime_RedArcher.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// The RedArcher's life bars mirror RARCHC's HP against HP_Max.
				RedArcher_Life_Slider.maxValue = RARCHC.HP_Max;
				RedArcher_Life_Slider.value = RARCHC.HP;
				RedArcher_Mini_Life_Slider.maxValue = RARCHC.HP_Max;
				RedArcher_Mini_Life_Slider.value = RARCHC.HP;
				
				// Arrow bars for the RedArcher update only while its Gun child is present on this
				// call.
				if(Slime_RedArcher.transform.Find("Gun") != null)
				{
					RedBow_Bulletbar.maxValue = RBWC.Bullet_Count_Max;
					RedBow_Bulletbar.value = RBWC.Bullet_Count;
					RedBow_Mini_Bulletbar.maxValue = RBWC.Bullet_Count_Max;
					RedBow_Mini_Bulletbar.value = RBWC.Bullet_Count;
				}
				
				
			}
			/*여기까지 RedArcher 관련 슬라이더*/
			
			/*Bigsworder_Start*/
			if(Slime_BigSworder != null)
			{
				if(BIGSWRDER == null)
				{
					// The BigSworder has only health bars. No weapon component or second stat is
					// looked up for it.
					BIGSWRDER = Slime_BigSworder.GetComponent<BigSworder_Cntr>();
				}
				
				/*BigSworder_Life_Slider*/
				if(BigSworder_Life_Slider == null)
				{
					// The BigSworder needs only the BigSworder_Lifebar HUD object in the scene.
					BigSworder_Life_Slider = GameObject.Find("BigSworder_Lifebar").GetComponent<Slider>();
				}
				
				/*BigSworder_Life_Mini_Slider*/
				if(BigSworder_Mini_Life_Slider == null)
				{
					BigSworder_Mini_Life_Slider = Slime_BigSworder.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				// These are the only writes for this character, and both life bars follow
				// BIGSWRDER's HP.
				BigSworder_Life_Slider.maxValue = BIGSWRDER.HP_Max;
				BigSworder_Life_Slider.value = BIGSWRDER.HP;
				BigSworder_Mini_Life_Slider.maxValue = BIGSWRDER.HP_Max;
				BigSworder_Mini_Life_Slider.value = BIGSWRDER.HP;
				
				
			}
			/*여기까지 Bigsworder 관련 슬라이더*/
			
			/*Gunsworder_Start*/
			if(Slime_GunSworder != null)
			{
				if(GUNSWRDER == null)
				{
					// The GunSworder's controller provides HP. Its ammo comes from the component
					// on its Sword child.
					GUNSWRDER = Slime_GunSworder.GetComponent<GunSworder_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_GunSworder.transform.Find("Sword") != null && GUNSWC == null)
				{
					// The weapon is on a child named Sword, yet it carries GunSword_Cntr with
					// bullet counts rather than a sword HP.
					GUNSWC = Slime_GunSworder.transform.Find("Sword").GetComponent<GunSword_Cntr>();
				}
				
				/*GunSworder_Life_Slider*/
				if(GunSworder_Life_Slider == null)
				{
					GunSworder_Life_Slider = GameObject.Find("GunSworder_Lifebar").GetComponent<Slider>();
				}
				
				/*GunSworder_Life_Mini_Slider*/
				if(GunSworder_Mini_Life_Slider == null)
				{
					GunSworder_Mini_Life_Slider = Slime_GunSworder.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*GunSworder_Bullet_Slider*/
				if(GunSworder_Bulletbar == null)
				{
					// The GunSworder's ammo HUD bar is looked up by the name GunSworder_Bulletbar,
					// after the life bars.
					GunSworder_Bulletbar = GameObject.Find("GunSworder_Bulletbar").GetComponent<Slider>();
				}
				
				
				/*GunSworder_Mini_Bulletbar*/
				if(GunSworder_Mini_Bulletbar == null)
				{
					GunSworder_Mini_Bulletbar = Slime_GunSworder.transform.Find("Slime_Default").transform.Find("Bulletbar").GetComponent<Slider>();
				}
				
				// The GunSworder's life bars update every call from GUNSWRDER.
				GunSworder_Life_Slider.maxValue = GUNSWRDER.HP_Max;
				GunSworder_Life_Slider.value = GUNSWRDER.HP;
				GunSworder_Mini_Life_Slider.maxValue = GUNSWRDER.HP_Max;
				GunSworder_Mini_Life_Slider.value = GUNSWRDER.HP;
				
				// GunSworder ammo bars are gated on the Sword child being present on this call,
				// and they read GUNSWC's bullet counts.
				if(Slime_GunSworder.transform.Find("Sword") != null)
				{
					GunSworder_Bulletbar.maxValue = GUNSWC.Bullet_Count_Max;
					GunSworder_Bulletbar.value = GUNSWC.Bullet_Count;
					GunSworder_Mini_Bulletbar.maxValue = GUNSWC.Bullet_Count_Max;
					GunSworder_Mini_Bulletbar.value = GUNSWC.Bullet_Count;
				}
				
				
			}
			/*여기까지 Gunsworder 관련 슬라이더*/
			
			/*Sickler_Start*/
			if(Slime_Sickler != null)
			{
				if(SICKCER == null)
				{
					// The Sickler's controller supplies both HP and rage.
					SICKCER = Slime_Sickler.GetComponent<Sickler_Cntr>();
				}
				
				/*Sword Script*/
				if(Slime_Sickler.transform.Find("Sword") != null && SICKC == null)
				{
					// The sickle controller is cached from the Sword child.
					SICKC = Slime_Sickler.transform.Find("Sword").GetComponent<Sickle_Cntr>();
				}
				
				/*Sickler_Life_Slider*/
				if(Sickler_Life_Slider == null)
				{
					Sickler_Life_Slider = GameObject.Find("Sickler_Lifebar").GetComponent<Slider>();
				}
				
				/*Sickler_Life_Mini_Slider*/
				if(Sickler_Mini_Life_Slider == null)
				{
					Sickler_Mini_Life_Slider = Slime_Sickler.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Sickler_Ragebar*/
				if(Sickler_Ragebar == null)
				{
					// The rage HUD bar is found by the name Sickler_Ragebar.
					Sickler_Ragebar = GameObject.Find("Sickler_Ragebar").GetComponent<Slider>();
				}
				
				
				/*Sickler_Mini_Ragebar*/
				if(Sickler_Mini_Ragebar == null)
				{
					// The mini rage bar lives at Slime_Default/Ragebar on the Sickler.
					Sickler_Mini_Ragebar = Slime_Sickler.transform.Find("Slime_Default").transform.Find("Ragebar").GetComponent<Slider>();
				}
				
				// The Sickler's life bars follow SICKCER's HP every call.
				Sickler_Life_Slider.maxValue = SICKCER.HP_Max;
				Sickler_Life_Slider.value = SICKCER.HP;
				Sickler_Mini_Life_Slider.maxValue = SICKCER.HP_Max;
				Sickler_Mini_Life_Slider.value = SICKCER.HP;
				
				// Rage is read from the character controller, not from the sickle, so these writes
				// need no weapon gate. With a Rage_Max of 100 and a Rage of 40, both bars show 40
				// out of 100.
				Sickler_Ragebar.maxValue = SICKCER.Rage_Max;
				Sickler_Ragebar.value = SICKCER.Rage;
				Sickler_Mini_Ragebar.maxValue = SICKCER.Rage_Max;
				Sickler_Mini_Ragebar.value = SICKCER.Rage;
				
				
			}
			/*여기까지 Sickler 관련 슬라이더*/
			
			/*Axer_Start*/
			if(Slime_Axer != null)
			{
				if(AXRC == null)
				{
					// The Axer's controller supplies both HP and rage, like the Sickler's.
					AXRC = Slime_Axer.GetComponent<Axer_Cntr>();
				}
				
				/*Axe Script*/
				if(Slime_Axer.transform.Find("Sword") != null)
				{
					// Unlike the other weapon lookups, this one has no null check on the cached
					// field, so it runs again on every call while the Sword child exists.
					AXC = Slime_Axer.transform.Find("Sword").GetComponent<Axe_Cntr>();
				}
				
				/*Axer_Life_Slider*/
				if(Axer_Life_Slider == null)
				{
					Axer_Life_Slider = GameObject.Find("Axer_Lifebar").GetComponent<Slider>();
				}
				
				/*Axer_Life_Mini_Slider*/
				if(Axer_Mini_Life_Slider == null)
				{
					Axer_Mini_Life_Slider = Slime_Axer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Axer_Ragebar*/
				if(Axer_Ragebar == null)
				{
					// The Axer's rage HUD bar is found by the name Axer_Ragebar.
					Axer_Ragebar = GameObject.Find("Axer_Ragebar").GetComponent<Slider>();
				}
				
				
				/*Axer_Mini_Ragebar*/
				if(Axer_Mini_Ragebar == null)
				{
					Axer_Mini_Ragebar = Slime_Axer.transform.Find("Slime_Default").transform.Find("Ragebar").GetComponent<Slider>();
				}
				
				// The Axer's life bars mirror AXRC's HP against HP_Max.
				Axer_Life_Slider.maxValue = AXRC.HP_Max;
				Axer_Life_Slider.value = AXRC.HP;
				Axer_Mini_Life_Slider.maxValue = AXRC.HP_Max;
				Axer_Mini_Life_Slider.value = AXRC.HP;
				
				// Axer rage comes from AXRC's Rage and Rage_Max, with the max written first so the
				// clamp uses the new range.
				Axer_Ragebar.maxValue = AXRC.Rage_Max;
				Axer_Ragebar.value = AXRC.Rage;
				Axer_Mini_Ragebar.maxValue = AXRC.Rage_Max;
				Axer_Mini_Ragebar.value = AXRC.Rage;
				
				
			}
			/*여기까지 Axer 관련 슬라이더*/
			
			/*Wizard_Start*/
			if(Slime_Wizard != null)
			{
				if(WIZARDC == null)
				{
					// The Wizard's controller supplies both HP and mana.
					WIZARDC = Slime_Wizard.GetComponent<Wizard_Cntr>();
				}
				
				/*Scroll Script*/
				if(Slime_Wizard.transform.Find("Scroll") != null && SCROLLC == null)
				{
					// The scroll controller is cached from the Scroll child in the same
					// lookup-until-found way as the weapons.
					SCROLLC = Slime_Wizard.transform.Find("Scroll").GetComponent<Scroll_Cntr>();
				}
				
				/*Wizard_Life_Slider*/
				if(Wizard_Life_Slider == null)
				{
					Wizard_Life_Slider = GameObject.Find("Wizard_Lifebar").GetComponent<Slider>();
				}
				
				/*Wizard_Life_Mini_Slider*/
				if(Wizard_Mini_Life_Slider == null)
				{
					Wizard_Mini_Life_Slider = Slime_Wizard.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Wizard_Manabar*/
				if(Wizard_Manabar == null)
				{
					// The Wizard's mana HUD bar is found by the name Wizard_Manabar.
					Wizard_Manabar = GameObject.Find("Wizard_Manabar").GetComponent<Slider>();
				}
				
				
				/*Wizard_Mini_Manabar*/
				if(Wizard_Mini_Manabar == null)
				{
					Wizard_Mini_Manabar = Slime_Wizard.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
				}
				
				// The Wizard's life bars follow WIZARDC's HP every call.
				Wizard_Life_Slider.maxValue = WIZARDC.HP_Max;
				Wizard_Life_Slider.value = WIZARDC.HP;
				Wizard_Mini_Life_Slider.maxValue = WIZARDC.HP_Max;
				Wizard_Mini_Life_Slider.value = WIZARDC.HP;
				
				// Mana is read as MP and MP_Max from the character controller, so these writes
				// need no check on the scroll.
				Wizard_Manabar.maxValue = WIZARDC.MP_Max;
				Wizard_Manabar.value = WIZARDC.MP;
				Wizard_Mini_Manabar.maxValue = WIZARDC.MP_Max;
				Wizard_Mini_Manabar.value = WIZARDC.MP;
				
				
			}
			/*여기까지 Wizard 관련 슬라이더*/
			
			/*Icer_Start*/
			if(Slime_Icer != null)
			{
				if(ICERC == null)
				{
					// The Icer mirrors the Wizard, with its own controller and mana bars.
					ICERC = Slime_Icer.GetComponent<Icer_Cntr>();
				}
				
				/*Scroll Script*/
				if(Slime_Icer.transform.Find("Scroll") != null && ICERSCROLLC == null)
				{
					// The Icer's scroll uses the same Scroll_Cntr type as the Wizard's, but it is
					// stored in ICERSCROLLC, so the two characters never share it.
					ICERSCROLLC = Slime_Icer.transform.Find("Scroll").GetComponent<Scroll_Cntr>();
				}
				
				/*Icer_Life_Slider*/
				if(Icer_Life_Slider == null)
				{
					Icer_Life_Slider = GameObject.Find("Icer_Lifebar").GetComponent<Slider>();
				}
				
				/*Icer_Life_Mini_Slider*/
				if(Icer_Mini_Life_Slider == null)
				{
					Icer_Mini_Life_Slider = Slime_Icer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Icer_Manabar*/
				if(Icer_Manabar == null)
				{
					// The Icer's mana HUD bar is found by the name Icer_Manabar.
					Icer_Manabar = GameObject.Find("Icer_Manabar").GetComponent<Slider>();
				}
				
				
				/*Icer_Mini_Manabar*/
				if(Icer_Mini_Manabar == null)
				{
					Icer_Mini_Manabar = Slime_Icer.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
				}
				
				// The Icer's life bars mirror ICERC's HP against HP_Max.
				Icer_Life_Slider.maxValue = ICERC.HP_Max;
				Icer_Life_Slider.value = ICERC.HP;
				Icer_Mini_Life_Slider.maxValue = ICERC.HP_Max;
				Icer_Mini_Life_Slider.value = ICERC.HP;
				
				// Icer mana bars are driven by ICERC's MP and MP_Max.
				Icer_Manabar.maxValue = ICERC.MP_Max;
				Icer_Manabar.value = ICERC.MP;
				Icer_Mini_Manabar.maxValue = ICERC.MP_Max;
				Icer_Mini_Manabar.value = ICERC.MP;
				
				
			}
			/*여기까지 Icer 관련 슬라이더*/
			
			/*Ninja_Start*/
			if(Slime_Ninja != null)
			{
				if(NINJAC == null)
				{
					// The Ninja's controller supplies both HP and mana.
					NINJAC = Slime_Ninja.GetComponent<Ninja_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_Ninja.transform.Find("Gun") != null && DOTC == null)
				{
					// The Ninja's Gun child holds a Dot_Cntr, cached in DOTC once found.
					DOTC = Slime_Ninja.transform.Find("Gun").GetComponent<Dot_Cntr>();
				}
				
				/*Ninja_Life_Slider*/
				if(Ninja_Life_Slider == null)
				{
					Ninja_Life_Slider = GameObject.Find("Ninja_Lifebar").GetComponent<Slider>();
				}
				
				/*Ninja_Life_Mini_Slider*/
				if(Ninja_Mini_Life_Slider == null)
				{
					Ninja_Mini_Life_Slider = Slime_Ninja.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Ninja_Manabar*/
				if(Ninja_Manabar == null)
				{
					// The Ninja's mana HUD bar is found by the name Ninja_Manabar.
					Ninja_Manabar = GameObject.Find("Ninja_Manabar").GetComponent<Slider>();
				}
				
				
				/*Ninja_Mini_Manabar*/
				if(Ninja_Mini_Manabar == null)
				{
					Ninja_Mini_Manabar = Slime_Ninja.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
				}
				
				// The Ninja's life bars follow NINJAC's HP every call.
				Ninja_Life_Slider.maxValue = NINJAC.HP_Max;
				Ninja_Life_Slider.value = NINJAC.HP;
				Ninja_Mini_Life_Slider.maxValue = NINJAC.HP_Max;
				Ninja_Mini_Life_Slider.value = NINJAC.HP;
				
				// Ninja mana comes from NINJAC's MP and MP_Max.
				Ninja_Manabar.maxValue = NINJAC.MP_Max;
				Ninja_Manabar.value = NINJAC.MP;
				Ninja_Mini_Manabar.maxValue = NINJAC.MP_Max;
				Ninja_Mini_Manabar.value = NINJAC.MP;
				
				
			}
			/*여기까지 Ninja 관련 슬라이더*/
			
			/*Hunter_Start*/
			if(Slime_Hunter != null)
			{
				if(HUNTERC == null)
				{
					// The Hunter's controller supplies both HP and mana.
					HUNTERC = Slime_Hunter.GetComponent<Hunter_Cntr>();
				}
				
				/*Gun Script*/
				if(Slime_Hunter.transform.Find("Gun") != null && DOTC == null)
				{
					DOTC = Slime_Hunter.transform.Find("Gun").GetComponent<Dot_Cntr>();
				}
				
				/*Hunter_Life_Slider*/
				if(Hunter_Life_Slider == null)
				{
					Hunter_Life_Slider = GameObject.Find("Hunter_Lifebar").GetComponent<Slider>();
				}
				
				/*Hunter_Life_Mini_Slider*/
				if(Hunter_Mini_Life_Slider == null)
				{
					Hunter_Mini_Life_Slider = Slime_Hunter.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Hunter_Manabar*/
				if(Hunter_Manabar == null)
				{
					// The Hunter's mana HUD bar is found by the name Hunter_Manabar.
					Hunter_Manabar = GameObject.Find("Hunter_Manabar").GetComponent<Slider>();
				}
				
				
				/*Hunter_Mini_Manabar*/
				if(Hunter_Mini_Manabar == null)
				{
					Hunter_Mini_Manabar = Slime_Hunter.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
				}
				
				// The Hunter's life bars mirror HUNTERC's HP against HP_Max.
				Hunter_Life_Slider.maxValue = HUNTERC.HP_Max;
				Hunter_Life_Slider.value = HUNTERC.HP;
				Hunter_Mini_Life_Slider.maxValue = HUNTERC.HP_Max;
				Hunter_Mini_Life_Slider.value = HUNTERC.HP;
				
				// Hunter mana is read from HUNTERC's MP and MP_Max, with no weapon gate.
				Hunter_Manabar.maxValue = HUNTERC.MP_Max;
				Hunter_Manabar.value = HUNTERC.MP;
				Hunter_Mini_Manabar.maxValue = HUNTERC.MP_Max;
				Hunter_Mini_Manabar.value = HUNTERC.MP;
				
				
			}
			/*여기까지 Hunter 관련 슬라이더*/
			
			/*Buffer_Start*/
			if(Slime_Buffer != null)
			{
				if(BUFFERC == null)
				{
					// The Buffer has no weapon child. Its controller supplies both health and
					// mana.
					BUFFERC = Slime_Buffer.GetComponent<Buffer_Cntr>();
				}
				
				/*Buffer_Life_Slider*/
				if(Buffer_Life_Slider == null)
				{
					Buffer_Life_Slider = GameObject.Find("Buffer_Lifebar").GetComponent<Slider>();
				}
				
				/*Buffer_Life_Mini_Slider*/
				if(Buffer_Mini_Life_Slider == null)
				{
					Buffer_Mini_Life_Slider = Slime_Buffer.transform.Find("Slime_Default").transform.Find("Lifebar").GetComponent<Slider>();
				}
				
				/*Buffer_Manabar*/
				if(Buffer_Manabar == null)
				{
					// The Buffer's mana HUD bar is found by the name Buffer_Manabar.
					Buffer_Manabar = GameObject.Find("Buffer_Manabar").GetComponent<Slider>();
				}
				
				
				/*Buffer_Mini_Manabar*/
				if(Buffer_Mini_Manabar == null)
				{
					Buffer_Mini_Manabar = Slime_Buffer.transform.Find("Slime_Default").transform.Find("Manabar").GetComponent<Slider>();
				}
				
				// The Buffer's life bars follow BUFFERC's HP every call.
				Buffer_Life_Slider.maxValue = BUFFERC.HP_Max;
				Buffer_Life_Slider.value = BUFFERC.HP;
				Buffer_Mini_Life_Slider.maxValue = BUFFERC.HP_Max;
				Buffer_Mini_Life_Slider.value = BUFFERC.HP;
				
				// These are the final writes of the refresh. Buffer mana goes into both bars from
				// BUFFERC's MP and MP_Max.
				Buffer_Manabar.maxValue = BUFFERC.MP_Max;
				Buffer_Manabar.value = BUFFERC.MP;
				Buffer_Mini_Manabar.maxValue = BUFFERC.MP_Max;
				Buffer_Mini_Manabar.value = BUFFERC.MP;
				
				
			}
			/*여기까지 Buffer 관련 슬라이더*/
		}
	}

}
