/*
 * Makes an object blink by fading the alpha of its Image, SpriteRenderer and Text with DOTween, in
 * a coroutine started on every enable. Stop ends that coroutine by name, kills running fades and
 * sets each component back to full opacity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Twinkle_Cntr : MonoBehaviour {
	
    public float Twinkle_Delay; // 몇초간 반짝임
	
	void OnEnable()
	{
		// Started by name so that Stop can end it with StopCoroutine and the same string.
		StartCoroutine("IE_Hand_Ani");
	}

	public void Stop()
	{
		StopCoroutine("IE_Hand_Ani");
		
		if(gameObject.GetComponent<UnityEngine.UI.Image>() != null)
		{
			// DOKill(false) kills the fade without jumping to its end, and DOFade(1, 0) then sets
			// alpha to 1 at once.
			gameObject.GetComponent<UnityEngine.UI.Image>().DOKill(false);
			gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1,0);
		}
		
		if(gameObject.GetComponent<SpriteRenderer>() != null)
		{
			gameObject.GetComponent<SpriteRenderer>().DOKill(false);
			gameObject.GetComponent<SpriteRenderer>().DOFade(1,0);
		}
		
		if(gameObject.GetComponent<UnityEngine.UI.Text>() != null)
		{
			gameObject.GetComponent<UnityEngine.UI.Text>().DOKill(false);
			gameObject.GetComponent<UnityEngine.UI.Text>().DOFade(1,0);
		}
	}

	IEnumerator IE_Hand_Ani()
	{
		while(true)
		{
			// Components are handled one after another, each taking 2 × Twinkle_Delay. With an
			// Image and a Text and a delay of 0.5, one loop lasts 2 seconds and they blink in
			// turn, not together.
			if(gameObject.GetComponent<UnityEngine.UI.Image>() != null)
			{
                gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(0, Twinkle_Delay);
				yield return new WaitForSeconds(Twinkle_Delay);
                gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1, Twinkle_Delay);
				yield return new WaitForSeconds(Twinkle_Delay);
			}

            if (gameObject.GetComponent<SpriteRenderer>() != null)
            {
                gameObject.GetComponent<SpriteRenderer>().DOFade(0, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
                gameObject.GetComponent<SpriteRenderer>().DOFade(1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            if (gameObject.GetComponent<UnityEngine.UI.Text>() != null)
            {
                gameObject.GetComponent<UnityEngine.UI.Text>().DOFade(0, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
                gameObject.GetComponent<UnityEngine.UI.Text>().DOFade(1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            // WaitForSeconds(0) still waits for a later frame, so an object with none of the three
            // components does not spin the loop within a single frame.
            yield return new WaitForSeconds(0);
		}
	}
}
