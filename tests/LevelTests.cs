using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
    [Fact]
    public void DoorCompletesTheLevel()
    {
        Level(1);
        Run("move Player 50 -4", "enter Door");
        Assert.True(Get<Rigidbody>("Player").isKinematic);
        Assert.Equal(-100, Find("Player").transform.position.z);
        Assert.True(GameClass.CompletedLevels[1]);
        Assert.True(Find("ResultPanel").activeSelf);
        foreach (int i in new[] { 0, 1, 2, 7 }) Assert.False(Find("GameCanvas").transform.GetChild(i).gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        Assert.Contains("sound door on Door", Printed);
        Run("tap Next OnUp", "frames 1");
        Assert.Equal("level 2", Get<Text>("LevelLabel").text);
    }
}
