/*
 * Moves a slime along x each frame in the direction and speed set through Move_Direction and
 * Move_Speed, and, in Stage_1, keeps it inside the band between two wall lines picked by
 * STC.CurrentLine. Awake caches the wall objects and their x positions once, and Move and OnEnable
 * both read those cached values. OnEnable, in Relay play while the stage is "Doing" or "Boss",
 * puts the slime just inside the current line's wall and starts three seconds of "nohurt" through
 * slimeStatus.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class Slime_Cntr : MonoBehaviour {

	public float Jump_Count_Max = 2;
	public float Jump_Count;
	public float Jump_Height;

	public string Move_Direction;
	public float Move_Speed;

	int criticalPercent = 10;

	Stage_Cntr STC;
	GameObject Wall_Game;
	GameObject Wall_Enemy_Line;
	GameObject Wall_First_Line;
	GameObject Wall_Second_Line;
	GameObject Wall_Last_Line;

	/// <summary>
	/// X positions are read once in Awake, so walls moved later are not tracked here.
	/// </summary>
	float Wall_Enemy_Line_x;
	float Wall_First_Line_x;
	float Wall_Second_Line_x;
	float Wall_Last_Line_x;

	GameObject Jump_Check;

	public string slimeStatus;


	void OnEnable() {

		// STC and the wall x values are only set by Awake in Stage_1, which Unity runs before
		// OnEnable, so this scene check must come first.
		if(Application.loadedLevelName.Equals("Stage_1")) {
			if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
				if(STC.StageStatus.Equals("Doing") || STC.StageStatus.Equals("Boss")) {
					StartCoroutine("IE_NoHurt", 3.0f);

					// Puts the slime 2 units right of the current line's wall: a wall at x=-4
					// gives x=-2. A CurrentLine other than the three names leaves the position
					// unchanged.
					int plusX = 2;
					if(STC.CurrentLine.Equals("First")) {
						transform.position = new Vector3(Wall_First_Line_x + plusX, transform.position.y, transform.position.z);
					} else if(STC.CurrentLine.Equals("Second")) {
						transform.position = new Vector3(Wall_Second_Line_x + plusX, transform.position.y, transform.position.z);
					} else if(STC.CurrentLine.Equals("Last")) {
						transform.position = new Vector3(Wall_Last_Line_x + plusX, transform.position.y, transform.position.z);
					}

				}
			}
		}
	}


	/// <summary>
	/// Sets slimeStatus to "nohurt" for the given seconds of scaled game time, then clears it to
	/// empty.
	/// </summary>
	public IEnumerator IE_NoHurt(float Time) {
		slimeStatus = "nohurt";
		yield return new WaitForSeconds( Time );
		slimeStatus = string.Empty;
	}



	void Awake() {

		if(Application.loadedLevelName.Equals("Stage_1")) {
			STC = GameObject.Find ("Stage_Manager").GetComponent<Stage_Cntr>();
			Wall_Game = GameObject.Find ("Wall_Game");
			Wall_Enemy_Line = Wall_Game.transform.Find("Wall_Enemy_Line").gameObject;
			Wall_First_Line = Wall_Game.transform.Find("Wall_First_Line").gameObject;
			Wall_Second_Line = Wall_Game.transform.Find("Wall_Second_Line").gameObject;
			Wall_Last_Line = Wall_Game.transform.Find("Wall_Last_Line").gameObject;

			Wall_Enemy_Line_x = Wall_Enemy_Line.transform.position.x;
			Wall_First_Line_x = Wall_First_Line.transform.position.x;
			Wall_Second_Line_x = Wall_Second_Line.transform.position.x;
			Wall_Last_Line_x = Wall_Last_Line.transform.position.x;
		}
	}



	void Update () {
		Move();
	}


	/// <summary>
	/// Moves Move_Speed units per second along x; a direction other than "right" or "left" leaves
	/// the slime still and skips the clamp.
	/// </summary>
	public void Move() {
		if(Move_Direction.Equals("right")) {
			transform.position = transform.position + new Vector3(1 * Move_Speed * Time.deltaTime, 0, 0);
			LineOverCheck();
		} else if(Move_Direction.Equals("left")) {
			transform.position = transform.position + new Vector3(-1 * Move_Speed * Time.deltaTime, 0, 0);
			LineOverCheck();
		}
	}


	/// <summary>
	/// Clamps x into the current line's band, 2 units in from each wall: on "First" with the enemy
	/// wall at 10 and the first wall at 0, x=11 becomes 8 and x=-1 becomes 2.
	/// </summary>
	public void LineOverCheck() {
		if(Application.loadedLevelName.Equals("Stage_1")) {
			int plusX = 2;
			// Only slimes whose parent's name contains these strings are clamped.
			if(transform.parent.name.Contains("Slime_") || transform.parent.name.Contains("NPC")) {
				// Runs on every moving frame, so in Duo play each frame starts another 3-second
				// IE_NoHurt.
				if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PlayType").Equals("Duo")) {
					StartCoroutine("IE_NoHurt", 3.0f);	
				}
				if(STC.CurrentLine.Equals("First")) {
					if(transform.position.x > Wall_Enemy_Line_x) {
						transform.position = new Vector3(Wall_Enemy_Line_x - plusX, transform.position.y, transform.position.z);
					}
					if(transform.position.x < Wall_First_Line_x) {
						transform.position = new Vector3(Wall_First_Line_x + plusX, transform.position.y, transform.position.z);
					}
				} else if(STC.CurrentLine.Equals("Second")) {
					if(transform.position.x > Wall_First_Line_x) {
						transform.position = new Vector3(Wall_First_Line_x - plusX, transform.position.y, transform.position.z);
					}
					if(transform.position.x < Wall_Second_Line_x) {
						transform.position = new Vector3(Wall_Second_Line_x + plusX, transform.position.y, transform.position.z);
					}
				} else if(STC.CurrentLine.Equals("Last")) {
					if(transform.position.x > Wall_Second_Line_x) {
						transform.position = new Vector3(Wall_Second_Line_x - plusX, transform.position.y, transform.position.z);
					}
					if(transform.position.x < Wall_Last_Line_x) {
						transform.position = new Vector3(Wall_Last_Line_x + plusX, transform.position.y, transform.position.z);
					}
				}

			}
		}
	}

	public void MoveChange(string Direction) {
		Move_Direction = Direction;
	}


	/// <summary>
	/// Forwards Die to the parent object through SendMessage, so the parent's components handle
	/// death.
	/// </summary>
	public void Die() {
		this.transform.parent.gameObject.SendMessage("Die");
	}



}
