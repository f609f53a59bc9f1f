/*
 * Picks boy or girl from the clicked object's name as the character.
 */
using UnityEngine;

public class BoyClick : MonoBehaviour {
    public void OnMouseDown()
    {
        GameController.instance.pers = (gameObject.name.IndexOf("boy") != -1) ? "boy" : "girl";
    }
}
