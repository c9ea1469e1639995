using System.Collections;
using UnityEngine;

public class Sound_Manager_Cntr : MonoBehaviour {

    // 효과음 재생: arr[0] 의 클립을 한 번 재생하고 끝나면 지운다
    public void CallClip(ArrayList arr)
    {
        AudioClip Clip = (AudioClip)Resources.Load("Sound/" + (string)arr[0], typeof(AudioClip));
        GameObject Sound = Instantiate(Resources.Load("Prefab/Sound/Sound_Common_Prefab")) as GameObject;
        AudioSource Audio = Sound.GetComponent<AudioSource>();
        Audio.clip = Clip;
        Audio.Play();
        Sound.GetComponent<Sound_Cntr>().PlayAndDestroy(Clip.length);
    }
}
