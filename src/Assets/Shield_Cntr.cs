using UnityEngine;
using System.Collections;
using DG.Tweening;

// Defender 슬라임의 방패입니다. (Slime_Defender 아래의 "Shield")
// 적(Enemy_Ground / Enemy_Fly)이 방패에 부딪히면 적이 Damage 만큼 피해를 받고 Knockback_Power 만큼 밀려납니다.
// 적의 총알/화살이 방패에 맞으면 Defend_Enemy_Bullet, Hurt 메시지를 받습니다.
// 방패의 HP 가 0 이 되면 방패가 부서집니다.
public class Shield_Cntr : MonoBehaviour
{
	private GameObject Sound_Manager;
	private GameObject Ani_Manager;
	private GameObject Stage_Manager;
	private GameObject Blood_Manager;
	private GameObject Slime_Default;

	public float Damage;				// 방패에 부딪힌 적이 받는 피해
	public float HP_Max;
	public float HP;
	public float Shield_Size;		// 방패 크기 (localScale)
	public float Knockback_Power;	// 방패에 부딪힌 적이 밀려나는 거리

	private Vector3 Shield_Distance;		// Slime_Default 로부터 방패까지의 거리 (프리팹 배치 그대로)
	private string Broken_YN = "N";

	private ArrayList arr = new ArrayList();

	void Awake()
	{
		Sound_Manager = GameObject.Find("Sound_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		Stage_Manager = GameObject.Find("Stage_Manager");
		Blood_Manager = GameObject.Find("Blood_Manager");

		if (transform.parent != null && transform.parent.Find("Slime_Default") != null)
		{
			Slime_Default = transform.parent.Find("Slime_Default").gameObject;
			Shield_Distance = transform.localPosition - Slime_Default.transform.localPosition;
		}
	}

	// Update is called once per frame
	void Update()
	{
		// 방패는 슬라임 몸통(Slime_Default)을 따라다닙니다.
		if (Slime_Default != null)
		{
			transform.localPosition = Slime_Default.transform.localPosition + Shield_Distance;
		}
	}

	// Defender 의 능력 사용/종료 때 Shield_Size 에 맞춰 방패 크기를 바꿉니다. (약 1초)
	public void ChangeShieldSize()
	{
		transform.DOScale(new Vector3(Shield_Size, Shield_Size, Shield_Size), 1.0f).SetEase(Ease.OutBack);
	}

	// 적의 총알/화살을 막았을 때
	public void Defend_Enemy_Bullet()
	{
		arr.Clear();
		arr.Add("Sound_DefenceByShield");
		Sound_Manager.SendMessage("CallClip", arr);
	}

	public void Hurt(float Damage)
	{
		if (Broken_YN.Equals("Y"))
		{
			return;
		}

		HP -= Damage;
		if (HP <= 0)
		{
			Die();
		}
	}

	// 방패가 부서짐
	public void Die()
	{
		if (gameObject != null && Broken_YN.Equals("N"))
		{
			Broken_YN = "Y";
			HP = 0;

			arr.Clear();
			arr.Add("Sound_WeaponBreaking");
			Sound_Manager.SendMessage("CallClip", arr);

			arr.Clear();
			arr.Add("Ani_DefenceByShield");
			arr.Add(transform.position);
			arr.Add(new Vector3(3f, 3f, 0) * transform.localScale.x);
			Ani_Manager.SendMessage("CallAni", arr);

			DeleteBloodSprite();

			if (transform.parent != null && transform.parent.gameObject.tag.Equals("Party") && GameObject.Find("Defender_Pad") != null)
			{
				Destroy(GameObject.Find("Defender_Pad"));
			}

			Stage_Manager.SendMessage("SetPartySlider");

			transform.DOKill();
			Destroy(gameObject);
		}
	}

	// 방패에 꽂힌 화살 스프라이트(Blood_Manager 가 재사용)는 방패와 함께 파괴되지 않도록 떼어 냅니다.
	public void DeleteBloodSprite()
	{
		for (int i = transform.childCount - 1; i >= 0; i--)
		{
			GameObject Child = transform.GetChild(i).gameObject;
			if (Child.tag.Equals("Hurted_Bullet"))
			{
				Child.SetActive(false);
				Child.transform.SetParent(Blood_Manager != null ? Blood_Manager.transform : null);
			}
		}
	}
}
