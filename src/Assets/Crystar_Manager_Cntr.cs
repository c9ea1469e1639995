/*
 * Enables one crystal plus one more per ten selected stages when the scene starts, capped at
 * twelve.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Crystar_Manager_Cntr : MonoBehaviour
{
    GameObject Crystal_Group;

    private void Awake()
    {
        Crystal_Group = GameObject.Find("Crystal_Group");
    }

    private void Start()
    {
        // Integer division: stage 25 gives 1 + 2 = 3, enabling the first three children of
        // Crystal_Group, which must have at least that many children.
        int crystal_count = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") / 10);

        if (crystal_count > 12)
            crystal_count = 12;

        for (int i = 0; i < crystal_count; i++)
        {
            Crystal_Group.transform.GetChild(i).gameObject.SetActive(true);
        }
    }
}
