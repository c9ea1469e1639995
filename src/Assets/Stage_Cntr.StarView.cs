/*
 * Enables a star sprite and blinks it with a DOTween sequence, ending fully opaque.
 */
using UnityEngine;
using DG.Tweening;

public partial class Stage_Cntr : MonoBehaviour {
	private void StarView(GameObject Star){

		SpriteRenderer Target = Star.GetComponent<SpriteRenderer>();
		Target.enabled = true;

		Sequence mySequence = DOTween.Sequence ();
		// A zero-length fade first snaps alpha to 0, so every blink starts from invisible whatever
		// alpha the sprite had.
		mySequence.Append(Target.DOFade(0.0f, 0f));//フェードアウト
		mySequence.Append(Target.DOFade(1.0f, 0.2f).SetEase(Ease.Flash));//フェードイン
		// Dims only to 0.2 between flashes; seven 0.2-second steps give a 1.4-second blink.
		mySequence.Append(Target.DOFade(0.2f, 0.2f).SetEase(Ease.Flash));//フェードアウト
		mySequence.Append(Target.DOFade(1.0f, 0.2f).SetEase(Ease.Flash));//フェードイン
		mySequence.Append(Target.DOFade(0.2f, 0.2f).SetEase(Ease.Flash));//フェードアウト
		mySequence.Append(Target.DOFade(1.0f, 0.2f).SetEase(Ease.Flash));//フェードイン
		mySequence.Append(Target.DOFade(0.2f, 0.2f).SetEase(Ease.Flash));//フェードアウト
		mySequence.Append(Target.DOFade(1.0f, 0.2f).SetEase(Ease.Flash));//フェードイン
	}

}
