/*
 * On release, pauses time, shows the assigned panel and blocks rope use.
 */
using UnityEngine;

public class BackFromLevel : MonoBehaviour {

	public GameObject panel;

	public void OnUp()
	{
		Time.timeScale = 0;
		panel.SetActive (true);
		GameClass.BlockRope = true;
	}

	public void OnDown()
	{

	}
}
