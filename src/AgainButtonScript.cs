/*
 * Component exposing public OnUp and OnDown handlers, both with empty bodies.
 */
using UnityEngine;

public class AgainButtonScript : MonoBehaviour {

    public void OnUp()
    {
    }

    public void OnDown()
    {
        
    }
}
