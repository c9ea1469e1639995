/*
 * Exposes an inspector-assigned array of audio clips; the class itself has no behaviour.
 */
using UnityEngine;

public class Music_Manager_Cntr : MonoBehaviour
{
    public AudioClip[] Music_Track;
}
