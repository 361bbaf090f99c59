/*
 * Drives the MainMenu scene, loaded anew by the constructor for every test, through the same text
 * commands and checks its panels, level windows, save keys and sound. Open taps the Canvas play
 * button's up handler and runs a frame; Opened reads the index, from 0, of the level pack in view.
 * Tests set PlayerPrefs keys before Open or a fresh Load, since the menu shows the keys as they
 * stand when it loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    public MenuTests() => Load("MainMenu");

    static void Open() => Run("tap Canvas PlayButtonUp", "frames 1");

    static int Opened => Get<LevelPanel>("levels").isOpened;

    [Fact]
    public void PlayOpensTheLevelsAndQuitEnds()
    {
        // Down swaps in the pressed sprite; Open's up tap restores it and shows the levels panel.
        Run("tap Canvas PlayButtonDown");
        Assert.Equal("play pressed", Get<Image>("Play").sprite.name);
        Open();
        Assert.Equal("play", Get<Image>("Play").sprite.name);
        Assert.True(Find("levels").activeSelf && Get<Animator>("levels").GetBool("open"));
        Run("tap Canvas QuitButtonDown");
        Assert.Equal("quit pressed", Get<Image>("Quit").sprite.name);
        // Quit's up handler restores the sprite and sets Host.Quit.
        Run("tap Canvas QuitButtonUp");
        Assert.Equal("quit", Get<Image>("Quit").sprite.name);
        Assert.True(Host.Quit);
    }

    [Fact]
    public void BackClosesTheLevels()
    {
        Open();
        Run("tap Back OnUp");
        Assert.False(Get<Animator>("levels").GetBool("open"));
    }

    [Fact]
    public void PagingSlidesToTheNextPackAndBack()
    {
        Open();
        // Sixty-one frames, just over a second at 1/60, let the slide finish; the label is index
        // plus one, so pack 1 reads LEVELPACK 2.
        Run("tap PackNext OnUp", "frames 61");
        Assert.Equal(1, Opened);
        Assert.Equal("LEVELPACK 2", Get<Text>("LevelPackText").text);
        Assert.False(Find("pack1").activeSelf);
        Run("tap PackPreview OnUp", "frames 61");
        Assert.Equal(0, Opened);
        Assert.Equal("LEVELPACK 1", Get<Text>("LevelPackText").text);
        Assert.False(Find("pack2").activeSelf);
    }

    [Fact]
    public void PagingIgnoresTapsOnTheEndsAndDuringASlide()
    {
        Open();
        // Preview at pack 0 does nothing.
        Run("tap PackPreview OnUp", "frames 61");
        Assert.Equal(0, Opened);
        // A second Next 30 frames into a slide is ignored, so both slides' frames together only
        // reach pack 1.
        Run("tap PackNext OnUp", "frames 30", "tap PackNext OnUp", "frames 31");
        Assert.Equal(1, Opened);
        // From 1 the first Next reaches pack 2 and the second is ignored there, leaving 2 with no
        // exception printed.
        Run("tap PackNext OnUp", "frames 61", "tap PackNext OnUp", "frames 61");
        Assert.Equal(2, Opened);
        Assert.Equal("LEVELPACK 3", Get<Text>("LevelPackText").text);
        Assert.DoesNotContain("exception", Printed);
    }

    [Fact]
    public void PanelsScaleByScreenHeight()
    {
        // Reloaded after setting 500 so the menu reads the new height; Game puts it back to 720
        // for the other tests.
        Screen.height = 500;
        Load("MainMenu");
        Open();
        Assert.Equal(0.7f, Find("levels").transform.localScale.x);
        Assert.Equal(0.7f, Find("PlayPanel").transform.localScale.x);
        Assert.Equal(0.4f, Find("InfoPanel").transform.localScale.x);
    }

    [Fact]
    public void BonusButtonShowsTheBonusPackAndBack()
    {
        Open();
        Run("tap BonusButton OnClick");
        Assert.Equal("BONUSPACK", Get<Text>("LevelPackText").text);
        Assert.Equal("Regular levels", Get<Text>("BonusLabel").text);
        Assert.True(Find("bonus").activeSelf);
        Assert.False(Find("regular").activeSelf || Find("PackNext").activeSelf || Find("PackPreview").activeSelf);
        Run("tap BonusButton OnClick");
        Assert.Equal("LEVELPACK 1", Get<Text>("LevelPackText").text);
        Assert.Equal("Bonus levels", Get<Text>("BonusLabel").text);
        Assert.True(Find("regular").activeSelf && Find("PackNext").activeSelf && Find("PackPreview").activeSelf);
        Assert.False(Find("bonus").activeSelf);
    }

    [Fact]
    public void PackOpensOnlyWithTheSixKeysBeforeIt()
    {
        // Keys level2 to level6 mark levels 1 to 5 done, which still leaves pack 2 locked at alpha
        // 0.8, so tapping window7 loads nothing.
        for (int i = 2; i <= 6; i++) PlayerPrefs.SetInt("level" + i, 1);
        Open();
        Run("tap PackNext OnUp", "frames 61", "tap window7 OnDown");
        Assert.Equal(0.8f, Get<CanvasGroup>("pack2").alpha);
        Assert.True(Find("lock2").activeSelf);
        Assert.DoesNotContain("scene level7", Printed);
        PlayerPrefs.SetInt("level7", 1);
        // Reloaded so the menu reads the level7 key, the sixth one, which unlocks the pack.
        Load("MainMenu");
        Open();
        Run("tap PackNext OnUp", "frames 61");
        Assert.Equal(1, Get<CanvasGroup>("pack2").alpha);
        Assert.True(Get<CanvasGroup>("pack2").blocksRaycasts);
        Assert.False(Find("lock2").activeSelf);
    }

    [Fact]
    public void WindowsShowTheirOwnStateAndLoadTheirLevel()
    {
        // level2 marks window1 complete, and open_level19 unlocks bonus window19 while window20
        // stays locked and takes no raycasts.
        PlayerPrefs.SetInt("level2", 1);
        PlayerPrefs.SetInt("open_level19", 1);
        Open();
        Assert.Equal("complete", Get<Image>("window1").sprite.name);
        Assert.Equal("not complete", Get<Image>("window2").sprite.name);
        Run("tap BonusButton OnClick", "frames 1");
        Assert.False(Find("lock19").activeSelf);
        Assert.True(Get<CanvasGroup>("window19").blocksRaycasts);
        Assert.True(Find("lock20").activeSelf);
        Assert.False(Get<CanvasGroup>("window20").blocksRaycasts);
        // Sent directly rather than through Run, so Loading and LevelPlaying can be checked before
        // EndFrame carries out the pending load.
        Host.Send(Find("window19"), "OnDown");
        Assert.True(Find("Loading").activeSelf);
        Assert.Equal(19, GameClass.LevelPlaying);
        Host.EndFrame();
        Assert.Contains("scene level19 loaded", Printed);
    }

    [Fact]
    public void MusicButtonMutesAndStartsMutedWhenTheVolumeIsZero()
    {
        // Muting zeroes GameClass.SoundVolume, which carries into the level's Player audio and
        // back into the menu on reload.
        Run("tap Music OnClick");
        Assert.Equal("sound off", Get<Image>("Music").sprite.name);
        Assert.Equal(0, Get<AudioSource>("MenuMusic").volume);
        Assert.Equal(0, GameClass.SoundVolume);
        Level(1);
        Assert.Equal(0, Get<AudioSource>("Player").volume);
        Load("MainMenu");
        Assert.Equal("sound off", Get<Image>("Music").sprite.name);
        Assert.Equal(0, Get<AudioSource>("MenuMusic").volume);
        Run("tap Music OnClick");
        Assert.Equal("sound on", Get<Image>("Music").sprite.name);
        Assert.Equal(1, Get<AudioSource>("MenuMusic").volume);
        Assert.Equal(1, GameClass.SoundVolume);
    }

    [Fact]
    public void SavesLoadIntoCompletedLevelsAndTheCleanerResetsThem()
    {
        // Key level3 means level 2 is done, so CompletedLevels[2] is set but not [3].
        PlayerPrefs.SetInt("level3", 1);
        Load("MainMenu");
        Assert.True(GameClass.CompletedLevels[2]);
        Assert.False(GameClass.CompletedLevels[3]);
        Run("tap SaveCleaner Start");
        // With default 1 a missing key would read 1, so 0 shows the cleaner wrote 0 to the key.
        Assert.Equal(0, PlayerPrefs.GetInt("level3", 1));
    }

    [Fact]
    public void AdButtonsReachThePluginAndToast()
    {
        foreach (string button in new[] { "clickToShowBanner", "clickToShowMargin", "clickToShowMarginAndThenAlign",
            "clickToShowRules", "clickToHideBanner", "clicktoloadinterstitial" }) Run("click " + button);
        AdmobVNTIS ad = Get<AdmobVNTIS>("AdMob");
        Assert.False(ad.bannerShown);
        // The margins and the left and center-vertical rules set earlier remain after the banner
        // is hidden.
        Assert.Equal((0.1f, 0f), (ad.marginX, ad.marginY));
        Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, ad.rules);
        // Each toast goes through AndroidJavaObject, which the stub prints as a java line with the
        // class and arguments.
        foreach (string toast in new[] { "showBanner", "hideBanner", "margin", "margin&align", "rules" })
            Assert.Contains("java admob.admob(You've just clicked " + toast + ", 0)", Printed);
        Assert.Contains("ad: banner shown", Printed);
        // The AdOpened toast must follow directly on the line after the interstitial message.
        Assert.Contains("ad: interstitial shown\njava admob.admob(this text show when AdOpened, 1)", Printed);
    }
}
