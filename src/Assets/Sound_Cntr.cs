/*
 * Destroys its own GameObject once Clip_Length seconds have passed after PlayAndDestroy starts the
 * waiting coroutine by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sound_Cntr : MonoBehaviour {

    public void PlayAndDestroy(float Clip_Length)
    { StartCoroutine("IE_PlayAndDestroy", Clip_Length); }

    IEnumerator IE_PlayAndDestroy(float Clip_Length)
    {
        yield return new WaitForSeconds(Clip_Length);
        Destroy(gameObject);
    }
}
