/*
 * Hides a lock overlay once Common.LockCheck reports its LockType as unlocked and shows it
 * otherwise, re-checking every time the object is enabled. Princess_Chat makes Chat_Princess say a
 * localized message about the unlock condition, built from Lang_Manager texts.
 */
using System;
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Lock_Cntr : MonoBehaviour {

	public string LockType;
	GameObject Chat_Princess;
	Chat_Cntr CC;
	ArrayList arr = new ArrayList();

	void OnEnable()
	{
		Reset();
	}
	
	void Start () {
        Chat_Princess = GameObject.Find("Chat_Princess");
        CC = Chat_Princess.GetComponent<Chat_Cntr>();
        Reset();
	}
	
	public void Reset()
	{
		// Only the exact string "true" counts as unlocked. Any other result keeps the lock
		// visible, and Princess_Chat puts that result into its message.
		if(Common.LockCheck(LockType).Equals("true"))
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
		}
	}
	
    /// <summary>
    /// The parameter hides the LockType field. Only "Baby_2" and "Baby_3" produce a message; any
    /// other value does nothing. Chat_Princess is set in Start, so Start must have run first.
    /// </summary>
    public void Princess_Chat(string LockType)
    {
        GameObject LM_GameObject = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager LM = LM_GameObject.GetComponent<Lang_Manager>();

        switch(LockType)
        {
            case "Baby_2":
                arr.Clear();
                // Say arguments: mode "Normal", a heading text, then the LockCheck result placed
                // between princess_chat_1 and princess_chat_2.
                arr.Add("Normal");
                arr.Add(LM.GetText("princess_chat_14"));
                arr.Add(LM.GetText("princess_chat_1") + " " + Common.LockCheck("Baby_2") + LM.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
                break;
                
            case "Baby_3":
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LM.GetText("princess_chat_15"));
                arr.Add(LM.GetText("princess_chat_1") + " " + Common.LockCheck("Baby_3") + LM.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
                break;
        }
    }
}
