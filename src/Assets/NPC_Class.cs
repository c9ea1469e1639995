/*
 * Holds the behaviour shared by every NPC type. Awake finds the manager objects, the Slime_Default
 * child and the line walls by name. Start begins a 0.1-second loop that calls the virtual
 * setSliderBar, then applies the virtual LayerOrderSetting. Update moves the slime while Move_YN
 * is "Y". Subclasses declare their own Awake, Start and Update, which Unity calls instead of
 * these, so they reach the base ones through Common_Awake, Common_Start and Common_Update.
 * Movement reads EnemyNear, which is set through Set_EnemyNear, and the air-strike manager's
 * state, and it stops short of the walls chosen by the NPC's tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NPC가 움직이는 방법은 플레이어 파티가 움직이는 방법과 동일합니다.
/// NPC는 각각의 종류별로 NPC_Class를 상속받아서 가집니다.
/// </summary>
public class NPC_Class : MonoBehaviour {
	[HideInInspector] public GameObject Manager;
	[HideInInspector] public GameObject AirStrike_Manager;
	[HideInInspector] public AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;
	[HideInInspector] public GameObject Ani_Manager;
	[HideInInspector] public GameObject Party_Manager;
	[HideInInspector] public GameObject BulletLine_Manager;
	[HideInInspector] public GameObject Main_Camera;
	[HideInInspector] public GameObject Sound_Manager;
	[HideInInspector] public GameObject Bullet_Manager;
	[HideInInspector] public GameObject Blood_Manager;

	[HideInInspector] public string EnemyNear = "N";
	float Radious = 5f; // 전방에 적이 감지되는지 여부를 정하기 위한 반경의 길이입니다.

	[HideInInspector] public string Move_YN = "N";

	[HideInInspector] public string Slime_Type;

	[HideInInspector] public GameObject Slime_Default;
	Slime_Cntr SC;

	string MoveDirection;

	GameObject Cursor;
	GameObject Wall_Enemy_Line;
	GameObject Wall_First_Line;
	GameObject Wall_Second_Line;
	GameObject Wall_Last_Line;

	Vector3 Origin_Position;

	GameObject Now_Selected_Slime;
	public Hashtable HT = new Hashtable();
	/// <summary>
	/// This scratch list is reused by subclasses; NPC_Bomber uses it to pass shot settings to the
	/// bullet manager.
	/// </summary>
	public ArrayList arr = new ArrayList();

    [HideInInspector] public int LayerOrder_Weapon = 10;
    [HideInInspector] public int LayerOrder_Slime = 5;

    void Awake()
    {
        // Every lookup assumes these named objects exist. If Manager is missing, Find returns null
        // and the next line throws.
        Manager = GameObject.Find ("Manager");
		AirStrike_Manager = Manager.transform.Find ("AirStrike_Manager").gameObject;
		AIRSTRIKERMANAGERC = AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ();
		Ani_Manager = Manager.transform.Find ("Ani_Manager").gameObject;
		BulletLine_Manager = Manager.transform.Find ("BulletLine_Manager").gameObject;
		Sound_Manager = Manager.transform.Find ("Sound_Manager").gameObject;
		Bullet_Manager = Manager.transform.Find ("Bullet_Manager").gameObject;
		Blood_Manager = Manager.transform.Find ("Blood_Manager").gameObject;
		Party_Manager = GameObject.Find ("Party_Manager");
		Main_Camera = GameObject.Find ("Main_Camera");

		// Subclasses look up their sliders under this object, so it must be set before their own
		// Awake code runs.
		Slime_Default= transform.Find ("Slime_Default").gameObject;
		SC = Slime_Default.GetComponent<Slime_Cntr> ();
		
		Wall_Enemy_Line = GameObject.Find ("Wall_Enemy_Line");
		Wall_First_Line = GameObject.Find ("Wall_First_Line");
		Wall_Second_Line = GameObject.Find ("Wall_Second_Line");
		Wall_Last_Line = GameObject.Find ("Wall_Last_Line");
		
		Cursor = Slime_Default.transform.Find ("Cursor_Yellow").gameObject;
    }

	void Start()
	{
		Origin_Position = Slime_Default.transform.position;

		// It runs on this component and keeps calling setSliderBar every 0.1 seconds until the
		// GameObject is deactivated or destroyed.
		StartCoroutine ("IE_setSliderBar");

        LayerOrderSetting ();
	}

    public virtual void LayerOrderSetting()
    {
    }

	IEnumerator IE_setSliderBar()
	{
		while(true)
		{
			setSliderBar ();
			yield return new WaitForSeconds(0.1f);
		}
	}

	public virtual void setSliderBar()
	{
	}

	/// <summary>
	/// NPC의 Move_YN을 결정합니다.
	/// </summary>
	/// <param name="Type">Type.</param>
	public void Set_Move_YN(string Type)
	{
		Move_YN = Type;
	}

	/// <summary>
	/// Move_YN이 Y일때는 움직이고, N일때는 멈춥니다.
	/// NPC가 행하는 모든 행동들은 Move_YN을 N으로 설정해 놓고 수행합니다.
	/// </summary>
	void Update()
	{
		if(Move_YN.Equals("Y"))
		{
			Move();
		}
    }

    public void Common_Awake()
    {
        // This reaches the base's private Awake, which a subclass's own Awake cannot name
        // directly.
        Awake ();
    }

    public void Common_Start()
    {
        Start ();
    }

    public void Common_Update()
    {
		Update ();
    }

	public void Set_EnemyNear(string Type)
	{
		EnemyNear = Type;
	}

	/// <summary>
	/// Check the wall.
	/// </summary>
	/// <returns><c>true</c>, if wall was checked, <c>false</c> otherwise.</returns>
	/// <param name="myXposition">My xposition.</param>
	/// <param name="type">Type.</param>
	/// <param name="direction">Direction.</param>
	public bool CheckWall(float myXposition, string type, string direction)
	{
		// The result starts true, so a tag or direction that matches no case allows the move and
		// no wall stops the NPC.
		bool result = true;
		float wallNearMargin = 4; // 벽으로 들어가지 않고 설 수 있는 최대한 가까운 근접거리입니다.
		
		switch(type)
		{
		// Moving right is allowed while x is below the front wall minus 4. With Wall_Enemy_Line at
		// 20, the NPC moves right while x is below 16.
		case "First_Line_NPC": // NPC가 First파티에 속해있을때 벽에 가까워지면 멈춥니다.
			if(direction.Equals("Right"))
			{
				if(myXposition < Wall_Enemy_Line.transform.position.x-wallNearMargin)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else if(direction.Equals("Left"))
			{
				if(myXposition > Wall_First_Line.transform.position.x+wallNearMargin)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			break;
			
		// The Second line's right limit is the First line's left wall, so neighbouring lines share
		// a wall.
		case "Second_Line_NPC":  // NPC가 Second파티에 속해있을때 벽에 가까워지면 멈춥니다.
			if(direction.Equals("Right"))
			{
				if(myXposition < Wall_First_Line.transform.position.x-wallNearMargin)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else if(direction.Equals("Left"))
			{
				if(myXposition > Wall_Second_Line.transform.position.x+wallNearMargin)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			break;
			
		case "Last_Line_NPC":  // NPC가 Last파티에 속해있을때 벽에 가까워지면 멈춥니다.
			if(direction.Equals("Right"))
			{
				if(myXposition < Wall_Second_Line.transform.position.x-wallNearMargin)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else if(direction.Equals("Left"))
			{
				if(myXposition > Wall_Last_Line.transform.position.x+wallNearMargin)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// coroutine으로 사용하면 약간씩 튕기는 문제가 생기기 때문에 Update()에서 실행합니다.
	/// NPC는 CheckWall()을 호출해 벽에 접촉했는지 확인한 후 조건을 충족하면 움직입니다.
	/// </summary>
	public void Move()
	{
		// During an enemy strike, the NPC moves away from the point 5 units left of the red
		// portal. With the portal at x 10, a slime at 7 moves right, one at 3 moves left, and one
		// at exactly 5 stays put.
		if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y"))
		{
			if(AIRSTRIKERMANAGERC.Ani_RedPortal_Strike.transform.position.x-5 < Slime_Default.transform.position.x)
			{
				if(CheckWall (Slime_Default.transform.position.x, this.tag, "Right"))
				{
					// Speed is half of Move_Speed per second, scaled by deltaTime so it does not
					// depend on frame rate; Move_Speed 4 gives 2 units a second.
					Slime_Default.transform.position = Slime_Default.transform.position + new Vector3(UnityEngine.Time.deltaTime*0.5f*Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
				}
			}
			if(Slime_Default.transform.position.x < AIRSTRIKERMANAGERC.Ani_RedPortal_Strike.transform.position.x-5)
			{
				if(CheckWall (Slime_Default.transform.position.x, this.tag, "Left"))
				{
					Slime_Default.transform.position = Slime_Default.transform.position + new Vector3(UnityEngine.Time.deltaTime*-0.5f*Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
				}
			}
		}
		else if(EnemyNear.Equals("Y"))
		{
			if(CheckWall (Slime_Default.transform.position.x, this.tag, "Left"))
			{
				Slime_Default.transform.position = Slime_Default.transform.position + new Vector3(UnityEngine.Time.deltaTime*-0.5f*Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
			}
		}
		else
		{
			if(CheckWall (Slime_Default.transform.position.x, this.tag, "Right"))
			{
				Slime_Default.transform.position = Slime_Default.transform.position + new Vector3(UnityEngine.Time.deltaTime*0.5f*Slime_Default.GetComponent<Slime_Cntr>().Move_Speed, 0, 0);
			}
		}
		SC.LineOverCheck ();
	}
}
