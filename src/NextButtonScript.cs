/*
 * Button handler whose press and release methods are both empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextButtonScript : MonoBehaviour
{
    public void OnUp()
    {
    }
    public void OnDown()
    {
    }
}
