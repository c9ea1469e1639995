/*
 * Adds nothing to Slime_Class; all behaviour is inherited.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class Slime_People_Cntr : Slime_Class {

}
