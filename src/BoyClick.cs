using UnityEngine;

public class BoyClick : MonoBehaviour {
    string n;
    public void OnMouseDown()
    {
        // Any object whose name lacks "boy" selects the girl figure.
        n = (gameObject.name.IndexOf("boy") != -1) ? "boy" : "girl";
        GameController.instance.pers = n;
    }
}
