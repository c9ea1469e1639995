using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 마법사(Wizard) / 아이서(Icer) 슬라임의 마법 두루마리(Scroll).
/// 두루마리는 주인 슬라임 옆에 둥둥 떠 있으며, 공격력(Damage)과 마법 범위(Scroll_Range)를 가집니다.
/// 실제 마법(전기볼, 번개, 얼음벽)은 Wizard_Cntr / Icer_Cntr 가 이 값을 읽어서 수행합니다.
/// </summary>
public class Scroll_Cntr : MonoBehaviour
{
	//오브젝트
	[HideInInspector]
	public GameObject Slime_Default;	//주인의 기본 위치
	[HideInInspector]
	public GameObject Owner;			//주인 슬라임 (Slime_Wizard / Slime_Icer)
	[HideInInspector]
	public GameObject Scroll_Center;	//마법 시작점

	public Vector3 Scroll_Distance;	//주인과의 거리
	public float Damage;			//공격력 (슬라임 스탯 설정시 덮어씀)
	public float Scroll_Range;		//마법 범위 (전기볼 반경)

	//둥둥임
	private float WaveAmount;
	private float WaveAmountPlus = 0.004f;
	private float WaveAmountWidth = 0.1f;

	void Awake()
	{
		Owner = transform.parent != null ? transform.parent.gameObject : gameObject;
		if (Owner.transform.Find("Slime_Default") != null)
		{
			Slime_Default = Owner.transform.Find("Slime_Default").gameObject;
		}

		if (transform.Find("Scroll_Center") != null)
		{
			Scroll_Center = transform.Find("Scroll_Center").gameObject;
		}
	}

	void OnEnable()
	{
		if (Slime_Default != null)
		{
			transform.position = Slime_Default.transform.position + (new Vector3(Scroll_Distance.x, Scroll_Distance.y, 0) * Owner.transform.localScale.x);
		}
		StartCoroutine("IE_WaveAmount");
	}

	void Start()
	{
		if (Slime_Default != null)
		{
			transform.position = Slime_Default.transform.position + (new Vector3(Scroll_Distance.x, Scroll_Distance.y, 0) * Owner.transform.localScale.x);
		}
	}

	//두루마리 둥실둥실
	IEnumerator IE_WaveAmount()
	{
		while (true)
		{
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;
			if (WaveAmount > WaveAmountWidth)
			{
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			else if (WaveAmount < -1 * WaveAmountWidth)
			{
				WaveAmount = -1 * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}

			if (Slime_Default != null)
			{
				transform.position = Slime_Default.transform.position + (new Vector3(Scroll_Distance.x, Scroll_Distance.y + WaveAmount, 0) * Owner.transform.localScale.x);
			}
			yield return new WaitForSeconds(0.005f);
		}
	}

	public void Die()
	{
		Destroy(gameObject);
	}

	IEnumerator Reload()
	{
		yield return new WaitForSeconds(0f);
	}
}
