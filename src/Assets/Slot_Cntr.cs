/*
 * Handles clicks on a defence position slot as one step of a two-click selection held in
 * Defence_Position_Manager_Cntr. In state "First" a click makes this slot the first pick, or
 * completes a pick already started from a portrait. In state "Second" it makes this slot the
 * target and asks the manager to swap through ChangeSlot. A slot whose LockType is still locked
 * only makes Chat_Princess say a message with the unlock condition.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Slot_Cntr : MonoBehaviour {
	
	GameObject Defence_Position_Manager, Delete_Button, Chat_Princess;
	public Sprite Sprite_Slot_Empty, Sprite_Slot_Null;
	Sprite Temp_Sprite;
    public string Slot_Name;
    [HideInInspector]
    public string Slot_State;
	
	public string LockType;
	
	Defence_Position_Manager_Cntr DPMC;
	Image image; Animator animator; SpriteRenderer spriteRenderer;
	ArrayList arr = new ArrayList();
	Hashtable HS = new Hashtable();
	
	void Awake()
	{
		Chat_Princess = GameObject.Find("Chat_Princess");
	}
	
	void Start () {
		Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
		DPMC = Defence_Position_Manager.GetComponent<Defence_Position_Manager_Cntr>();
		
		image = gameObject.GetComponent<Image>();
		animator = gameObject.GetComponent<Animator>();
		spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		// The delete button is found by this object's name plus "_Delete".
		Delete_Button = GameObject.Find(gameObject.name + "_Delete");
		// Loaded once in Start. An empty value means the slot holds nothing, and then no delete
		// button is shown.
		Slot_State = ObscuredPrefs.GetString("Slot_" + Slot_Name.ToString());
	}
	
	public void clickThisSlot()
	{
		if (Common.LockCheck(LockType).Equals("true"))
		{
			if(DPMC.Current_State == "First")
			{
				// An empty SelectedPortrait means no portrait pick is waiting.
				if(DPMC.SelectedPortrait == string.Empty)
				{
					// Found by the name "Slot_" + Slot_Name, which resolves to this object only
					// when its name follows that pattern.
					DPMC.FirstSelectedObject = GameObject.Find("Slot_" + Slot_Name.ToString());
					// Temp_Sprite keeps the previous sprite while the Sprite_Slot_Null sprite is
					// shown.
					Temp_Sprite = image.sprite;
					image.sprite = Sprite_Slot_Null;
                    
                    if(Slot_State != string.Empty)
					Delete_Button.GetComponent<Image>().enabled = true;
					
					spriteRenderer.enabled = true;
					animator.enabled = true;
					DPMC.Current_State = "Second";
				}
				else
				{
					DPMC.FirstSelectedObject = gameObject;
					DPMC.Current_State = "Second";
					// A portrait is already chosen, so this slot becomes the first pick and
					// ClickPortrait handles the rest.
					DPMC.ClickPortrait(DPMC.SelectedPortrait);
				}
			}
			
			else if(DPMC.Current_State == "Second")
			{
				DPMC.SecondSelectedObject = GameObject.Find("Slot_" + Slot_Name.ToString()); 
				// Sent only after SecondSelectedObject is set, since ChangeSlot runs at once.
				Defence_Position_Manager.SendMessage("ChangeSlot");
				Delete_Button.GetComponent<Image>().enabled = false;
			}
		}
		else
		{
			arr.Clear();
			arr.Add("Normal");
			// The message includes whatever Common.LockCheck returns for this LockType.
			arr.Add("팀 레벨 " +Common.LockCheck(LockType) + "에 잠금 해제되~");
			Chat_Princess.SendMessage("Say", arr);
			return;
		}
	}
}
