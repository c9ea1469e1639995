/*
 * Component holding one word's ID and its KO, EN and JP strings as serialized public fields.
 */
using UnityEngine;

public class GameWord : MonoBehaviour {

    public string ID;
    public string KO;
    public string EN;
    public string JP;
}
