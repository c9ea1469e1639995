/*
 * Spawns and recycles enemy objects for a stage. CallEnemy reads a Hashtable that describes one
 * enemy. It pops a pooled instance of that type or loads and instantiates the type's prefab from
 * Resources, then sets the enemy's stats, position, scale, name, sorting order and layer, and
 * activates it. UncallEnemy does the reverse: it deactivates an enemy and pushes it onto the stack
 * for its type string, so the next CallEnemy of that type reuses it instead of building a new one.
 * Each type keeps its own stack and five base-stat floats taken from a fresh instance, because a
 * pooled object still carries the stats written on its last spawn. Awake must run before
 * CallEnemy, since it caches the stage controller, the world canvas and the start points that
 * placement reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Pools and base stats belong to each component instance, not to the type. LayerOrder and
/// BossScale also persist from one CallEnemy to the next.
/// </summary>
public class Enemy_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Found by name in Awake. If no scene object is named Stage_Manager, Find returns null and the
	/// GetComponent call right after it throws.
	/// </summary>
	private GameObject Stage_Manager;
	/// <summary>
	/// Read only for Enemy_God_No. A value of -1 selects the ordinary stat rules in CallEnemy; any
	/// other value selects the god-stage rules for Level, HP and play-type multipliers.
	/// </summary>
	private Stage_Cntr STAGE_C;

	/// <summary>
	/// Every spawned enemy root is parented under this canvas's transform before it is placed.
	/// </summary>
	private GameObject World_Canvas;

	/// <summary>
	/// Hidden in the Inspector because Awake overwrites all the start points with children of the
	/// Enemy_Start_Point object. Any value set in a scene would be replaced.
	/// </summary>
	[HideInInspector]
	public GameObject Enemy_Start_Point_1;
	[HideInInspector]
	public GameObject Enemy_Start_Point_2;
	[HideInInspector]
	public GameObject Enemy_Start_Point_3;
	[HideInInspector]
	public GameObject Enemy_Start_Point_4;
	[HideInInspector]
	public GameObject Enemy_Start_Point_5;
	[HideInInspector]
	public GameObject Enemy_Start_Point_6;
	[HideInInspector]
	public GameObject Enemy_Start_Point_7;
	[HideInInspector]
	public GameObject Enemy_Start_Point_8;
	[HideInInspector]
	public GameObject Enemy_Start_Point_9;
	[HideInInspector]
	public GameObject Enemy_Start_Point_10;
	/// <summary>
	/// The only start point outside 1–10. A StartPoint of 101 in the Hashtable selects it, in both
	/// placement methods.
	/// </summary>
	[HideInInspector]
	public GameObject Enemy_Start_Point_101;
    [HideInInspector]
    public GameObject Enemy_Start_Point_Tuto_1;


	////=== 적 오브젝트 푸쉬 & 스택 정보 ============================
	Stack<GameObject> Stack_Enemy_1 = new Stack<GameObject>();
	/// <summary>
	/// Type "1" pool block. Stack_Enemy_1 holds inactive instances that UncallEnemy returned. The
	/// five floats hold the prefab's unscaled values, read from the first fresh clone. Every spawn
	/// of this type scales from these floats, because a reused object's own fields already hold the
	/// values from its previous spawn.
	/// </summary>
	float Origin_Move_Speed_1 = 0;
	/// <summary>
	/// Unscaled maximum HP of a type-1 clone. CallEnemy multiplies it by Scale, although a flat 70
	/// later replaces the result.
	/// </summary>
	float Origin_HP_Max_1 = 0;
	/// <summary>
	/// Unscaled damage of a type-1 clone. It is multiplied by Scale and rounded up on each spawn.
	/// </summary>
	float Origin_Damage_1 = 0;
	/// <summary>
	/// Unscaled medal payout of a type-1 clone. After scaling, the play-type level bonus adds to
	/// it.
	/// </summary>
	float origin_MedalAmount_1 = 0;
	/// <summary>
	/// Unscaled exp of a type-1 clone. It is scaled, rounded up, then raised by the play-type level
	/// bonus.
	/// </summary>
	float origin_exp_1 = 0;

	/// <summary>
	/// Type "2" pool and base stats, in the same layout as type "1". Each numeric type string has
	/// its own block, and the suffix in every name must match the case that reads it.
	/// </summary>
	Stack<GameObject> Stack_Enemy_2 = new Stack<GameObject>();
	float Origin_Move_Speed_2 = 0;
	float Origin_HP_Max_2 = 0;
	float Origin_Damage_2 = 0;
	float origin_MedalAmount_2 = 0;
	float origin_exp_2 = 0;

	/// <summary>
	/// Type "3" block. The floats stay 0 until the first type-3 instance is built, which is always
	/// the first type-3 spawn because the stack starts empty.
	/// </summary>
	Stack<GameObject> Stack_Enemy_3 = new Stack<GameObject>();
	float Origin_Move_Speed_3 = 0;
	float Origin_HP_Max_3 = 0;
	float Origin_Damage_3 = 0;
	float origin_MedalAmount_3 = 0;
	float origin_exp_3 = 0;

	Stack<GameObject> Stack_Enemy_4 = new Stack<GameObject>();
	float Origin_Move_Speed_4 = 0;
	float Origin_HP_Max_4 = 0;
	float Origin_Damage_4 = 0;
	float origin_MedalAmount_4 = 0;
	float origin_exp_4 = 0;

	Stack<GameObject> Stack_Enemy_5 = new Stack<GameObject>();
	float Origin_Move_Speed_5 = 0;
	float Origin_HP_Max_5 = 0;
	float Origin_Damage_5 = 0;
	float origin_MedalAmount_5 = 0;
	float origin_exp_5 = 0;

	Stack<GameObject> Stack_Enemy_6 = new Stack<GameObject>();
	float Origin_Move_Speed_6 = 0;
	float Origin_HP_Max_6 = 0;
	float Origin_Damage_6 = 0;
	float origin_MedalAmount_6 = 0;
	float origin_exp_6 = 0;

	Stack<GameObject> Stack_Enemy_7 = new Stack<GameObject>();
	float Origin_Move_Speed_7 = 0;
	float Origin_HP_Max_7 = 0;
	float Origin_Damage_7 = 0;
	float origin_MedalAmount_7 = 0;
	float origin_exp_7 = 0;

	Stack<GameObject> Stack_Enemy_8 = new Stack<GameObject>();
	float Origin_Move_Speed_8 = 0;
	float Origin_HP_Max_8 = 0;
	float Origin_Damage_8 = 0;
	float origin_MedalAmount_8 = 0;
	float origin_exp_8 = 0;

	Stack<GameObject> Stack_Enemy_9 = new Stack<GameObject>();
	float Origin_Move_Speed_9 = 0;
	float Origin_HP_Max_9 = 0;
	float Origin_Damage_9 = 0;
	float origin_MedalAmount_9 = 0;
	float origin_exp_9 = 0;

	Stack<GameObject> Stack_Enemy_10 = new Stack<GameObject>();
	float Origin_Move_Speed_10 = 0;
	float Origin_HP_Max_10 = 0;
	float Origin_Damage_10 = 0;
	float origin_MedalAmount_10 = 0;
	float origin_exp_10 = 0;

	Stack<GameObject> Stack_Enemy_11 = new Stack<GameObject>();
	float Origin_Move_Speed_11 = 0;
	float Origin_HP_Max_11 = 0;
	float Origin_Damage_11 = 0;
	float origin_MedalAmount_11 = 0;
	float origin_exp_11 = 0;

	Stack<GameObject> Stack_Enemy_12 = new Stack<GameObject>();
	float Origin_Move_Speed_12 = 0;
	float Origin_HP_Max_12 = 0;
	float Origin_Damage_12 = 0;
	float origin_MedalAmount_12 = 0;
	float origin_exp_12 = 0;

	Stack<GameObject> Stack_Enemy_13 = new Stack<GameObject>();
	float Origin_Move_Speed_13 = 0;
	float Origin_HP_Max_13 = 0;
	float Origin_Damage_13 = 0;
	float origin_MedalAmount_13 = 0;
	float origin_exp_13 = 0;

	Stack<GameObject> Stack_Enemy_14 = new Stack<GameObject>();
	float Origin_Move_Speed_14 = 0;
	float Origin_HP_Max_14 = 0;
	float Origin_Damage_14 = 0;
	float origin_MedalAmount_14 = 0;
	float origin_exp_14 = 0;

	Stack<GameObject> Stack_Enemy_15 = new Stack<GameObject>();
	float Origin_Move_Speed_15 = 0;
	float Origin_HP_Max_15 = 0;
	float Origin_Damage_15 = 0;
	float origin_MedalAmount_15 = 0;
	float origin_exp_15 = 0;

	Stack<GameObject> Stack_Enemy_16 = new Stack<GameObject>();
	float Origin_Move_Speed_16 = 0;
	float Origin_HP_Max_16 = 0;
	float Origin_Damage_16 = 0;
	float origin_MedalAmount_16 = 0;
	float origin_exp_16 = 0;

	Stack<GameObject> Stack_Enemy_17 = new Stack<GameObject>();
	float Origin_Move_Speed_17 = 0;
	float Origin_HP_Max_17 = 0;
	float Origin_Damage_17 = 0;
	float origin_MedalAmount_17 = 0;
	float origin_exp_17 = 0;

	Stack<GameObject> Stack_Enemy_18 = new Stack<GameObject>();
	float Origin_Move_Speed_18 = 0;
	float Origin_HP_Max_18 = 0;
	float Origin_Damage_18 = 0;
	float origin_MedalAmount_18 = 0;
	float origin_exp_18 = 0;

	Stack<GameObject> Stack_Enemy_19 = new Stack<GameObject>();
	float Origin_Move_Speed_19 = 0;
	float Origin_HP_Max_19 = 0;
	float Origin_Damage_19 = 0;
	float origin_MedalAmount_19 = 0;
	float origin_exp_19 = 0;

	Stack<GameObject> Stack_Enemy_20 = new Stack<GameObject>();
	float Origin_Move_Speed_20 = 0;
	float Origin_HP_Max_20 = 0;
	float Origin_Damage_20 = 0;
	float origin_MedalAmount_20 = 0;
	float origin_exp_20 = 0;

	Stack<GameObject> Stack_Enemy_21 = new Stack<GameObject>();
	float Origin_Move_Speed_21 = 0;
	float Origin_HP_Max_21 = 0;
	float Origin_Damage_21 = 0;
	float origin_MedalAmount_21 = 0;
	float origin_exp_21 = 0;

	Stack<GameObject> Stack_Enemy_22 = new Stack<GameObject>();
	float Origin_Move_Speed_22 = 0;
	float Origin_HP_Max_22 = 0;
	float Origin_Damage_22 = 0;
	float origin_MedalAmount_22 = 0;
	float origin_exp_22 = 0;

	Stack<GameObject> Stack_Enemy_23 = new Stack<GameObject>();
	float Origin_Move_Speed_23 = 0;
	float Origin_HP_Max_23 = 0;
	float Origin_Damage_23 = 0;
	float origin_MedalAmount_23 = 0;
	float origin_exp_23 = 0;

	/// <summary>
	/// Start of the 1001–1023 range. The layout is the same as the 1–23 blocks; only the suffix
	/// differs.
	/// </summary>
	Stack<GameObject> Stack_Enemy_1001 = new Stack<GameObject>();
	float Origin_Move_Speed_1001 = 0;
	float Origin_HP_Max_1001 = 0;
	float Origin_Damage_1001 = 0;
	float origin_MedalAmount_1001 = 0;
	float origin_exp_1001 = 0;

	/// <summary>
	/// Type "1002" block. Its stack is filled only by UncallEnemy case "1002".
	/// </summary>
	Stack<GameObject> Stack_Enemy_1002 = new Stack<GameObject>();
	float Origin_Move_Speed_1002 = 0;
	float Origin_HP_Max_1002 = 0;
	float Origin_Damage_1002 = 0;
	float origin_MedalAmount_1002 = 0;
	float origin_exp_1002 = 0;

	Stack<GameObject> Stack_Enemy_1003 = new Stack<GameObject>();
	float Origin_Move_Speed_1003 = 0;
	float Origin_HP_Max_1003 = 0;
	float Origin_Damage_1003 = 0;
	float origin_MedalAmount_1003 = 0;
	float origin_exp_1003 = 0;

	Stack<GameObject> Stack_Enemy_1004 = new Stack<GameObject>();
	float Origin_Move_Speed_1004 = 0;
	float Origin_HP_Max_1004 = 0;
	float Origin_Damage_1004 = 0;
	float origin_MedalAmount_1004 = 0;
	float origin_exp_1004 = 0;

	Stack<GameObject> Stack_Enemy_1005 = new Stack<GameObject>();
	float Origin_Move_Speed_1005 = 0;
	float Origin_HP_Max_1005 = 0;
	float Origin_Damage_1005 = 0;
	float origin_MedalAmount_1005 = 0;
	float origin_exp_1005 = 0;

	Stack<GameObject> Stack_Enemy_1006 = new Stack<GameObject>();
	float Origin_Move_Speed_1006 = 0;
	float Origin_HP_Max_1006 = 0;
	float Origin_Damage_1006 = 0;
	float origin_MedalAmount_1006 = 0;
	float origin_exp_1006 = 0;

	Stack<GameObject> Stack_Enemy_1007 = new Stack<GameObject>();
	float Origin_Move_Speed_1007 = 0;
	float Origin_HP_Max_1007 = 0;
	float Origin_Damage_1007 = 0;
	float origin_MedalAmount_1007 = 0;
	float origin_exp_1007 = 0;

	Stack<GameObject> Stack_Enemy_1008 = new Stack<GameObject>();
	float Origin_Move_Speed_1008 = 0;
	float Origin_HP_Max_1008 = 0;
	float Origin_Damage_1008 = 0;
	float origin_MedalAmount_1008 = 0;
	float origin_exp_1008 = 0;

	Stack<GameObject> Stack_Enemy_1009 = new Stack<GameObject>();
	float Origin_Move_Speed_1009 = 0;
	float Origin_HP_Max_1009 = 0;
	float Origin_Damage_1009 = 0;
	float origin_MedalAmount_1009 = 0;
	float origin_exp_1009 = 0;

	Stack<GameObject> Stack_Enemy_1010 = new Stack<GameObject>();
	float Origin_Move_Speed_1010 = 0;
	float Origin_HP_Max_1010 = 0;
	float Origin_Damage_1010 = 0;
	float origin_MedalAmount_1010 = 0;
	float origin_exp_1010 = 0;

	Stack<GameObject> Stack_Enemy_1011 = new Stack<GameObject>();
	float Origin_Move_Speed_1011 = 0;
	float Origin_HP_Max_1011 = 0;
	float Origin_Damage_1011 = 0;
	float origin_MedalAmount_1011 = 0;
	float origin_exp_1011 = 0;

	Stack<GameObject> Stack_Enemy_1012 = new Stack<GameObject>();
	float Origin_Move_Speed_1012 = 0;
	float Origin_HP_Max_1012 = 0;
	float Origin_Damage_1012 = 0;
	float origin_MedalAmount_1012 = 0;
	float origin_exp_1012 = 0;

	Stack<GameObject> Stack_Enemy_1013 = new Stack<GameObject>();
	float Origin_Move_Speed_1013 = 0;
	float Origin_HP_Max_1013 = 0;
	float Origin_Damage_1013 = 0;
	float origin_MedalAmount_1013 = 0;
	float origin_exp_1013 = 0;

	Stack<GameObject> Stack_Enemy_1014 = new Stack<GameObject>();
	float Origin_Move_Speed_1014 = 0;
	float Origin_HP_Max_1014 = 0;
	float Origin_Damage_1014 = 0;
	float origin_MedalAmount_1014 = 0;
	float origin_exp_1014 = 0;

	Stack<GameObject> Stack_Enemy_1015 = new Stack<GameObject>();
	float Origin_Move_Speed_1015 = 0;
	float Origin_HP_Max_1015 = 0;
	float Origin_Damage_1015 = 0;
	float origin_MedalAmount_1015 = 0;
	float origin_exp_1015 = 0;

	Stack<GameObject> Stack_Enemy_1016 = new Stack<GameObject>();
	float Origin_Move_Speed_1016 = 0;
	float Origin_HP_Max_1016 = 0;
	float Origin_Damage_1016 = 0;
	float origin_MedalAmount_1016 = 0;
	float origin_exp_1016 = 0;

	Stack<GameObject> Stack_Enemy_1017 = new Stack<GameObject>();
	float Origin_Move_Speed_1017 = 0;
	float Origin_HP_Max_1017 = 0;
	float Origin_Damage_1017 = 0;
	float origin_MedalAmount_1017 = 0;
	float origin_exp_1017 = 0;

	Stack<GameObject> Stack_Enemy_1018 = new Stack<GameObject>();
	float Origin_Move_Speed_1018 = 0;
	float Origin_HP_Max_1018 = 0;
	float Origin_Damage_1018 = 0;
	float origin_MedalAmount_1018 = 0;
	float origin_exp_1018 = 0;

	Stack<GameObject> Stack_Enemy_1019 = new Stack<GameObject>();
	float Origin_Move_Speed_1019 = 0;
	float Origin_HP_Max_1019 = 0;
	float Origin_Damage_1019 = 0;
	float origin_MedalAmount_1019 = 0;
	float origin_exp_1019 = 0;

	Stack<GameObject> Stack_Enemy_1020 = new Stack<GameObject>();
	float Origin_Move_Speed_1020 = 0;
	float Origin_HP_Max_1020 = 0;
	float Origin_Damage_1020 = 0;
	float origin_MedalAmount_1020 = 0;
	float origin_exp_1020 = 0;

	Stack<GameObject> Stack_Enemy_1021 = new Stack<GameObject>();
	float Origin_Move_Speed_1021 = 0;
	float Origin_HP_Max_1021 = 0;
	float Origin_Damage_1021 = 0;
	float origin_MedalAmount_1021 = 0;
	float origin_exp_1021 = 0;

	Stack<GameObject> Stack_Enemy_1022 = new Stack<GameObject>();
	float Origin_Move_Speed_1022 = 0;
	float Origin_HP_Max_1022 = 0;
	float Origin_Damage_1022 = 0;
	float origin_MedalAmount_1022 = 0;
	float origin_exp_1022 = 0;

	Stack<GameObject> Stack_Enemy_1023 = new Stack<GameObject>();
	float Origin_Move_Speed_1023 = 0;
	float Origin_HP_Max_1023 = 0;
	float Origin_Damage_1023 = 0;
	float origin_MedalAmount_1023 = 0;
	float origin_exp_1023 = 0;

    /// <summary>
    /// Start of the 2001–2023 range, with one stack and five base floats per type as in the other
    /// ranges.
    /// </summary>
    Stack<GameObject> Stack_Enemy_2001 = new Stack<GameObject>();
    float Origin_Move_Speed_2001 = 0;
    float Origin_HP_Max_2001 = 0;
    float Origin_Damage_2001 = 0;
    float origin_MedalAmount_2001 = 0;
    float origin_exp_2001 = 0;

    Stack<GameObject> Stack_Enemy_2002 = new Stack<GameObject>();
    float Origin_Move_Speed_2002 = 0;
    float Origin_HP_Max_2002 = 0;
    float Origin_Damage_2002 = 0;
    float origin_MedalAmount_2002 = 0;
    float origin_exp_2002 = 0;

    Stack<GameObject> Stack_Enemy_2003 = new Stack<GameObject>();
    float Origin_Move_Speed_2003 = 0;
    float Origin_HP_Max_2003 = 0;
    float Origin_Damage_2003 = 0;
    float origin_MedalAmount_2003 = 0;
    float origin_exp_2003 = 0;

    Stack<GameObject> Stack_Enemy_2004 = new Stack<GameObject>();
    float Origin_Move_Speed_2004 = 0;
    float Origin_HP_Max_2004 = 0;
    float Origin_Damage_2004 = 0;
    float origin_MedalAmount_2004 = 0;
    float origin_exp_2004 = 0;

    Stack<GameObject> Stack_Enemy_2005 = new Stack<GameObject>();
    float Origin_Move_Speed_2005 = 0;
    float Origin_HP_Max_2005 = 0;
    float Origin_Damage_2005 = 0;
    float origin_MedalAmount_2005 = 0;
    float origin_exp_2005 = 0;

    Stack<GameObject> Stack_Enemy_2006 = new Stack<GameObject>();
    float Origin_Move_Speed_2006 = 0;
    float Origin_HP_Max_2006 = 0;
    float Origin_Damage_2006 = 0;
    float origin_MedalAmount_2006 = 0;
    float origin_exp_2006 = 0;

    Stack<GameObject> Stack_Enemy_2007 = new Stack<GameObject>();
    float Origin_Move_Speed_2007 = 0;
    float Origin_HP_Max_2007 = 0;
    float Origin_Damage_2007 = 0;
    float origin_MedalAmount_2007 = 0;
    float origin_exp_2007 = 0;

    Stack<GameObject> Stack_Enemy_2008 = new Stack<GameObject>();
    float Origin_Move_Speed_2008 = 0;
    float Origin_HP_Max_2008 = 0;
    float Origin_Damage_2008 = 0;
    float origin_MedalAmount_2008 = 0;
    float origin_exp_2008 = 0;

    Stack<GameObject> Stack_Enemy_2009 = new Stack<GameObject>();
    float Origin_Move_Speed_2009 = 0;
    float Origin_HP_Max_2009 = 0;
    float Origin_Damage_2009 = 0;
    float origin_MedalAmount_2009 = 0;
    float origin_exp_2009 = 0;

    Stack<GameObject> Stack_Enemy_2010 = new Stack<GameObject>();
    float Origin_Move_Speed_2010 = 0;
    float Origin_HP_Max_2010 = 0;
    float Origin_Damage_2010 = 0;
    float origin_MedalAmount_2010 = 0;
    float origin_exp_2010 = 0;

    Stack<GameObject> Stack_Enemy_2011 = new Stack<GameObject>();
    float Origin_Move_Speed_2011 = 0;
    float Origin_HP_Max_2011 = 0;
    float Origin_Damage_2011 = 0;
    float origin_MedalAmount_2011 = 0;
    float origin_exp_2011 = 0;

    Stack<GameObject> Stack_Enemy_2012 = new Stack<GameObject>();
    float Origin_Move_Speed_2012 = 0;
    float Origin_HP_Max_2012 = 0;
    float Origin_Damage_2012 = 0;
    float origin_MedalAmount_2012 = 0;
    float origin_exp_2012 = 0;

    Stack<GameObject> Stack_Enemy_2013 = new Stack<GameObject>();
    float Origin_Move_Speed_2013 = 0;
    float Origin_HP_Max_2013 = 0;
    float Origin_Damage_2013 = 0;
    float origin_MedalAmount_2013 = 0;
    float origin_exp_2013 = 0;

    Stack<GameObject> Stack_Enemy_2014 = new Stack<GameObject>();
    float Origin_Move_Speed_2014 = 0;
    float Origin_HP_Max_2014 = 0;
    float Origin_Damage_2014 = 0;
    float origin_MedalAmount_2014 = 0;
    float origin_exp_2014 = 0;

    Stack<GameObject> Stack_Enemy_2015 = new Stack<GameObject>();
    float Origin_Move_Speed_2015 = 0;
    float Origin_HP_Max_2015 = 0;
    float Origin_Damage_2015 = 0;
    float origin_MedalAmount_2015 = 0;
    float origin_exp_2015 = 0;

    Stack<GameObject> Stack_Enemy_2016 = new Stack<GameObject>();
    float Origin_Move_Speed_2016 = 0;
    float Origin_HP_Max_2016 = 0;
    float Origin_Damage_2016 = 0;
    float origin_MedalAmount_2016 = 0;
    float origin_exp_2016 = 0;

    Stack<GameObject> Stack_Enemy_2017 = new Stack<GameObject>();
    float Origin_Move_Speed_2017 = 0;
    float Origin_HP_Max_2017 = 0;
    float Origin_Damage_2017 = 0;
    float origin_MedalAmount_2017 = 0;
    float origin_exp_2017 = 0;

    Stack<GameObject> Stack_Enemy_2018 = new Stack<GameObject>();
    float Origin_Move_Speed_2018 = 0;
    float Origin_HP_Max_2018 = 0;
    float Origin_Damage_2018 = 0;
    float origin_MedalAmount_2018 = 0;
    float origin_exp_2018 = 0;

    Stack<GameObject> Stack_Enemy_2019 = new Stack<GameObject>();
    float Origin_Move_Speed_2019 = 0;
    float Origin_HP_Max_2019 = 0;
    float Origin_Damage_2019 = 0;
    float origin_MedalAmount_2019 = 0;
    float origin_exp_2019 = 0;

    Stack<GameObject> Stack_Enemy_2020 = new Stack<GameObject>();
    float Origin_Move_Speed_2020 = 0;
    float Origin_HP_Max_2020 = 0;
    float Origin_Damage_2020 = 0;
    float origin_MedalAmount_2020 = 0;
    float origin_exp_2020 = 0;

    Stack<GameObject> Stack_Enemy_2021 = new Stack<GameObject>();
    float Origin_Move_Speed_2021 = 0;
    float Origin_HP_Max_2021 = 0;
    float Origin_Damage_2021 = 0;
    float origin_MedalAmount_2021 = 0;
    float origin_exp_2021 = 0;

    Stack<GameObject> Stack_Enemy_2022 = new Stack<GameObject>();
    float Origin_Move_Speed_2022 = 0;
    float Origin_HP_Max_2022 = 0;
    float Origin_Damage_2022 = 0;
    float origin_MedalAmount_2022 = 0;
    float origin_exp_2022 = 0;

    /// <summary>
    /// Type "2023" block, the last pool. Type strings beyond the listed ones have no stack and no
    /// case.
    /// </summary>
    Stack<GameObject> Stack_Enemy_2023 = new Stack<GameObject>();
    float Origin_Move_Speed_2023 = 0;
    float Origin_HP_Max_2023 = 0;
    float Origin_Damage_2023 = 0;
    float origin_MedalAmount_2023 = 0;
    float origin_exp_2023 = 0;

    ArrayList arr = new ArrayList();

    /// <summary>
    /// Caches scene objects by exact name. A missing object or child makes the member access that
    /// follows throw, so these names must exist in every scene that uses this component.
    /// </summary>
    void Awake(){
		// GameObject.Find searches active objects only, so Stage_Manager must be active when Awake
		// runs.
		Stage_Manager = GameObject.Find ("Stage_Manager");
		STAGE_C = Stage_Manager.GetComponent<Stage_Cntr>();

		// Found by name. CallEnemy parents each enemy under this object's transform.
		World_Canvas = GameObject.Find ("World_Canvas");

		// Each line searches the scene for Enemy_Start_Point again, then Transform.Find takes the
		// direct child named Start_1. A missing child returns null, and reading .gameObject from
		// it throws.
		Enemy_Start_Point_1 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_1").gameObject;
		Enemy_Start_Point_2 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_2").gameObject;
		Enemy_Start_Point_3 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_3").gameObject;
		Enemy_Start_Point_4 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_4").gameObject;
		Enemy_Start_Point_5 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_5").gameObject;
		Enemy_Start_Point_6 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_6").gameObject;
		Enemy_Start_Point_7 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_7").gameObject;
		Enemy_Start_Point_8 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_8").gameObject;
		Enemy_Start_Point_9 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_9").gameObject;
		Enemy_Start_Point_10 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_10").gameObject;
		// Start_101 is the one start point outside the 1–10 sequence. Only StartPoint 101 reaches
		// it.
		Enemy_Start_Point_101 = GameObject.Find ("Enemy_Start_Point").transform.Find ("Start_101").gameObject;
    }

	/// <summary>
	/// Set by every CallEnemy and used by every step after its switch. Because it is a field, it
	/// keeps the last spawned root between calls.
	/// </summary>
	private GameObject Enemy;

	/// <summary>
	/// The Enemy_Class on the spawned root's child named Enemy. Every stat change in CallEnemy goes
	/// through this reference.
	/// </summary>
	private Enemy_Class ENMC;

	/// <summary>
	/// Sorting order for the next spawn. It starts at 0 and rises by 5 per call.
	/// </summary>
	private int LayerOrder;

	/// <summary>
	/// Scale of the most recent boss call. Only SetFirstPositionEnemyBoss reads it, to offset the
	/// boss sideways.
	/// </summary>
	private float BossScale;

	/// <summary>
	/// Spawns one enemy from a Hashtable with keys Type, Scale, StartPoint and the optional Name,
	/// Level and Tuto_YN. The order of steps matters. First the pooled-or-new object gets
	/// Scale-based stats. Then HP is reset and grown by stage and level rules, and play-type
	/// multipliers follow. Speed is capped, and a random variant may be rolled. Naming, activation,
	/// the shield, sorting order and layer come next, and the tutorial override runs last so that
	/// it wins.
	/// </summary>
	public void CallEnemy(Hashtable HT){
		// Type is required. A missing key gives null, and ToString then throws. The string is both
		// the pool key in the switch and the suffix of the prefab path.
		string Type = HT ["Type"].ToString();
		// Scale multiplies HP, damage, medals and exp, divides move speed, and becomes the child's
		// local scale. float.Parse uses the current culture, so a value like "1.5" parses as
		// intended only where a dot is the decimal separator.
		var Scale = float.Parse (HT ["Scale"].ToString());
		// Chooses the spawn anchor: 1 to 10 or 101. Any other value leaves the root where it
		// already was.
		int StartPoint = int.Parse (HT ["StartPoint"].ToString());

		string Name = string.Empty;
		int Level = 1;
		string Tuto_YN = "N";

		// Name is optional. Left empty, the enemy is later named Enemy_ plus Type. The value
		// Enemy_Boss enables boss handling: its own Scale copy, a sideways offset from stage 50,
		// four times base HP and a different Level rule in god mode.
		if(HT["Name"] != null){
			Name = HT ["Name"].ToString();
		}

		if (Name.Equals ("Enemy_Boss")) {
			// Parsed again from the same key and kept in a field because SetFirstPositionEnemyBoss
			// reads it. Non-boss calls leave the previous boss's value in place, and they never
			// read it.
			BossScale = float.Parse (HT ["Scale"].ToString());
		}

		// Level comes from the table only when the key exists. Otherwise it stays 1, and the
		// god-mode override below is skipped as well.
		if (HT["Level"] != null) {
			// The boxed value must be an int. A string or a long stored under Level makes this
			// unboxing cast throw InvalidCastException.
			Level = (int)HT ["Level"];

			// When Enemy_God_No is not -1, the table's Level is replaced by one derived from the
			// saved player level.
			if (STAGE_C.Enemy_God_No != -1) {

				if (Name.Equals ("Enemy_Boss")) {

					// In the five hidden god stages, a boss keeps the Level the table gave it; the
					// empty branch is what leaves it untouched.
					if (ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_1) || 
						ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_2) || 
						ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_3) || 
						ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_4) || 
						ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_5)) {
					} else {
						// Outside those stages a boss gets ten times the saved level. For example,
						// a saved Level of 12 gives the boss Level 120.
						Level = ObscuredPrefs.GetInt ("Level") * 10;
					}

				} else {
					// Non-boss enemies in god mode take the saved level unchanged, including in
					// the hidden god stages.
					Level = ObscuredPrefs.GetInt ("Level");
				}

			}

		}

		// Only the exact string Y later triggers the tutorial override. Any other value behaves
		// like N.
		if (HT["Tuto_YN"] != null) {
			Tuto_YN = HT ["Tuto_YN"].ToString();
		}

		#region === Type 에 따른 Enemy Prefab Instantiate를 해준다 & 초기 세팅 해준다 ============================

		// Type comes from ToString on a present key, so this check does not catch a missing key;
		// that case has already thrown above.
		if (Type != null) {

			ArrayList arr = new ArrayList();

			// Each case follows one pattern keyed by the Type string. Type values outside these
			// cases run no branch. Enemy and ENMC then keep whatever the previous call left in
			// these fields, and every later step works on that object.
			switch (Type) {

			// Pattern for every type: take an object from this type's stack, or build one and
			// record its base stats, then write the Scale-based stats and the Level onto its
			// Enemy_Class.
			case "1":
				// An empty stack means no inactive type-1 enemy is waiting, so a new instance is
				// built from the prefab.
				if (Stack_Enemy_1.Count < 1) {
					// Resources.Load returns the prefab asset and Instantiate clones it into the
					// scene. Type 1 loads Prefab/Enemys/Enemy_1. A missing asset makes Load return
					// null, and Instantiate then throws.
					Enemy = Instantiate (Resources.Load ("Prefab/Enemys/Enemy_" + Type)) as GameObject;
					// The stats live on a child named Enemy, not on the root. The root also holds
					// the optional Enemy_Shield child beside it.
					ENMC = Enemy.transform.Find ("Enemy").GetComponent<Enemy_Class> ();

					// Base values are copied from the fresh clone before this method changes them.
					// Later pooled spawns read these fields, because a reused object still holds
					// the scaled values from its previous spawn.
					Origin_Move_Speed_1 = ENMC.MoveSpeed;
					Origin_HP_Max_1 = ENMC.HP_Max;
					Origin_Damage_1 = ENMC.damage;
					origin_MedalAmount_1 = ENMC.MedalAmount;
					origin_exp_1 = ENMC.exp;

				} else {
					// Reuse path: the popped object keeps its last position, scale, name and stats
					// until the steps below overwrite them.
					Enemy = Stack_Enemy_1.Pop ();
					ENMC = Enemy.transform.Find ("Enemy").GetComponent<Enemy_Class> ();
				}
					// Speed falls as Scale grows, with a floor of 2. A base of 6 at Scale 2 gives
					// 3; at Scale 4 it gives 1.5, which is raised to 2. Since 1 / Scale is float
					// division, a Scale of 0 with a positive base gives infinity, which passes the
					// floor.
					ENMC.MoveSpeed = Origin_Move_Speed_1 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1 * (1 / Scale);
					// CeilToInt rounds up: a base HP of 25 at Scale 1.5 gives 37.5, stored as 38.
					// Both HP values here are replaced by the flat 70 after the switch.
					ENMC.HP_Max = Mathf.CeilToInt (Origin_HP_Max_1 * (1 * Scale));
					ENMC.HP = Mathf.CeilToInt (Origin_HP_Max_1 * (1 * Scale));
					// A base damage of 7 at Scale 0.8 gives 5.6, stored as 6. The level bonus
					// after the switch adds to this.
					ENMC.damage = Mathf.CeilToInt (Origin_Damage_1 * (1 * Scale));
					// A base of 3 medals at Scale 1.5 gives 4.5, stored as 5. The play-type bonus
					// below adds to this value.
					ENMC.MedalAmount = Mathf.CeilToInt (origin_MedalAmount_1 * (1 * Scale));
					// A base exp of 10 at Scale 1.25 gives 12.5, rounded up to 13.
					ENMC.exp = Mathf.CeilToInt (origin_exp_1 * (1 * Scale));
					// The Level written here feeds every later level-based formula through
					// ENMC.Level.
					ENMC.Level = Level;
				break;

                // Type "2" repeats type "1"'s pattern with its own stack and Origin_*_2 fields.
                // Mixing up the suffixes would scale this type from another type's base values.
                case "2":
                    if (Stack_Enemy_2.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2 = ENMC.MoveSpeed;
                        Origin_HP_Max_2 = ENMC.HP_Max;
                        Origin_Damage_2 = ENMC.damage;
                        origin_MedalAmount_2 = ENMC.MedalAmount;
                        origin_exp_2 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 5 at Scale 1 stays 5 here. The level bonus, stage rules and
                    // caps further down may still change it.
                    ENMC.MoveSpeed = Origin_Move_Speed_2 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Stacks start empty, so the first type-3 spawn in a scene always builds an
                // instance and fills the Origin_*_3 fields before any reuse can read them.
                case "3":
                    if (Stack_Enemy_3.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_3 = ENMC.MoveSpeed;
                        Origin_HP_Max_3 = ENMC.HP_Max;
                        Origin_Damage_3 = ENMC.damage;
                        origin_MedalAmount_3 = ENMC.MedalAmount;
                        origin_exp_3 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_3.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 3 at Scale 2 gives 1.5, which is below the floor, so 2 is
                    // stored.
                    ENMC.MoveSpeed = Origin_Move_Speed_3 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_3 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_3 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_3 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_3 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_3 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_3 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "4": a pooled object comes back from UncallEnemy inactive. It stays
                // inactive through all the stat changes until Enemy.SetActive(true) further down.
                case "4":
                    if (Stack_Enemy_4.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_4 = ENMC.MoveSpeed;
                        Origin_HP_Max_4 = ENMC.HP_Max;
                        Origin_Damage_4 = ENMC.damage;
                        origin_MedalAmount_4 = ENMC.MedalAmount;
                        origin_exp_4 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_4.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A Scale below 1 speeds the enemy up. A base of 8 at Scale 0.5 gives 16,
                    // which the cap of 5 further down brings back under 5 unless a stage rule sets
                    // 1.5 first.
                    ENMC.MoveSpeed = Origin_Move_Speed_4 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_4 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_4 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_4 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_4 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_4 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_4 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "5" loads Prefab/Enemys/Enemy_5 only when Stack_Enemy_5 is empty. Every
                // spawn that finds a pooled instance skips Resources.Load and Instantiate.
                case "5":
                    if (Stack_Enemy_5.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_5 = ENMC.MoveSpeed;
                        Origin_HP_Max_5 = ENMC.HP_Max;
                        Origin_Damage_5 = ENMC.damage;
                        origin_MedalAmount_5 = ENMC.MedalAmount;
                        origin_exp_5 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_5.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_5 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_5 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_5 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_5 * (1 * Scale));
                    // A base damage of 4 at Scale 1.2 gives 4.8, rounded up to 5. The level bonus
                    // later adds 0.2% per level to this.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_5 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_5 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_5 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "6": Stack.Pop returns the most recently pushed enemy, so the instance
                // removed last is the first one to return.
                case "6":
                    if (Stack_Enemy_6.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_6 = ENMC.MoveSpeed;
                        Origin_HP_Max_6 = ENMC.HP_Max;
                        Origin_Damage_6 = ENMC.damage;
                        origin_MedalAmount_6 = ENMC.MedalAmount;
                        origin_exp_6 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_6.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_6 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_6 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_6 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_6 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_6 * (1 * Scale));
                    // A base of 2 medals at Scale 1.3 gives 2.6, stored as 3.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_6 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_6 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "7": each new instance rewrites Origin_*_7 from a fresh clone of the same
                // prefab, so the stored base values stay the same from one build to the next.
                case "7":
                    if (Stack_Enemy_7.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_7 = ENMC.MoveSpeed;
                        Origin_HP_Max_7 = ENMC.HP_Max;
                        Origin_Damage_7 = ENMC.damage;
                        origin_MedalAmount_7 = ENMC.MedalAmount;
                        origin_exp_7 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_7.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_7 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_7 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_7 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_7 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_7 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_7 * (1 * Scale));
                    // A base exp of 9 at Scale 1.1 gives 9.9, stored as 10.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_7 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "8": the lookup of the child named Enemy runs on both branches. A prefab
                // without that child makes Transform.Find return null, and GetComponent then
                // throws.
                case "8":
                    if (Stack_Enemy_8.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_8 = ENMC.MoveSpeed;
                        Origin_HP_Max_8 = ENMC.HP_Max;
                        Origin_Damage_8 = ENMC.damage;
                        origin_MedalAmount_8 = ENMC.MedalAmount;
                        origin_exp_8 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_8.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 4 at Scale 1.6 gives about 2.5. That is above the floor, so
                    // it is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_8 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_8 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_8 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_8 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_8 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_8 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_8 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "9": Count < 1 means an empty stack. Calling Stack.Pop on an empty stack
                // would throw InvalidOperationException, and this check keeps that from happening.
                case "9":
                    if (Stack_Enemy_9.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_9 = ENMC.MoveSpeed;
                        Origin_HP_Max_9 = ENMC.HP_Max;
                        Origin_Damage_9 = ENMC.damage;
                        origin_MedalAmount_9 = ENMC.MedalAmount;
                        origin_exp_9 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_9.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_9 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_9 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_9 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_9 * (1 * Scale));
                    // A base damage of 10 at Scale 3 gives 30 exactly. CeilToInt leaves whole
                    // results unchanged.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_9 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_9 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_9 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "10" is matched as the string "10". An int 10 stored in the table becomes
                // "10" through ToString and lands here too.
                case "10":
                    if (Stack_Enemy_10.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_10 = ENMC.MoveSpeed;
                        Origin_HP_Max_10 = ENMC.HP_Max;
                        Origin_Damage_10 = ENMC.damage;
                        origin_MedalAmount_10 = ENMC.MedalAmount;
                        origin_exp_10 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_10.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 8 at Scale 4 gives exactly 2. That is not below 2, so it is
                    // kept without the floor.
                    ENMC.MoveSpeed = Origin_Move_Speed_10 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_10 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_10 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_10 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_10 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_10 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_10 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "11": these stats use only the table's Scale. Level is copied in here but
                // not applied until the level-based steps after the switch.
                case "11":
                    if (Stack_Enemy_11.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_11 = ENMC.MoveSpeed;
                        Origin_HP_Max_11 = ENMC.HP_Max;
                        Origin_Damage_11 = ENMC.damage;
                        origin_MedalAmount_11 = ENMC.MedalAmount;
                        origin_exp_11 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_11.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_11 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_11 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_11 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_11 * (1 * Scale));
                    // A base damage of 3 at Scale 0.5 gives 1.5, stored as 2. The rounding always
                    // goes up, never to the nearest value.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_11 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_11 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_11 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "12": both the pool branch and the build branch leave ENMC pointing at the
                // child's Enemy_Class, so the shared assignments after them can run on either.
                case "12":
                    if (Stack_Enemy_12.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_12 = ENMC.MoveSpeed;
                        Origin_HP_Max_12 = ENMC.HP_Max;
                        Origin_Damage_12 = ENMC.damage;
                        origin_MedalAmount_12 = ENMC.MedalAmount;
                        origin_exp_12 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_12.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 2.4 at Scale 1.5 gives about 1.6, which is raised to the
                    // floor of 2.
                    ENMC.MoveSpeed = Origin_Move_Speed_12 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_12 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_12 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_12 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_12 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_12 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_12 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "13": at Scale 1 every stat keeps its base value, except that a fractional
                // base such as 3.2 is rounded up to 4.
                case "13":
                    if (Stack_Enemy_13.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_13 = ENMC.MoveSpeed;
                        Origin_HP_Max_13 = ENMC.HP_Max;
                        Origin_Damage_13 = ENMC.damage;
                        origin_MedalAmount_13 = ENMC.MedalAmount;
                        origin_exp_13 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_13.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_13 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_13 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_13 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_13 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_13 * (1 * Scale));
                    // A base of 5 medals at Scale 0.9 gives 4.5, stored as 5, so the smaller enemy
                    // still pays the full base.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_13 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_13 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "14": the new clone is not parented here. SetParent to the world canvas
                // runs after the switch for new and pooled objects alike.
                case "14":
                    if (Stack_Enemy_14.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_14 = ENMC.MoveSpeed;
                        Origin_HP_Max_14 = ENMC.HP_Max;
                        Origin_Damage_14 = ENMC.damage;
                        origin_MedalAmount_14 = ENMC.MedalAmount;
                        origin_exp_14 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_14.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_14 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_14 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_14 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_14 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_14 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_14 * (1 * Scale));
                    // A base exp of 20 at Scale 0.75 gives 15 exactly.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_14 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "15": a popped object keeps the name from its last spawn until the naming
                // step below sets it again. A fresh clone carries Unity's (Clone) suffix until
                // then.
                case "15":
                    if (Stack_Enemy_15.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_15 = ENMC.MoveSpeed;
                        Origin_HP_Max_15 = ENMC.HP_Max;
                        Origin_Damage_15 = ENMC.damage;
                        origin_MedalAmount_15 = ENMC.MedalAmount;
                        origin_exp_15 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_15.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 9 at Scale 1.8 gives about 5, above the floor. If later
                    // bonuses raise it, the cap of 5 applies.
                    ENMC.MoveSpeed = Origin_Move_Speed_15 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_15 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_15 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_15 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_15 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_15 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_15 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "16": stacks have no size limit. Every object returned through UncallEnemy
                // case "16" stays in Stack_Enemy_16 until a spawn pops it.
                case "16":
                    if (Stack_Enemy_16.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_16 = ENMC.MoveSpeed;
                        Origin_HP_Max_16 = ENMC.HP_Max;
                        Origin_Damage_16 = ENMC.damage;
                        origin_MedalAmount_16 = ENMC.MedalAmount;
                        origin_exp_16 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_16.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_16 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_16 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_16 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_16 * (1 * Scale));
                    // A base damage of 6 at Scale 1.25 gives 7.5, stored as 8.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_16 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_16 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_16 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "17": MoveSpeed is the only stat divided by Scale; every other stat here is
                // multiplied by it. Larger enemies are slower, with more damage, medals and exp.
                case "17":
                    if (Stack_Enemy_17.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_17 = ENMC.MoveSpeed;
                        Origin_HP_Max_17 = ENMC.HP_Max;
                        Origin_Damage_17 = ENMC.damage;
                        origin_MedalAmount_17 = ENMC.MedalAmount;
                        origin_exp_17 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_17.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_17 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_17 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_17 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_17 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_17 * (1 * Scale));
                    // A base of 1 medal at Scale 0.4 gives 0.4, stored as 1. A positive base never
                    // rounds down to 0 here.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_17 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_17 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "18": the Level written at the end of this case is the value settled before
                // the switch, from the table, the god-mode rule or the default of 1.
                case "18":
                    if (Stack_Enemy_18.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_18 = ENMC.MoveSpeed;
                        Origin_HP_Max_18 = ENMC.HP_Max;
                        Origin_Damage_18 = ENMC.damage;
                        origin_MedalAmount_18 = ENMC.MedalAmount;
                        origin_exp_18 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_18.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 2 at Scale 0.8 gives 2.5. That is above 2, so it is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_18 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_18 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_18 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_18 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_18 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_18 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_18 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "19": position, scale and shield are written after the switch. A reused
                // object's old position survives only when StartPoint matches no start point.
                case "19":
                    if (Stack_Enemy_19.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_19 = ENMC.MoveSpeed;
                        Origin_HP_Max_19 = ENMC.HP_Max;
                        Origin_Damage_19 = ENMC.damage;
                        origin_MedalAmount_19 = ENMC.MedalAmount;
                        origin_exp_19 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_19.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_19 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_19 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_19 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_19 * (1 * Scale));
                    // A base damage of 12 at Scale 1.1 gives about 13.2, stored as 14.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_19 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_19 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_19 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "20": Resources.Load runs only on the build branch, with a path made from
                // the Type string. A missing prefab makes it return null, and Instantiate then
                // throws.
                case "20":
                    if (Stack_Enemy_20.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_20 = ENMC.MoveSpeed;
                        Origin_HP_Max_20 = ENMC.HP_Max;
                        Origin_Damage_20 = ENMC.damage;
                        origin_MedalAmount_20 = ENMC.MedalAmount;
                        origin_exp_20 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_20.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 6 at Scale 1.2 gives about 5, which stays under the cap
                    // applied later.
                    ENMC.MoveSpeed = Origin_Move_Speed_20 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_20 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_20 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_20 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_20 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_20 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_20 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "21": the five Origin_*_21 values are read together, right after the clone
                // is made, so they always describe the same instance.
                case "21":
                    if (Stack_Enemy_21.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_21 = ENMC.MoveSpeed;
                        Origin_HP_Max_21 = ENMC.HP_Max;
                        Origin_Damage_21 = ENMC.damage;
                        origin_MedalAmount_21 = ENMC.MedalAmount;
                        origin_exp_21 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_21.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_21 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_21 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_21 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_21 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_21 * (1 * Scale));
                    // A base of 7 medals at Scale 2 gives 14 exactly.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_21 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_21 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "22": HP_Max and HP get the same expression, so they start out equal. The
                // flat 70 after the switch replaces both.
                case "22":
                    if (Stack_Enemy_22.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_22 = ENMC.MoveSpeed;
                        Origin_HP_Max_22 = ENMC.HP_Max;
                        Origin_Damage_22 = ENMC.damage;
                        origin_MedalAmount_22 = ENMC.MedalAmount;
                        origin_exp_22 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_22.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_22 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_22 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_22 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_22 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_22 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_22 * (1 * Scale));
                    // A base exp of 15 at Scale 1.5 gives 22.5, stored as 23.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_22 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "23" is the last of the 1–23 range. The 1001 and 2001 ranges below use the
                // same code with their own pools.
                case "23":
                    if (Stack_Enemy_23.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_23 = ENMC.MoveSpeed;
                        Origin_HP_Max_23 = ENMC.HP_Max;
                        Origin_Damage_23 = ENMC.damage;
                        origin_MedalAmount_23 = ENMC.MedalAmount;
                        origin_exp_23 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_23.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 4 at Scale 2 gives exactly 2, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_23 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_23 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_23 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_23 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_23 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_23 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_23 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1001" starts the 1001–1023 range. Its prefab path is
                // Prefab/Enemys/Enemy_1001 and its pool is Stack_Enemy_1001.
                case "1001":
                    if (Stack_Enemy_1001.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1001 = ENMC.MoveSpeed;
                        Origin_HP_Max_1001 = ENMC.HP_Max;
                        Origin_Damage_1001 = ENMC.damage;
                        origin_MedalAmount_1001 = ENMC.MedalAmount;
                        origin_exp_1001 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1001.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1001 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1001 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1001 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1001 * (1 * Scale));
                    // A base damage of 9 at Scale 0.7 gives about 6.3, stored as 7.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1001 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1001 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1001 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1002": two spawns in a row with an empty stack both build new instances,
                // because objects return to the pool only through UncallEnemy.
                case "1002":
                    if (Stack_Enemy_1002.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1002 = ENMC.MoveSpeed;
                        Origin_HP_Max_1002 = ENMC.HP_Max;
                        Origin_Damage_1002 = ENMC.damage;
                        origin_MedalAmount_1002 = ENMC.MedalAmount;
                        origin_exp_1002 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1002.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 3.6 at Scale 1.2 gives about 3, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_1002 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1002 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1002 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1002 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1002 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1002 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1002 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1003": the string switch compares exactly, character by character, so a
                // value such as " 1003" with a leading space matches no case.
                case "1003":
                    if (Stack_Enemy_1003.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1003 = ENMC.MoveSpeed;
                        Origin_HP_Max_1003 = ENMC.HP_Max;
                        Origin_Damage_1003 = ENMC.damage;
                        origin_MedalAmount_1003 = ENMC.MedalAmount;
                        origin_exp_1003 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1003.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1003 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1003 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1003 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1003 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1003 * (1 * Scale));
                    // A base of 4 medals at Scale 1.75 gives 7 exactly.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1003 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1003 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1004": HP_Max is read from the clone before any scaling, so
                // Origin_HP_Max_1004 holds the prefab's own value.
                case "1004":
                    if (Stack_Enemy_1004.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1004 = ENMC.MoveSpeed;
                        Origin_HP_Max_1004 = ENMC.HP_Max;
                        Origin_Damage_1004 = ENMC.damage;
                        origin_MedalAmount_1004 = ENMC.MedalAmount;
                        origin_exp_1004 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1004.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1004 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1004 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1004 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1004 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1004 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1004 * (1 * Scale));
                    // A base exp of 8 at Scale 0.6 gives about 4.8, stored as 5.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1004 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1005": Enemy holds the root while ENMC points at the root's child.
                // Position and naming act on the root; stats act on the child's component.
                case "1005":
                    if (Stack_Enemy_1005.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1005 = ENMC.MoveSpeed;
                        Origin_HP_Max_1005 = ENMC.HP_Max;
                        Origin_Damage_1005 = ENMC.damage;
                        origin_MedalAmount_1005 = ENMC.MedalAmount;
                        origin_exp_1005 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1005.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // With a base speed of 1.5, any Scale of 1 or more gives 1.5 or less, so this
                    // type starts at the floor of 2 before the later adjustments.
                    ENMC.MoveSpeed = Origin_Move_Speed_1005 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1005 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1005 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1005 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1005 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1005 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1005 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1006": Origin_Damage_1006 is read from the clone's damage field, and the
                // scaled damage is then written back into that same field.
                case "1006":
                    if (Stack_Enemy_1006.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1006 = ENMC.MoveSpeed;
                        Origin_HP_Max_1006 = ENMC.HP_Max;
                        Origin_Damage_1006 = ENMC.damage;
                        origin_MedalAmount_1006 = ENMC.MedalAmount;
                        origin_exp_1006 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1006.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1006 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1006 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1006 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1006 * (1 * Scale));
                    // A base damage of 1 at Scale 2.5 gives 2.5, stored as 3.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1006 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1006 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1006 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1007": Level is assigned after the scaling lines, and none of them read
                // it, so the order inside this block does not change the result.
                case "1007":
                    if (Stack_Enemy_1007.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1007 = ENMC.MoveSpeed;
                        Origin_HP_Max_1007 = ENMC.HP_Max;
                        Origin_Damage_1007 = ENMC.damage;
                        origin_MedalAmount_1007 = ENMC.MedalAmount;
                        origin_exp_1007 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1007.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 4 at Scale 4 gives 1, which is raised to 2.
                    ENMC.MoveSpeed = Origin_Move_Speed_1007 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1007 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1007 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1007 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1007 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1007 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1007 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1008": each Instantiate adds a lasting object to the scene. This class
                // never destroys enemies; it keeps them and reuses them through the pool.
                case "1008":
                    if (Stack_Enemy_1008.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1008 = ENMC.MoveSpeed;
                        Origin_HP_Max_1008 = ENMC.HP_Max;
                        Origin_Damage_1008 = ENMC.damage;
                        origin_MedalAmount_1008 = ENMC.MedalAmount;
                        origin_exp_1008 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1008.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1008 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1008 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1008 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1008 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1008 * (1 * Scale));
                    // A base of 6 medals at Scale 0.5 gives 3 exactly.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1008 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1008 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1009": a Scale of 0 from the table makes every multiplied stat here 0, and
                // makes the speed infinite when the base speed is positive.
                case "1009":
                    if (Stack_Enemy_1009.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1009 = ENMC.MoveSpeed;
                        Origin_HP_Max_1009 = ENMC.HP_Max;
                        Origin_Damage_1009 = ENMC.damage;
                        origin_MedalAmount_1009 = ENMC.MedalAmount;
                        origin_exp_1009 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1009.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1009 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1009 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1009 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1009 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1009 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1009 * (1 * Scale));
                    // A base exp of 11 at Scale 1.5 gives 16.5, stored as 17.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1009 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1010": Origin_Move_Speed_1010 holds the unscaled prefab speed, so the
                // floor of 2 is applied fresh on each spawn and never builds on an earlier one.
                case "1010":
                    if (Stack_Enemy_1010.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1010 = ENMC.MoveSpeed;
                        Origin_HP_Max_1010 = ENMC.HP_Max;
                        Origin_Damage_1010 = ENMC.damage;
                        origin_MedalAmount_1010 = ENMC.MedalAmount;
                        origin_exp_1010 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1010.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 12 at Scale 2 gives 6. The cap of 5 later limits it.
                    ENMC.MoveSpeed = Origin_Move_Speed_1010 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1010 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1010 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1010 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1010 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1010 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1010 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1011": for any finite Scale, a base stat of 0 on the prefab stays 0 after
                // scaling.
                case "1011":
                    if (Stack_Enemy_1011.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1011 = ENMC.MoveSpeed;
                        Origin_HP_Max_1011 = ENMC.HP_Max;
                        Origin_Damage_1011 = ENMC.damage;
                        origin_MedalAmount_1011 = ENMC.MedalAmount;
                        origin_exp_1011 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1011.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1011 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1011 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1011 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1011 * (1 * Scale));
                    // A base damage of 20 at Scale 0.25 gives 5 exactly.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1011 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1011 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1011 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1012": the as GameObject cast leaves Enemy null if the loaded asset is not
                // a GameObject, and the Find call on the next line then throws.
                case "1012":
                    if (Stack_Enemy_1012.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1012 = ENMC.MoveSpeed;
                        Origin_HP_Max_1012 = ENMC.HP_Max;
                        Origin_Damage_1012 = ENMC.damage;
                        origin_MedalAmount_1012 = ENMC.MedalAmount;
                        origin_exp_1012 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1012.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 5 at Scale 0.25 gives 20, far above the cap of 5 applied
                    // later.
                    ENMC.MoveSpeed = Origin_Move_Speed_1012 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1012 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1012 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1012 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1012 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1012 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1012 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1013": ENMC is a field, so after this case it keeps pointing at this
                // enemy's component until the next CallEnemy replaces it.
                case "1013":
                    if (Stack_Enemy_1013.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1013 = ENMC.MoveSpeed;
                        Origin_HP_Max_1013 = ENMC.HP_Max;
                        Origin_Damage_1013 = ENMC.damage;
                        origin_MedalAmount_1013 = ENMC.MedalAmount;
                        origin_exp_1013 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1013.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1013 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1013 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1013 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1013 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1013 * (1 * Scale));
                    // A base of 10 medals at Scale 1.05 gives about 10.5, stored as 11.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1013 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1013 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1014": the clone must be built and ENMC reassigned before the Origin
                // reads. Reading them earlier would take values from the previous enemy's
                // component.
                case "1014":
                    if (Stack_Enemy_1014.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1014 = ENMC.MoveSpeed;
                        Origin_HP_Max_1014 = ENMC.HP_Max;
                        Origin_Damage_1014 = ENMC.damage;
                        origin_MedalAmount_1014 = ENMC.MedalAmount;
                        origin_exp_1014 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1014.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1014 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1014 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1014 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1014 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1014 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1014 * (1 * Scale));
                    // A base exp of 3 at Scale 0.5 gives 1.5, stored as 2.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1014 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1015": each type has its own Origin fields, so two types built from
                // similar prefabs can still carry different base stats.
                case "1015":
                    if (Stack_Enemy_1015.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1015 = ENMC.MoveSpeed;
                        Origin_HP_Max_1015 = ENMC.HP_Max;
                        Origin_Damage_1015 = ENMC.damage;
                        origin_MedalAmount_1015 = ENMC.MedalAmount;
                        origin_exp_1015 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1015.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 2.5 at Scale 1 stays 2.5.
                    ENMC.MoveSpeed = Origin_Move_Speed_1015 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1015 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1015 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1015 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1015 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1015 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1015 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1016": if UncallEnemy receives this object under another type string, the
                // object goes onto that type's stack and is later scaled from that type's base
                // values.
                case "1016":
                    if (Stack_Enemy_1016.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1016 = ENMC.MoveSpeed;
                        Origin_HP_Max_1016 = ENMC.HP_Max;
                        Origin_Damage_1016 = ENMC.damage;
                        origin_MedalAmount_1016 = ENMC.MedalAmount;
                        origin_exp_1016 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1016.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1016 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1016 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1016 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1016 * (1 * Scale));
                    // A base damage of 15 at Scale 1.5 gives 22.5, stored as 23.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1016 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1016 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1016 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1017": both branches look up the child named Enemy, because Enemy refers
                // to a different object on each branch.
                case "1017":
                    if (Stack_Enemy_1017.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1017 = ENMC.MoveSpeed;
                        Origin_HP_Max_1017 = ENMC.HP_Max;
                        Origin_Damage_1017 = ENMC.damage;
                        origin_MedalAmount_1017 = ENMC.MedalAmount;
                        origin_exp_1017 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1017.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1017 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1017 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1017 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1017 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1017 * (1 * Scale));
                    // A base of 3 medals at Scale 2 gives 6.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1017 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1017 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1018": Scale is parsed once before the switch, so every stat in this case
                // uses the same value.
                case "1018":
                    if (Stack_Enemy_1018.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1018 = ENMC.MoveSpeed;
                        Origin_HP_Max_1018 = ENMC.HP_Max;
                        Origin_Damage_1018 = ENMC.damage;
                        origin_MedalAmount_1018 = ENMC.MedalAmount;
                        origin_exp_1018 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1018.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 3 at Scale 1.25 gives about 2.4, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_1018 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1018 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1018 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1018 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1018 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1018 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1018 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1019": a negative Scale makes 1 / Scale negative, which is below 2, so
                // speed becomes 2 while the multiplied stats become zero or negative.
                case "1019":
                    if (Stack_Enemy_1019.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1019 = ENMC.MoveSpeed;
                        Origin_HP_Max_1019 = ENMC.HP_Max;
                        Origin_Damage_1019 = ENMC.damage;
                        origin_MedalAmount_1019 = ENMC.MedalAmount;
                        origin_exp_1019 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1019.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1019 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1019 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1019 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1019 * (1 * Scale));
                    // A base damage of 5 at Scale 1 stays 5.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1019 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1019 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1019 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1020": when the table has no Level key, the default Level of 1 reaches
                // this assignment.
                case "1020":
                    if (Stack_Enemy_1020.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1020 = ENMC.MoveSpeed;
                        Origin_HP_Max_1020 = ENMC.HP_Max;
                        Origin_Damage_1020 = ENMC.damage;
                        origin_MedalAmount_1020 = ENMC.MedalAmount;
                        origin_exp_1020 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1020.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1020 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1020 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1020 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1020 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1020 * (1 * Scale));
                    // A base of 8 medals at Scale 1.125 gives 9 exactly.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1020 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1020 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1021": the HP values computed here do not reach play. The fixed HP of 70
                // set after the switch replaces them for every type.
                case "1021":
                    if (Stack_Enemy_1021.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1021 = ENMC.MoveSpeed;
                        Origin_HP_Max_1021 = ENMC.HP_Max;
                        Origin_Damage_1021 = ENMC.damage;
                        origin_MedalAmount_1021 = ENMC.MedalAmount;
                        origin_exp_1021 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1021.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1021 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1021 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1021 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1021 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1021 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1021 * (1 * Scale));
                    // A base exp of 6 at Scale 2.5 gives 15 exactly.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1021 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1022": a new clone keeps the prefab's active state. Enemy.SetActive(true)
                // later makes it active either way.
                case "1022":
                    if (Stack_Enemy_1022.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1022 = ENMC.MoveSpeed;
                        Origin_HP_Max_1022 = ENMC.HP_Max;
                        Origin_Damage_1022 = ENMC.damage;
                        origin_MedalAmount_1022 = ENMC.MedalAmount;
                        origin_exp_1022 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1022.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 6.5 at Scale 0.5 gives 13. The cap later holds it to 5.
                    ENMC.MoveSpeed = Origin_Move_Speed_1022 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1022 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1022 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1022 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1022 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1022 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1022 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "1023" closes the 1001 range. The 2001 range that follows has the same
                // structure.
                case "1023":
                    if (Stack_Enemy_1023.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_1023 = ENMC.MoveSpeed;
                        Origin_HP_Max_1023 = ENMC.HP_Max;
                        Origin_Damage_1023 = ENMC.damage;
                        origin_MedalAmount_1023 = ENMC.MedalAmount;
                        origin_exp_1023 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_1023.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_1023 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_1023 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_1023 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_1023 * (1 * Scale));
                    // A base damage of 2 at Scale 0.25 gives 0.5, stored as 1.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_1023 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_1023 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_1023 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2001" starts the third range. Like the others, its prefab is loaded from
                // Prefab/Enemys/Enemy_2001.
                case "2001":
                    if (Stack_Enemy_2001.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2001 = ENMC.MoveSpeed;
                        Origin_HP_Max_2001 = ENMC.HP_Max;
                        Origin_Damage_2001 = ENMC.damage;
                        origin_MedalAmount_2001 = ENMC.MedalAmount;
                        origin_exp_2001 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2001.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 8 at Scale 1 stays 8 here. The cap later limits it to 5
                    // before the random variants are rolled.
                    ENMC.MoveSpeed = Origin_Move_Speed_2001 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2001 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2001 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2001 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2001 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2001 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2001 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2002": a pooled object may carry any HP left from its last spawn. HP is
                // rewritten below and again after the switch.
                case "2002":
                    if (Stack_Enemy_2002.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2002 = ENMC.MoveSpeed;
                        Origin_HP_Max_2002 = ENMC.HP_Max;
                        Origin_Damage_2002 = ENMC.damage;
                        origin_MedalAmount_2002 = ENMC.MedalAmount;
                        origin_exp_2002 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2002.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2002 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2002 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2002 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2002 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2002 * (1 * Scale));
                    // A base of 12 medals at Scale 0.25 gives 3 exactly.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2002 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2002 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2003": the branch depends only on Stack_Enemy_2003.Count, not on how many
                // type-2003 enemies exist in the scene.
                case "2003":
                    if (Stack_Enemy_2003.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2003 = ENMC.MoveSpeed;
                        Origin_HP_Max_2003 = ENMC.HP_Max;
                        Origin_Damage_2003 = ENMC.damage;
                        origin_MedalAmount_2003 = ENMC.MedalAmount;
                        origin_exp_2003 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2003.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2003 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2003 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2003 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2003 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2003 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2003 * (1 * Scale));
                    // A base exp of 7 at Scale 1.25 gives 8.75, stored as 9.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2003 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2004": this case does not touch the shield child. The shield is adjusted
                // once, for all types, after the stats are final.
                case "2004":
                    if (Stack_Enemy_2004.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2004 = ENMC.MoveSpeed;
                        Origin_HP_Max_2004 = ENMC.HP_Max;
                        Origin_Damage_2004 = ENMC.damage;
                        origin_MedalAmount_2004 = ENMC.MedalAmount;
                        origin_exp_2004 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2004.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 5 at Scale 2 gives 2.5, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_2004 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2004 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2004 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2004 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2004 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2004 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2004 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2005": the Level stored here is later multiplied into HP, damage, medals,
                // exp and speed, so it has to be in place before those steps.
                case "2005":
                    if (Stack_Enemy_2005.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2005 = ENMC.MoveSpeed;
                        Origin_HP_Max_2005 = ENMC.HP_Max;
                        Origin_Damage_2005 = ENMC.damage;
                        origin_MedalAmount_2005 = ENMC.MedalAmount;
                        origin_exp_2005 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2005.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2005 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2005 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2005 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2005 * (1 * Scale));
                    // A base damage of 8 at Scale 1.5 gives 12 exactly.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2005 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2005 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2005 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2006": when Stack_Enemy_2006 holds several objects, each call pops only
                // the top one.
                case "2006":
                    if (Stack_Enemy_2006.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2006 = ENMC.MoveSpeed;
                        Origin_HP_Max_2006 = ENMC.HP_Max;
                        Origin_Damage_2006 = ENMC.damage;
                        origin_MedalAmount_2006 = ENMC.MedalAmount;
                        origin_exp_2006 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2006.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2006 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2006 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2006 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2006 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2006 * (1 * Scale));
                    // A base of 9 medals at Scale 0.5 gives 4.5, stored as 5.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2006 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2006 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2007": for the same Scale and Level, a brand-new clone and a reused one
                // end this case with identical stats, since both are scaled from Origin_*_2007.
                case "2007":
                    if (Stack_Enemy_2007.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2007 = ENMC.MoveSpeed;
                        Origin_HP_Max_2007 = ENMC.HP_Max;
                        Origin_Damage_2007 = ENMC.damage;
                        origin_MedalAmount_2007 = ENMC.MedalAmount;
                        origin_exp_2007 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2007.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2007 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2007 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2007 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2007 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2007 * (1 * Scale));
                    // A base exp of 1 at Scale 3 gives 3.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2007 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2007 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2008": Name in the table does not affect which prefab is loaded; only Type
                // does.
                case "2008":
                    if (Stack_Enemy_2008.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2008 = ENMC.MoveSpeed;
                        Origin_HP_Max_2008 = ENMC.HP_Max;
                        Origin_Damage_2008 = ENMC.damage;
                        origin_MedalAmount_2008 = ENMC.MedalAmount;
                        origin_exp_2008 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2008.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 3 at Scale 0.75 gives about 4, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_2008 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2008 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2008 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2008 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2008 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2008 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2008 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2009": Enemy_Boss is only a Name, so any type, this one included, can be
                // spawned as a boss.
                case "2009":
                    if (Stack_Enemy_2009.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2009 = ENMC.MoveSpeed;
                        Origin_HP_Max_2009 = ENMC.HP_Max;
                        Origin_Damage_2009 = ENMC.damage;
                        origin_MedalAmount_2009 = ENMC.MedalAmount;
                        origin_exp_2009 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2009.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2009 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2009 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2009 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2009 * (1 * Scale));
                    // A base damage of 11 at Scale 2 gives 22.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2009 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2009 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2009 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2010": the clone's base values are read through ENMC, which the line just
                // before reassigned to the clone's component.
                case "2010":
                    if (Stack_Enemy_2010.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2010 = ENMC.MoveSpeed;
                        Origin_HP_Max_2010 = ENMC.HP_Max;
                        Origin_Damage_2010 = ENMC.damage;
                        origin_MedalAmount_2010 = ENMC.MedalAmount;
                        origin_exp_2010 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2010.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2010 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2010 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2010 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2010 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2010 * (1 * Scale));
                    // A base of 2 medals at Scale 3.25 gives 6.5, stored as 7.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2010 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2010 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2011": case labels are strings, so the Type text must match "2011"
                // character for character.
                case "2011":
                    if (Stack_Enemy_2011.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2011 = ENMC.MoveSpeed;
                        Origin_HP_Max_2011 = ENMC.HP_Max;
                        Origin_Damage_2011 = ENMC.damage;
                        origin_MedalAmount_2011 = ENMC.MedalAmount;
                        origin_exp_2011 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2011.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2011 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2011 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2011 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2011 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2011 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2011 * (1 * Scale));
                    // A base exp of 25 at Scale 0.5 gives 12.5, stored as 13.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2011 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2012": placement does not depend on Type. A StartPoint of 101 places this
                // type the same way as any other.
                case "2012":
                    if (Stack_Enemy_2012.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2012 = ENMC.MoveSpeed;
                        Origin_HP_Max_2012 = ENMC.HP_Max;
                        Origin_Damage_2012 = ENMC.damage;
                        origin_MedalAmount_2012 = ENMC.MedalAmount;
                        origin_exp_2012 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2012.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 2 at Scale 1 stays 2, exactly at the floor.
                    ENMC.MoveSpeed = Origin_Move_Speed_2012 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2012 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2012 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2012 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2012 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2012 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2012 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2013": nothing in this case reads ObscuredPrefs. Saved settings take
                // effect only after the switch.
                case "2013":
                    if (Stack_Enemy_2013.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2013 = ENMC.MoveSpeed;
                        Origin_HP_Max_2013 = ENMC.HP_Max;
                        Origin_Damage_2013 = ENMC.damage;
                        origin_MedalAmount_2013 = ENMC.MedalAmount;
                        origin_exp_2013 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2013.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2013 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2013 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2013 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2013 * (1 * Scale));
                    // A base damage of 4 at Scale 0.75 gives 3 exactly.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2013 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2013 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2013 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2014": Tuto_YN does not change which branch runs here. The tutorial
                // override is applied at the end of the method.
                case "2014":
                    if (Stack_Enemy_2014.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2014 = ENMC.MoveSpeed;
                        Origin_HP_Max_2014 = ENMC.HP_Max;
                        Origin_Damage_2014 = ENMC.damage;
                        origin_MedalAmount_2014 = ENMC.MedalAmount;
                        origin_exp_2014 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2014.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2014 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2014 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2014 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2014 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2014 * (1 * Scale));
                    // A base of 5 medals at Scale 1.5 gives 7.5, stored as 8.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2014 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2014 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2015": UncallEnemy may refill an empty stack between calls, so the branch
                // taken can change from one spawn to the next.
                case "2015":
                    if (Stack_Enemy_2015.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2015 = ENMC.MoveSpeed;
                        Origin_HP_Max_2015 = ENMC.HP_Max;
                        Origin_Damage_2015 = ENMC.damage;
                        origin_MedalAmount_2015 = ENMC.MedalAmount;
                        origin_exp_2015 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2015.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 7 at Scale 2 gives 3.5, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_2015 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2015 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2015 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2015 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2015 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2015 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2015 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2016": the prefab must carry an Enemy_Class on its Enemy child. Without it
                // GetComponent returns null, and the Origin reads throw.
                case "2016":
                    if (Stack_Enemy_2016.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2016 = ENMC.MoveSpeed;
                        Origin_HP_Max_2016 = ENMC.HP_Max;
                        Origin_Damage_2016 = ENMC.damage;
                        origin_MedalAmount_2016 = ENMC.MedalAmount;
                        origin_exp_2016 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2016.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2016 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2016 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2016 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2016 * (1 * Scale));
                    // A base damage of 30 at Scale 1.25 gives 37.5, stored as 38.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2016 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2016 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2016 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2017": Pop removes the object from the stack, so it is handed out only
                // once, unless UncallEnemy pushes it twice.
                case "2017":
                    if (Stack_Enemy_2017.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2017 = ENMC.MoveSpeed;
                        Origin_HP_Max_2017 = ENMC.HP_Max;
                        Origin_Damage_2017 = ENMC.damage;
                        origin_MedalAmount_2017 = ENMC.MedalAmount;
                        origin_exp_2017 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2017.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2017 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2017 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2017 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2017 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2017 * (1 * Scale));
                    // A base of 4 medals at Scale 0.75 gives 3 exactly.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2017 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2017 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2018": Scale here is the parsed table value. The child's transform scale
                // is set from it later.
                case "2018":
                    if (Stack_Enemy_2018.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2018 = ENMC.MoveSpeed;
                        Origin_HP_Max_2018 = ENMC.HP_Max;
                        Origin_Damage_2018 = ENMC.damage;
                        origin_MedalAmount_2018 = ENMC.MedalAmount;
                        origin_exp_2018 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2018.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 1 at Scale 0.25 gives 4, which is kept.
                    ENMC.MoveSpeed = Origin_Move_Speed_2018 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2018 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2018 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2018 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2018 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2018 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2018 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2019": the boss Level rule runs before the switch, so a boss of this type
                // arrives here already carrying its raised Level.
                case "2019":
                    if (Stack_Enemy_2019.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2019 = ENMC.MoveSpeed;
                        Origin_HP_Max_2019 = ENMC.HP_Max;
                        Origin_Damage_2019 = ENMC.damage;
                        origin_MedalAmount_2019 = ENMC.MedalAmount;
                        origin_exp_2019 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2019.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2019 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2019 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2019 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2019 * (1 * Scale));
                    // A base damage of 9 at Scale 1.5 gives 13.5, stored as 14.
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2019 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2019 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2019 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2020": the sorting order is not touched here. The enemy gets the next
                // LayerOrder value after the switch.
                case "2020":
                    if (Stack_Enemy_2020.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2020 = ENMC.MoveSpeed;
                        Origin_HP_Max_2020 = ENMC.HP_Max;
                        Origin_Damage_2020 = ENMC.damage;
                        origin_MedalAmount_2020 = ENMC.MedalAmount;
                        origin_exp_2020 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2020.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2020 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2020 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2020 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2020 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2020 * (1 * Scale));
                    // A base of 11 medals at Scale 1 stays 11.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2020 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2020 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2021": the values written into ENMC here are only starting points. Many
                // later steps add to them or multiply them.
                case "2021":
                    if (Stack_Enemy_2021.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2021 = ENMC.MoveSpeed;
                        Origin_HP_Max_2021 = ENMC.HP_Max;
                        Origin_Damage_2021 = ENMC.damage;
                        origin_MedalAmount_2021 = ENMC.MedalAmount;
                        origin_exp_2021 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2021.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2021 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2021 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2021 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2021 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2021 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2021 * (1 * Scale));
                    // A base exp of 4 at Scale 1.75 gives 7.
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2021 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2022": a spawn that finds a pooled object calls neither Resources.Load nor
                // Instantiate. Reuse costs one Pop and one Find.
                case "2022":
                    if (Stack_Enemy_2022.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2022 = ENMC.MoveSpeed;
                        Origin_HP_Max_2022 = ENMC.HP_Max;
                        Origin_Damage_2022 = ENMC.damage;
                        origin_MedalAmount_2022 = ENMC.MedalAmount;
                        origin_exp_2022 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2022.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    // A base speed of 4 at Scale 3 gives about 1.33, which is raised to 2.
                    ENMC.MoveSpeed = Origin_Move_Speed_2022 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2022 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2022 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2022 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2022 * (1 * Scale));
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2022 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2022 * (1 * Scale));
                    ENMC.Level = Level;
                    break;

                // Type "2023" is the last case. A type between or beyond the ranges, such as "24"
                // or "1024", matches nothing.
                case "2023":
                    if (Stack_Enemy_2023.Count < 1)
                    {
                        Enemy = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + Type)) as GameObject;
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();

                        Origin_Move_Speed_2023 = ENMC.MoveSpeed;
                        Origin_HP_Max_2023 = ENMC.HP_Max;
                        Origin_Damage_2023 = ENMC.damage;
                        origin_MedalAmount_2023 = ENMC.MedalAmount;
                        origin_exp_2023 = ENMC.exp;

                    }
                    else
                    {
                        Enemy = Stack_Enemy_2023.Pop();
                        ENMC = Enemy.transform.Find("Enemy").GetComponent<Enemy_Class>();
                    }

                    ENMC.MoveSpeed = Origin_Move_Speed_2023 * (1 / Scale) < 2 ? 2 : Origin_Move_Speed_2023 * (1 / Scale);
                    ENMC.HP_Max = Mathf.CeilToInt(Origin_HP_Max_2023 * (1 * Scale));
                    ENMC.HP = Mathf.CeilToInt(Origin_HP_Max_2023 * (1 * Scale));
                    ENMC.damage = Mathf.CeilToInt(Origin_Damage_2023 * (1 * Scale));
                    // A base damage of 3 at Scale 4 gives 12.
                    ENMC.MedalAmount = Mathf.CeilToInt(origin_MedalAmount_2023 * (1 * Scale));
                    ENMC.exp = Mathf.CeilToInt(origin_exp_2023 * (1 * Scale));
                    ENMC.Level = Level;
                    break;
            }

        }

		#endregion ==================================================================================================

		#region == 적 기본 위치 잡아주기 ============================
		// SetParent keeps the world position by default. The placement call below then overwrites
		// it, so the parenting order does not affect where the enemy appears.
		Enemy.transform.SetParent (World_Canvas.transform);

        // Bosses use their own placement, which can add a sideways offset. Other enemies sit
        // exactly on the start point.
        if (Name.Equals("Enemy_Boss"))
        {
            // Passes the root, not the child, so the whole object, shield included, moves to the
            // start point.
            SetFirstPositionEnemyBoss(StartPoint, Enemy);
        }
        else
        {
            SetFirstPosition(StartPoint, Enemy);
        }

        // Resets the child to the root's origin. A reused child may have moved during its last
        // life, and only the root carries the start-point position.
        Enemy.transform.Find ("Enemy").localPosition = new Vector3 (0, 0, 0);

		// The root keeps unit x and y scale, so Scale acts on the child alone. A z scale of 0
		// flattens the object along z.
		Enemy.transform.localScale = new Vector3 (1, 1, 0);
		// The child's scale equals the table's Scale. A random variant further down may replace it
		// with 0.5 or 3.
		Enemy.transform.Find ("Enemy").localScale = new Vector3 (Scale, Scale, 0);
		#endregion =================================================================

		#region == 기본 HP/damage를 바탕으로 여러 조건에 따라 변화를 준다 ============================

        // HP restarts at a flat 70 for every enemy, replacing the Scale-based HP from the switch.
        // From here on HP changes only through the boss, stage, level, play-type and variant
        // rules.
        ENMC.HP_Max = 70;
        ENMC.HP = 70;

        if (Name.Equals("Enemy_Boss"))
        {
            // A boss starts from 70 × 4 = 280 before the stage and level growth is applied.
            ENMC.HP_Max = ENMC.HP_Max * 4;
            // HP is set from HP_Max so that the two are equal before the growth steps, which treat
            // them the same way.
            ENMC.HP = ENMC.HP_Max;
        }

        // God mode chooses its HP growth rule by selected stage. The ordinary path below grows HP
        // by the selected stage number.
        if (STAGE_C.Enemy_God_No != -1)
        {
            // The HiddenGodStage values are case labels, so they must be compile-time constants on
            // Data_Manager_Cntr.
            switch (ObscuredPrefs.GetInt("Selected_Stage"))
            {
                case Data_Manager_Cntr.HiddenGodStage_1:
                    // Each hidden stage has its own saved flag. While the flag is not Y, HP grows
                    // with the stage number and is multiplied again by HiddenGodNo.
                    if (!ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
                    {
                        // Growth is HP times (0.02 + stage × 0.0001) × Level. At stage 100 and
                        // Level 10 that is (0.02 + 0.01) × 10 = 0.3, so 70 gains 21, and
                        // HiddenGodNo then multiplies that gain.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                        // Uses the same expression on HP. HP equals HP_Max at this point, so the
                        // two stay equal afterwards.
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                    }
                    else
                    {
                        // Once the flag is Y, the saved player level replaces the stage number and
                        // the HiddenGodNo factor is dropped. With saved level 50 and Level 50:
                        // (0.02 + 0.005) × 50 = 1.25, so 70 becomes 157.5.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    }
                    break;

                // The second hidden stage uses flag God_47_YN and otherwise follows the first
                // stage's rule.
                case Data_Manager_Cntr.HiddenGodStage_2:
                    if (!ObscuredPrefs.GetString("God_47_YN").Equals("Y"))
                    {
                        // At stage 200 and Level 5: (0.02 + 0.02) × 5 = 0.2, so 70 gains 14 before
                        // HiddenGodNo multiplies the gain.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                    }
                    else
                    {
                        // With saved level 10 and Level 100: (0.02 + 0.001) × 100 = 2.1, so 70
                        // becomes 217.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    }
                    break;

                    // The third hidden stage checks God_54_YN.
                    case Data_Manager_Cntr.HiddenGodStage_3:
                    if (!ObscuredPrefs.GetString("God_54_YN").Equals("Y"))
                    {
                        // A boss at 280 with stage 100 and Level 4: (0.02 + 0.01) × 4 = 0.12, so
                        // it gains 33.6 before HiddenGodNo multiplies the gain.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                    }
                    else
                    {
                        // With saved level 0, growth reduces to 0.02 × Level: Level 25 gives 0.5,
                        // so 70 becomes 105.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    }
                    break;

                    // The fourth hidden stage checks God_55_YN.
                    case Data_Manager_Cntr.HiddenGodStage_4:
                    if (!ObscuredPrefs.GetString("God_55_YN").Equals("Y"))
                    {
                        // Level 1 at stage 0 gives the smallest growth: 0.02, so 70 gains 1.4
                        // before HiddenGodNo multiplies the gain.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                    }
                    else
                    {
                        // With saved level 200 and Level 20: (0.02 + 0.02) × 20 = 0.8, so 70
                        // becomes 126.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    }
                    break;

                    // The fifth hidden stage checks God_56_YN.
                    case Data_Manager_Cntr.HiddenGodStage_5:
                    if (!ObscuredPrefs.GetString("God_56_YN").Equals("Y"))
                    {
                        // Same expression as the other hidden stages. Both the selected stage and
                        // ENMC.Level push growth up linearly.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                    }
                    else
                    {
                        // With saved level 100 and Level 1: (0.02 + 0.01) × 1 = 0.03, so 70
                        // becomes 72.1.
                        ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                        ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    }
                    break;

                default:
                    // God mode outside the hidden stages grows HP by the saved player level. A
                    // non-boss there took Level from the saved level, so saved level 100 gives
                    // (0.02 + 0.01) × 100 = 3, and 70 becomes 280.
                    ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Level") * 0.01f * 0.01f) * ENMC.Level);
                    break;
            }

        }
        else
        {
            // Ordinary path: only hidden stage 0 has a special rule here.
            int tmp = ObscuredPrefs.GetInt("Selected_Stage");

            // Hidden stage 0 with flag God_45_YN not Y adds the HiddenGodNo multiplier. Every
            // other stage uses the plain stage formula.
            if (tmp.Equals(Data_Manager_Cntr.HiddenGodStage_0) && !ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
            {
                // Same stage-based expression as the hidden god stages, scaled again by
                // HiddenGodNo.
                ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;
                ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level) * Data_Manager_Cntr.HiddenGodNo;

            }
            else
            {
                // With stage 300 and the default Level 1: (0.02 + 0.03) × 1 = 0.05, so 70 becomes
                // 73.5 and a boss's 280 becomes 294.
                ENMC.HP_Max += ENMC.HP_Max * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level);
                ENMC.HP += ENMC.HP * ((0.02f + ObscuredPrefs.GetInt("Selected_Stage") * 0.01f * 0.01f) * ENMC.Level);
            }

        }

        // Damage gains 0.2% per level. At Level 50 that is 10%, so a damage of 6 becomes 6.6.
        ENMC.damage += ENMC.damage * (0.002f * ENMC.Level);

		// Control, Relay and Duo get five times the per-level medal rate and four times the
		// per-level exp rate of the other play types.
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Relay") || ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			
			// Fraction of the medal payout added per spawn: Level 20 gives 0.2.
			float tmp = 0.01f * ENMC.Level;

			// tmp exceeds 30 only above Level 3000, and it is then set to 60 rather than held at
			// 30. Level 3001 therefore multiplies medals by 61.
			if (tmp > 30) {
				tmp = 60;
			}

			// RoundToInt rounds halves to even. At Level 20, 5 medals gain round(1.0) = 1 and end
			// at 6, while a gain of 2.5 would round to 2.
			ENMC.MedalAmount += Mathf.RoundToInt (ENMC.MedalAmount * tmp);
			// At Level 20, 10 exp gains round(10 × 0.8) = 8 and ends at 18.
			ENMC.exp += Mathf.RoundToInt (ENMC.exp * (0.04f * ENMC.Level));

		} else {

			// Other play types use one fifth of the medal rate: Level 100 gives 0.2.
			float tmp = 0.002f * ENMC.Level;

			// tmp passes 6 only above Level 3000, and it is then set to 12.
			if (tmp > 6) {
				tmp = 12;
			}

			// At Level 100, 5 medals gain round(1.0) = 1, ending at 6.
			ENMC.MedalAmount += Mathf.RoundToInt(ENMC.MedalAmount * tmp);
			// At Level 100, 10 exp gains round(10 × 1.0) = 10, ending at 20.
			ENMC.exp += Mathf.RoundToInt (ENMC.exp * (0.01f * ENMC.Level));

		}

		// Speed gains 0.3% per level, so Level 100 multiplies it by 1.3 and 3 becomes 3.9.
		ENMC.MoveSpeed += ENMC.MoveSpeed * (0.003f * ENMC.Level);


        // Any stage below 6 sets speed to 1. The next check also covers these stages, so they end
        // at 1.5.
        if (ObscuredPrefs.GetInt ("Selected_Stage") < 6) {
			ENMC.MoveSpeed = 1;
		}

        // Every stage below 21 ends this step at 1.5, replacing the speed from Scale and Level.
        // The play-type multipliers below then act on 1.5.
        if (ObscuredPrefs.GetInt("Selected_Stage") < 21)
        {

            ENMC.MoveSpeed = 1.5f;
        }

		// Control and Auto share this block. In god mode it chooses between the hidden-stage rule
		// and the Easy_Enemy_God_Get_Count rule. Outside god mode only hidden stage 0 changes
		// anything.
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
            if (STAGE_C.Enemy_God_No != -1)
            {
                // The five hidden god stages get only a speed boost, and each one only while its
                // own flag is not Y.
                if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1) || 
                    ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_2) ||
                    ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_3) ||
                    ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_4) ||
                    ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_5))
                {
                    // Net effect: speed × 1.5 in the first hidden stage while God_46_YN is not Y.
                    // The other lines leave each stat at its current value, and HP already equals
                    // HP_Max.
                    if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1) && !ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
                    {
                        ENMC.HP_Max = ENMC.HP_Max;
                        ENMC.HP = ENMC.HP_Max;
                        ENMC.damage = ENMC.damage;
                        ENMC.MedalAmount = ENMC.MedalAmount;
                        ENMC.exp = ENMC.exp;
                        // At stage 21 or above, a speed of 3 becomes 4.5. Below stage 21 the 1.5
                        // set above becomes 2.25.
                        ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                    }

                    // The same speed boost for the second hidden stage while God_47_YN is not Y.
                    if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_2) && !ObscuredPrefs.GetString("God_47_YN").Equals("Y"))
                    {
                        ENMC.HP_Max = ENMC.HP_Max;
                        ENMC.HP = ENMC.HP_Max;
                        ENMC.damage = ENMC.damage;
                        ENMC.MedalAmount = ENMC.MedalAmount;
                        ENMC.exp = ENMC.exp;
                        ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                    }

                    // The same speed boost for the third hidden stage while God_54_YN is not Y.
                    if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_3) && !ObscuredPrefs.GetString("God_54_YN").Equals("Y"))
                    {
                        ENMC.HP_Max = ENMC.HP_Max;
                        ENMC.HP = ENMC.HP_Max;
                        ENMC.damage = ENMC.damage;
                        ENMC.MedalAmount = ENMC.MedalAmount;
                        ENMC.exp = ENMC.exp;
                        ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                    }

                    // The same speed boost for the fourth hidden stage while God_55_YN is not Y.
                    if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_4) && !ObscuredPrefs.GetString("God_55_YN").Equals("Y"))
                    {
                        ENMC.HP_Max = ENMC.HP_Max;
                        ENMC.HP = ENMC.HP_Max;
                        ENMC.damage = ENMC.damage;
                        ENMC.MedalAmount = ENMC.MedalAmount;
                        ENMC.exp = ENMC.exp;
                        ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                    }

                    // The same speed boost for the fifth hidden stage while God_56_YN is not Y.
                    if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_5) && !ObscuredPrefs.GetString("God_56_YN").Equals("Y"))
                    {
                        ENMC.HP_Max = ENMC.HP_Max;
                        ENMC.HP = ENMC.HP_Max;
                        ENMC.damage = ENMC.damage;
                        ENMC.MedalAmount = ENMC.MedalAmount;
                        ENMC.exp = ENMC.exp;
                        ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                    }


                }
                else if(ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") <= Data_Manager_Cntr.Easy_Enemy_God)
                {
                    // Reached in god mode outside the hidden stages when the saved
                    // Easy_Enemy_God_Get_Count is at most Data_Manager_Cntr.Easy_Enemy_God. Only
                    // the speed × 1.5 below changes a stat.
                    ENMC.HP_Max = ENMC.HP_Max;
                    ENMC.HP = ENMC.HP_Max;
                    ENMC.damage = ENMC.damage;
                    ENMC.MedalAmount = ENMC.MedalAmount;
                    ENMC.exp = ENMC.exp;
                    ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                }
                else
                {
                    // Above that threshold, the saved count multiplies HP, damage and exp
                    // directly. With a count of 7, an HP of 100 becomes 700.
                    ENMC.HP_Max = ENMC.HP_Max * ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count");
                    // HP is multiplied by the same count, so it stays equal to HP_Max.
                    ENMC.HP = ENMC.HP * ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count");
                    // Medals use the same count, capped at 5. A count of 7 pays five times the
                    // medals, while HP, damage and exp are multiplied by 7.
                    int tmp = ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count");
                    if (tmp >= 5)
                    {
                        tmp = 5;
                    }
                    ENMC.MedalAmount = ENMC.MedalAmount * tmp;
                    ENMC.damage = ENMC.damage * ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count");
                    ENMC.exp = ENMC.exp * ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count");
                    // Speed also gets × 1.5 here, so all three god-mode branches raise speed the
                    // same way.
                    ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
                }
            }
            else if(ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_0) && !ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
            {
                // Outside god mode, hidden stage 0 with God_45_YN not Y gets only the speed × 1.5
                // below.
                ENMC.HP_Max = ENMC.HP_Max;
                ENMC.HP = ENMC.HP_Max;
                ENMC.damage = ENMC.damage;
                ENMC.MedalAmount = ENMC.MedalAmount;
                ENMC.exp = ENMC.exp;
                ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
            }

		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {

            // Relay in god mode leaves the stats as they are.
            if (STAGE_C.Enemy_God_No != -1)
            {

            }
            else
            {
                // Outside god mode, Relay multiplies HP and damage by Relay_Enemy_Int and speed by
                // 1.5. Medals and exp are not changed here.
                ENMC.HP_Max = ENMC.HP_Max * Data_Manager_Cntr.Relay_Enemy_Int;
                ENMC.HP = ENMC.HP * Data_Manager_Cntr.Relay_Enemy_Int;
                ENMC.damage = ENMC.damage * Data_Manager_Cntr.Relay_Enemy_Int;
                ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
            }

		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
            // Duo changes stats only outside god mode.
            if (STAGE_C.Enemy_God_No == -1)
            {
			    // Multiplies HP and damage by Duo_Enemy_Int, in the same way as the Relay rule
			    // above.
			    ENMC.HP_Max = ENMC.HP_Max * Data_Manager_Cntr.Duo_Enemy_Int;
			    ENMC.HP = ENMC.HP * Data_Manager_Cntr.Duo_Enemy_Int;
			    ENMC.damage = ENMC.damage * Data_Manager_Cntr.Duo_Enemy_Int;

			    ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
            }
		}

		// Caps speed after all play-type multipliers, so 7.5 becomes 5. The random variants below
		// run after this cap and can raise speed again, for example 5 × 1.5 = 7.5.
		if (ENMC.MoveSpeed > 5) {
			ENMC.MoveSpeed = 5;
		}

		// Counts the variants applied. Every check below requires it to be 0, so at most one
		// variant is applied per spawn.
		int ok = 0;

		// Above stage 50: a 1 in 10 chance of a small, fast variant with half HP. RandomRange with
		// int arguments excludes the upper bound, so it returns 0 to 9.
		if (ObscuredPrefs.GetInt ("Selected_Stage") > 50 && ok.Equals(0)) {

			if (UnityEngine.Random.RandomRange (0, 10).Equals (0)) {
				ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
				// Replaces the child scale set from the table's Scale. The shield later copies
				// this value.
				Enemy.transform.Find ("Enemy").localScale = new Vector3 (0.5f, 0.5f, 0);
				ENMC.HP_Max = ENMC.HP_Max * 0.5f;
				ENMC.HP = ENMC.HP * 0.5f;
				ok++;
			}

		}

		// Above stage 100, a second roll runs if the first missed: half size, half speed, double
		// HP. At stage 150 the chance of some variant is 1 − 0.9² = 19%.
		if (ObscuredPrefs.GetInt ("Selected_Stage") > 100 && ok.Equals(0)) {

			if (UnityEngine.Random.RandomRange (0, 10).Equals (0)) {
				ENMC.MoveSpeed = ENMC.MoveSpeed * 0.5f;
				Enemy.transform.Find ("Enemy").localScale = new Vector3 (0.5f, 0.5f, 0);
				ENMC.HP_Max = ENMC.HP_Max * 2f;
				ENMC.HP = ENMC.HP * 2f;
				ok++;
			}

		}

		// Above stage 200, a third roll repeats the small, fast variant.
		if (ObscuredPrefs.GetInt ("Selected_Stage") > 200 && ok.Equals(0)) {

			if (UnityEngine.Random.RandomRange (0, 10).Equals (0)) {
				ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
				Enemy.transform.Find ("Enemy").localScale = new Vector3 (0.5f, 0.5f, 0);
				ENMC.HP_Max = ENMC.HP_Max * 0.5f;
				ENMC.HP = ENMC.HP * 0.5f;
				ok++;
			}

		}

		// Above stage 300, a fourth roll gives half size, half speed and four times HP. At stage
		// 350 the chance of some variant is 1 − 0.9⁴ ≈ 34%.
		if (ObscuredPrefs.GetInt ("Selected_Stage") > 300 && ok.Equals(0)) {

			if (UnityEngine.Random.RandomRange (0, 10).Equals (0)) {
				ENMC.MoveSpeed = ENMC.MoveSpeed * 0.5f;
				Enemy.transform.Find ("Enemy").localScale = new Vector3 (0.5f, 0.5f, 0);
				ENMC.HP_Max = ENMC.HP_Max * 4f;
				ENMC.HP = ENMC.HP * 4f;
				ok++;
			}

		}

		// Above stage 5000, the roll is 1 in 5 (values 0 to 4): triple size, speed × 1.5, HP
		// unchanged.
		if (ObscuredPrefs.GetInt ("Selected_Stage") > 5000 && ok.Equals(0)) {

			if (UnityEngine.Random.RandomRange (0, 5).Equals (0)) {
				ENMC.MoveSpeed = ENMC.MoveSpeed * 1.5f;
				Enemy.transform.Find ("Enemy").localScale = new Vector3 (3f, 3f, 0);
				ENMC.HP_Max = ENMC.HP_Max * 1f;
				ENMC.HP = ENMC.HP * 1f;
				ok++;
			}

		}

		// Above stage 10000, a last 1 in 5 roll gives triple size, half speed and six times HP. At
		// stage 10001 the chance of some variant is 1 − 0.9⁴ × 0.8² ≈ 58%.
		if (ObscuredPrefs.GetInt ("Selected_Stage") > 10000 && ok.Equals(0)) {

			if (UnityEngine.Random.RandomRange (0, 5).Equals (0)) {
				ENMC.MoveSpeed = ENMC.MoveSpeed * 0.5f;
				Enemy.transform.Find ("Enemy").localScale = new Vector3 (3f, 3f, 0);
				ENMC.HP_Max = ENMC.HP_Max * 6f;
				ENMC.HP = ENMC.HP * 6f;
				ok++;
			}

		}

		#endregion =====================================================================================


		#region == 적의 이름 노출 ===============
		// Without a Name, the root is named Enemy_ plus Type, for example Enemy_1005. Otherwise it
		// takes Name, so a boss is named Enemy_Boss.
		if (Name.Equals (string.Empty)) {
			Enemy.name = "Enemy_" + Type;
		} else {
			Enemy.name = Name;
		}
		#endregion ==========================


		#region == 해당 적 오브젝트를 실행한다. ====================
		// Reactivates a pooled object that UncallEnemy deactivated. By now its stats, position and
		// scale are set for this spawn.
		Enemy.SetActive (true);
		#endregion =====================================


		#region == Enemy Shield 조절해준다 ============================
		// Only prefabs with an Enemy_Shield child take this path. Transform.Find returns null when
		// the child is absent.
		if (Enemy.transform.Find ("Enemy_Shield") != null) {
			// Uses the child's x scale for both axes, so the shield matches any variant size.
			Enemy.transform.Find ("Enemy_Shield").localScale = new Vector3 (Enemy.transform.Find ("Enemy").localScale.x, Enemy.transform.Find ("Enemy").localScale.x, 0);

			// The shield's HP copies the enemy's HP after all multipliers and variants. It is set
			// before the tutorial override, so a tutorial shield keeps this value.
			Enemy.transform.Find ("Enemy_Shield").GetComponent<Enemy_Shield_Cntr> ().HP_Max = ENMC.HP * 1f;
			Enemy.transform.Find ("Enemy_Shield").GetComponent<Enemy_Shield_Cntr> ().HP = ENMC.HP * 1f;

			// The shield child is switched on explicitly, so it starts active on every spawn,
			// including reuse.
			Enemy.transform.Find ("Enemy_Shield").gameObject.SetActive (true);
		}
		#endregion =================================================


		#region == 몹들끼리 Layer Order 설정 해준다 ============================

		// Each spawn draws above the earlier ones. The first spawn gets order 0, the second 5.
		Enemy.transform.Find ("Enemy").GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder;

		// Rises by 5 per call and is never reset in this class. The 10th spawn gets order 45.
		LayerOrder += 5;
		#endregion ================================


		#region == Ground/Fly Layer =================

		// Only Ground enemies get a layer here, chosen by size.
		if (ENMC.Enemy_Type.Equals ("Ground")) {

			// Uses the table's Scale, not a variant's child scale. A Scale 1 enemy rolled at
			// triple size still gets layer 21.
			if (Scale >= 2) {
				Enemy.transform.Find ("Enemy").gameObject.layer = 23;
			} else {
				Enemy.transform.Find ("Enemy").gameObject.layer = 21;
			}

			Enemy.SetActive (true);

		} else if (ENMC.Enemy_Type.Equals ("Fly")) {
		}

		#endregion ==================================


		#region == Tutorial 머신적 YN이 Y 이면 HP=10억, damage = 0 이다 ============================
		// The tutorial override runs last, so it wins over every earlier stat rule.
		if (Tuto_YN.Equals ("Y")) {
			// Only HP is raised; HP_Max keeps its earlier value, and the shield already took the
			// HP from before this line.
			ENMC.HP = 1000000000;
			ENMC.damage = 0;
			// Speed 0 holds the tutorial enemy in place, whatever value the earlier rules
			// produced.
			ENMC.MoveSpeed = 0;
		}
		#endregion ==============================

	}

	/// <summary>
	/// Moves the given root to the world position of the chosen start point. The parameter hides
	/// the Enemy field, so only the object passed in is moved.
	/// </summary>
	public void SetFirstPosition(int Type, GameObject Enemy)
	{
		// A StartPoint outside 1–10 and 101 matches no case, and the root keeps its current
		// position: a new clone stays where Instantiate put it, a pooled one stays where it was
		// last.
		switch (Type) {
		case 1:
			Enemy.transform.position = Enemy_Start_Point_1.transform.position;
			break;

		case 2:
			Enemy.transform.position = Enemy_Start_Point_2.transform.position;
			break;

		case 3:
			Enemy.transform.position = Enemy_Start_Point_3.transform.position;
			break;

		case 4:
			Enemy.transform.position = Enemy_Start_Point_4.transform.position;
			break;

		case 5:
			Enemy.transform.position = Enemy_Start_Point_5.transform.position;
			break;

		case 6:
			Enemy.transform.position = Enemy_Start_Point_6.transform.position;
			break;

		case 7:
			Enemy.transform.position = Enemy_Start_Point_7.transform.position;
			break;

		case 8:
			Enemy.transform.position = Enemy_Start_Point_8.transform.position;
			break;

		case 9:
			Enemy.transform.position = Enemy_Start_Point_9.transform.position;
			break;

		case 10:
			Enemy.transform.position = Enemy_Start_Point_10.transform.position;
			break;

        // The one start point outside the numbered sequence, cached in Awake as Start_101.
        case 101:
            Enemy.transform.position = Enemy_Start_Point_101.transform.position;
            break;
		}
	}

    /// <summary>
    /// Same placement as SetFirstPosition, plus a sideways offset from stage 50 up. That offset is
    /// based on BossScale, which CallEnemy sets from this boss's Scale.
    /// </summary>
    public void SetFirstPositionEnemyBoss(int Type, GameObject Enemy)
    {
        // Each start-point case moves the root to that anchor, the same way as in
        // SetFirstPosition.
        switch (Type)
        {
            case 1:
                Enemy.transform.position = Enemy_Start_Point_1.transform.position;
                break;

            case 2:
                Enemy.transform.position = Enemy_Start_Point_2.transform.position;
                break;

            case 3:
                Enemy.transform.position = Enemy_Start_Point_3.transform.position;
                break;

            case 4:
                Enemy.transform.position = Enemy_Start_Point_4.transform.position;
                break;

            case 5:
                Enemy.transform.position = Enemy_Start_Point_5.transform.position;
                break;

            case 6:
                Enemy.transform.position = Enemy_Start_Point_6.transform.position;
                break;

            case 7:
                Enemy.transform.position = Enemy_Start_Point_7.transform.position;
                break;

            case 8:
                Enemy.transform.position = Enemy_Start_Point_8.transform.position;
                break;

            case 9:
                Enemy.transform.position = Enemy_Start_Point_9.transform.position;
                break;

            case 10:
                Enemy.transform.position = Enemy_Start_Point_10.transform.position;
                break;

            case 101:
                Enemy.transform.position = Enemy_Start_Point_101.transform.position;
                break;
        }

        // Below stage 50 the boss sits exactly on its start point, so the empty branch applies no
        // offset.
        if (ObscuredPrefs.GetInt("Selected_Stage") < 50)
        {

        }
        else
        {
            // Offsets the boss to the right in world space by twice its Scale. Stage 60 with Scale
            // 3 moves it 6 units along x.
            Enemy.transform.position = Enemy.transform.position + new Vector3(BossScale * 2f, 0, 0);
        }

    }
        #region == UnCall Enemy(적 오브젝트 비활성화 & 스택에 보관) =====
        /// <summary>
        /// Returns an enemy to its type's pool. The list must hold the type string at index 0 and
        /// the root GameObject at index 1. The object is deactivated and pushed, so the matching
        /// CallEnemy case can pop it and overwrite its state.
        /// </summary>
        public void UncallEnemy(ArrayList arrUnCallEnemy){

		// Index 0 must be a string. Any other boxed type makes this cast throw
		// InvalidCastException. A null element casts to null and then matches no case.
		string type = (string)arrUnCallEnemy [0];
		// as gives null when index 1 is not a GameObject. Any matching case then throws on
		// SetActive.
		GameObject Enemy = arrUnCallEnemy [1] as GameObject;

		// A type with no case leaves the object active and outside every pool, so CallEnemy will
		// not reuse it.
		switch (type) {
		// Deactivated before the Push, so the object stops updating and rendering while it waits
		// in the stack.
		case "1":
			Enemy.SetActive (false);
			Stack_Enemy_1.Push (Enemy);
			break;

		// Pushing the same object twice would let two later CallEnemy calls pop and set up that
		// one object.
		case "2":
			Enemy.SetActive (false);
			Stack_Enemy_2.Push (Enemy);
			break;

		// The stack is last-in, first-out, so the enemy removed most recently is the next type-3
		// enemy to spawn.
		case "3":
			Enemy.SetActive (false);
			Stack_Enemy_3.Push (Enemy);
			break;

		case "4":
			Enemy.SetActive (false);
			Stack_Enemy_4.Push (Enemy);
			break;

		// The type string decides the stack, whatever prefab the object came from. Passing the
		// wrong string puts it in the wrong pool.
		case "5":
			Enemy.SetActive (false);
			Stack_Enemy_5.Push (Enemy);
			break;

		case "6":
			Enemy.SetActive (false);
			Stack_Enemy_6.Push (Enemy);
			break;

		case "7":
			Enemy.SetActive (false);
			Stack_Enemy_7.Push (Enemy);
			break;

		case "8":
			Enemy.SetActive (false);
			Stack_Enemy_8.Push (Enemy);
			break;

		case "9":
			Enemy.SetActive (false);
			Stack_Enemy_9.Push (Enemy);
			break;

		// Matches the text "10" exactly, like the key used by CallEnemy case "10".
		case "10":
			Enemy.SetActive (false);
			Stack_Enemy_10.Push (Enemy);
			break;

		case "11":
			Enemy.SetActive (false);
			Stack_Enemy_11.Push (Enemy);
			break;

		case "12":
			Enemy.SetActive (false);
			Stack_Enemy_12.Push (Enemy);
			break;

		case "13":
			Enemy.SetActive (false);
			Stack_Enemy_13.Push (Enemy);
			break;

		case "14":
			Enemy.SetActive (false);
			Stack_Enemy_14.Push (Enemy);
			break;

		// Removing an object does not change Origin_*_15, so a reused type-15 enemy is rescaled
		// from the same base values.
		case "15":
			Enemy.SetActive (false);
			Stack_Enemy_15.Push (Enemy);
			break;

		case "16":
			Enemy.SetActive (false);
			Stack_Enemy_16.Push (Enemy);
			break;

		case "17":
			Enemy.SetActive (false);
			Stack_Enemy_17.Push (Enemy);
			break;

		case "18":
			Enemy.SetActive (false);
			Stack_Enemy_18.Push (Enemy);
			break;

		case "19":
			Enemy.SetActive (false);
			Stack_Enemy_19.Push (Enemy);
			break;

		case "20":
			Enemy.SetActive (false);
			Stack_Enemy_20.Push (Enemy);
			break;

		case "21":
			Enemy.SetActive (false);
			Stack_Enemy_21.Push (Enemy);
			break;

		case "22":
			Enemy.SetActive (false);
			Stack_Enemy_22.Push (Enemy);
			break;

		// The last type in the first range. Its objects return to Stack_Enemy_23 for CallEnemy
		// case "23".
		case "23":
			Enemy.SetActive (false);
			Stack_Enemy_23.Push (Enemy);
			break;

        // First pool of the 1001 range, popped by CallEnemy case "1001".
        case "1001":
            Enemy.SetActive(false);
            Stack_Enemy_1001.Push(Enemy);
            break;

        case "1002":
            Enemy.SetActive(false);
            Stack_Enemy_1002.Push(Enemy);
            break;

        case "1003":
            Enemy.SetActive(false);
            Stack_Enemy_1003.Push(Enemy);
            break;

        case "1004":
            Enemy.SetActive(false);
            Stack_Enemy_1004.Push(Enemy);
            break;

        case "1005":
            Enemy.SetActive(false);
            Stack_Enemy_1005.Push(Enemy);
            break;

        case "1006":
            Enemy.SetActive(false);
            Stack_Enemy_1006.Push(Enemy);
            break;

        case "1007":
            Enemy.SetActive(false);
            Stack_Enemy_1007.Push(Enemy);
            break;

        case "1008":
            Enemy.SetActive(false);
            Stack_Enemy_1008.Push(Enemy);
            break;

        case "1009":
            Enemy.SetActive(false);
            Stack_Enemy_1009.Push(Enemy);
            break;

        // Pushing never shrinks a pool. Stack_Enemy_1010 keeps growing with each returned object
        // until spawns pop them.
        case "1010":
            Enemy.SetActive(false);
            Stack_Enemy_1010.Push(Enemy);
            break;

        case "1011":
            Enemy.SetActive(false);
            Stack_Enemy_1011.Push(Enemy);
            break;

        case "1012":
            Enemy.SetActive(false);
            Stack_Enemy_1012.Push(Enemy);
            break;

        case "1013":
            Enemy.SetActive(false);
            Stack_Enemy_1013.Push(Enemy);
            break;

        case "1014":
            Enemy.SetActive(false);
            Stack_Enemy_1014.Push(Enemy);
            break;

        case "1015":
            Enemy.SetActive(false);
            Stack_Enemy_1015.Push(Enemy);
            break;

        case "1016":
            Enemy.SetActive(false);
            Stack_Enemy_1016.Push(Enemy);
            break;

        case "1017":
            Enemy.SetActive(false);
            Stack_Enemy_1017.Push(Enemy);
            break;

        case "1018":
            Enemy.SetActive(false);
            Stack_Enemy_1018.Push(Enemy);
            break;

        case "1019":
            Enemy.SetActive(false);
            Stack_Enemy_1019.Push(Enemy);
            break;

        case "1020":
            Enemy.SetActive(false);
            Stack_Enemy_1020.Push(Enemy);
            break;

        case "1021":
            Enemy.SetActive(false);
            Stack_Enemy_1021.Push(Enemy);
            break;

        case "1022":
            Enemy.SetActive(false);
            Stack_Enemy_1022.Push(Enemy);
            break;

        // The last pool of the 1001 range.
        case "1023":
            Enemy.SetActive(false);
            Stack_Enemy_1023.Push(Enemy);
            break;

        // First pool of the 2001 range. The object stays under World_Canvas while it is inactive.
        case "2001":
            Enemy.SetActive(false);
            Stack_Enemy_2001.Push(Enemy);
            break;

        case "2002":
            Enemy.SetActive(false);
            Stack_Enemy_2002.Push(Enemy);
            break;

        case "2003":
            Enemy.SetActive(false);
            Stack_Enemy_2003.Push(Enemy);
            break;

        case "2004":
            Enemy.SetActive(false);
            Stack_Enemy_2004.Push(Enemy);
            break;

        case "2005":
            Enemy.SetActive(false);
            Stack_Enemy_2005.Push(Enemy);
            break;

        case "2006":
            Enemy.SetActive(false);
            Stack_Enemy_2006.Push(Enemy);
            break;

        case "2007":
            Enemy.SetActive(false);
            Stack_Enemy_2007.Push(Enemy);
            break;

        case "2008":
            Enemy.SetActive(false);
            Stack_Enemy_2008.Push(Enemy);
            break;

        case "2009":
            Enemy.SetActive(false);
            Stack_Enemy_2009.Push(Enemy);
            break;

        case "2010":
            Enemy.SetActive(false);
            Stack_Enemy_2010.Push(Enemy);
            break;

        case "2011":
            Enemy.SetActive(false);
            Stack_Enemy_2011.Push(Enemy);
            break;

        // The object keeps its position, scale, stats and name while it is pooled. CallEnemy case
        // "2012" resets them when it reuses the object.
        case "2012":
            Enemy.SetActive(false);
            Stack_Enemy_2012.Push(Enemy);
            break;

        case "2013":
            Enemy.SetActive(false);
            Stack_Enemy_2013.Push(Enemy);
            break;

        case "2014":
            Enemy.SetActive(false);
            Stack_Enemy_2014.Push(Enemy);
            break;

        case "2015":
            Enemy.SetActive(false);
            Stack_Enemy_2015.Push(Enemy);
            break;

        case "2016":
            Enemy.SetActive(false);
            Stack_Enemy_2016.Push(Enemy);
            break;

        case "2017":
            Enemy.SetActive(false);
            Stack_Enemy_2017.Push(Enemy);
            break;

        case "2018":
            Enemy.SetActive(false);
            Stack_Enemy_2018.Push(Enemy);
            break;

        case "2019":
            Enemy.SetActive(false);
            Stack_Enemy_2019.Push(Enemy);
            break;

        case "2020":
            Enemy.SetActive(false);
            Stack_Enemy_2020.Push(Enemy);
            break;

        case "2021":
            Enemy.SetActive(false);
            Stack_Enemy_2021.Push(Enemy);
            break;

        case "2022":
            Enemy.SetActive(false);
            Stack_Enemy_2022.Push(Enemy);
            break;

        // The last type with a pool. Type strings beyond the listed ones fall through the switch
        // above and are not pooled.
        case "2023":
            Enemy.SetActive(false);
            Stack_Enemy_2023.Push(Enemy);
            break;
        }
	}
	#endregion
}
