/*
 * On start, copies saved progress into GameClass.CompletedLevels. A key "level(i+1)" equal to 1
 * sets index i, so level1 maps to index 0; other indices are left as they were.
 */
using UnityEngine;

public class LoadSavesOnStart : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        //загрузка уровня
        for (int i = 0; i < GameClass.CompletedLevels.Length; i++)
        {
            string level = "level" + (i+1).ToString();
            int complete = PlayerPrefs.GetInt(level, 0);
            if (complete == 1)
            {
                GameClass.CompletedLevels[i] = true;
            }
        }
    }
}
