/*
 * Static state shared across scenes: rope blocking, death and bonus-box flags, the current level,
 * the ad counter and its threshold, sound volumes, and completion flags for 25 levels.
 */
using UnityEngine;

public static class GameClass{
    public static StikyPlate StikyPlate;

    public static bool KilledPlayer = false;
    public static bool GetRandomBox = false;
    public static bool BlockRope = false;
    public static int LevelPlaying = 1;
    public static int AdTimes = 0;
    public static int AdTimesAmount = 14;
    public static bool isStiked = false;

    public static float SoundVolume = 1;
    public static float SoundtrackVolume = 1;

    public static bool SoundtrackCreated = false;


    public static bool[] CompletedLevels = new bool[25];
}
