/*
 * Plays level scenes through the text commands that Program.Run takes (frames, key, tap, hit,
 * enter, exit, move) and checks the resulting state on objects found by name, in the static
 * GameClass fields, and in the captured console text. Each test inherits Game, whose constructor
 * resets Host, restores GameClass and captures output, so every test starts alike and the tests
 * run one at a time. Most tests begin with Level(1), which sets GameClass.LevelPlaying, loads that
 * scene and runs one frame. The properties below look objects up again on each access, so they
 * always read the current scene.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
    static Transform Player => Find("Player").transform;
    static Rigidbody Body => Get<Rigidbody>("Player");
    static bool OnRope => Get<RopeControll>("Player").onrope;
    static JumpButtonScript JumpButton => Get<JumpButtonScript>("JumpButton");
    /// <summary>
    /// Position of the CameraController object, read fresh on each access.
    /// </summary>
    static Vector3 Camera => Find("CameraController").transform.position;

    /// <summary>
    /// Counts regex matches in everything printed since the test began, so counts add up across the
    /// test's steps rather than per step.
    /// </summary>
    int Count(string pattern) => Regex.Matches(Printed, pattern).Count;

    [Fact]
    public void LevelStartsWithSoundtrackPushAndCamera()
    {
        // Zeroed first so the assertion below shows that starting a level sets timeScale back to
        // 1.
        Time.timeScale = 0;
        Level(3);
        Run("frames 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Single(Host.objects, o => o.name == "SoundtrackController(Clone)");
        // The regex accepts any of track1 to track3.
        Assert.Matches("sound track[123] on SoundtrackController", Printed);
        // The start push, also expected again after a respawn in
        // CheckpointFiresOnceAndTheRespawnIsThere.
        Assert.Equal(new Vector3(-1, -0.5f, 0), Body.velocity);
        Assert.Equal(new Vector3(2, 1, -10), Camera);
        Assert.Equal("level 3", Get<Text>("LevelLabel").text);
    }

    [Fact]
    public void SoundtrackNeverRepeatsAndOneSurvivesReloads()
    {
        Level(1);
        // Shortening every clip to 0.05 s lets 300 frames of 1/60 s (5 s) fit up to about 100
        // tracks, enough to pass the more-than-50 check.
        foreach (AudioClip track in Get<SoundtrackControll>("SoundtrackController(Clone)").mas) track.length = 0.05f;
        // Restart reloads the level at the end of a frame, so the trailing frame lets the reload
        // finish before checking that one soundtrack object remains.
        Run("frames 300", "tap Pause OnUp", "tap Restart OnUp", "frames 1");
        string[] tracks = Regex.Matches(Printed, @"sound (track\d)").Select(m => m.Groups[1].Value).ToArray();
        Assert.True(tracks.Length > 50);
        // Compares each track with the next: track1, track2, track1 passes, while track2, track2
        // fails.
        Assert.All(tracks.Zip(tracks.Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
        Assert.Single(Host.objects, o => o.name == "SoundtrackController(Clone)");
    }

    [Fact]
    public void SpaceThrowsTheRopeAndATouchReleasesIt()
    {
        Level(1);
        // Two used jumps, so the later check shows a rope throw puts the counter back to 0.
        JumpButton.times = 2;
        Run("key space", "frames 1");
        Assert.True(OnRope);
        // The rope is a chain: segment1 hangs from Up, each later segment from the one before it,
        // and the Player from segment4.
        Assert.Same(Get<Rigidbody>("Up"), Get<SpringJoint>("segment1").connectedBody);
        for (int i = 2; i <= 4; i++) Assert.Same(Get<Rigidbody>("segment" + (i - 1)), Get<SpringJoint>("segment" + i).connectedBody);
        Assert.Same(Get<Rigidbody>("segment4"), Get<SpringJoint>("Player").connectedBody);
        Assert.Equal(0, JumpButton.times);
        Assert.Matches(@"sound throw\d on Player", Printed);
        // A touch on the Player releases the rope, removing the rope clone and its segments.
        Run("tap Player DetectTouch", "frames 1");
        Assert.False(OnRope);
        Assert.Null(Find("rope2.0(Clone)"));
        Assert.Null(Find("segment1"));
        Assert.Equal(new Vector3(-2, -2, 0), Body.velocity);
    }

    [Fact]
    public void ThrowAngleFollowsTheSpeed()
    {
        Level(1);
        // Each pair is a horizontal speed and the throw angle expected for it, in degrees.
        foreach ((float speed, float degrees) in new[] { (9f, -40f), (2f, -55f), (4f, -43f) })
        {
            Body.velocity = new Vector3(speed, 0, 0);
            Run("key space", "frames 1");
            Assert.True(OnRope);
            // alfa is in radians: degrees over 57.296 (about 180/π), so -40 gives about -0.6981,
            // compared to 4 decimals.
            Assert.Equal(degrees / 57.296f, Get<RopeControll>("Player").alfa, 4);
            // Space again before the next pair, whose check then expects a fresh throw.
            Run("key space", "frames 1");
        }
    }

    [Fact]
    public void NoRopeWhenBlockedMissedOrOffASurface()
    {
        Level(1);
        GameClass.BlockRope = true;
        // With BlockRope set nothing is thrown at all, so not even the throw sound is printed.
        Run("key space", "frames 1");
        Assert.Equal(0, Count("sound throw"));
        GameClass.BlockRope = false;
        // From x 200 the throw sound plays but no rope attaches; the count is cumulative, so 1 is
        // this throw alone.
        Run("move Player 200 0", "key space", "frames 1");
        Assert.Equal(1, Count("sound throw"));
        Assert.False(OnRope);
        // With Up untagged the throw misses even from the start position.
        Find("Up").tag = "Untagged";
        Run("move Player 0 0", "key space", "frames 1");
        Assert.False(OnRope);
        Assert.Null(Find("rope2.0(Clone)"));
    }

    [Fact]
    public void CollisionsDropTheRopeResetTheJumpAndSound()
    {
        Level(1);
        Run("key space", "frames 1");
        // Set after the throw, so keeping 2 shows that hitting Up drops the rope but leaves the
        // jump count alone.
        JumpButton.times = 2;
        Run("hit Up", "frames 1");
        Assert.False(OnRope);
        Assert.Null(Find("rope2.0(Clone)"));
        Assert.Equal(2, JumpButton.times);
        Assert.Matches(@"sound wood\d on Player", Printed);
        // MovingPlate, unlike Up, resets the jumps to 0, restores the jump sprite and plays a
        // metal sound.
        Run("hit MovingPlate");
        Assert.Equal(0, JumpButton.times);
        Assert.Equal("jump", Get<Image>("JumpButton").sprite.name);
        Assert.Matches(@"sound metal\d on Player", Printed);
    }

    [Fact]
    public void JumpTwiceThenTheButtonGreys()
    {
        Level(1);
        Run("key space", "frames 1");
        // A jump sets y velocity to 5 and keeps x: (3, -4) becomes (3, 5).
        Body.velocity = new Vector3(3, -4, 0);
        Run("tap JumpButton Jump");
        Assert.False(OnRope);
        Assert.Equal(new Vector3(3, 5, 0), Body.velocity);
        Assert.True(Find("Particles").activeSelf);
        Assert.Equal(50, Get<ParticleSystem>("Particles").emissionRate);
        // The second jump greys the button; the third tap then leaves (0, -1, 0) untouched.
        Run("tap JumpButton Jump");
        Assert.Equal("jump grey", Get<Image>("JumpButton").sprite.name);
        Body.velocity = new Vector3(0, -1, 0);
        Run("tap JumpButton Jump");
        Assert.Equal(new Vector3(0, -1, 0), Body.velocity);
        // After 61 frames (just over a second at 1/60) emission is 0 but the particles stay
        // active; after 120 more they are deactivated.
        Run("frames 61");
        Assert.Equal(0, Get<ParticleSystem>("Particles").emissionRate);
        Assert.True(Find("Particles").activeSelf);
        Run("frames 120");
        Assert.False(Find("Particles").activeSelf);
    }

    [Fact]
    public void CameraFollowsWithinItsLimitsAndTheDoorZoneSwitchesIt()
    {
        Level(1);
        // Player at (5, 1) puts the camera at (7, 2, -10): 2 ahead in x, 1 above in y, z kept at
        // -10.
        Run("move Player 5 1", "frames 1");
        Assert.Equal(new Vector3(7, 2, -10), Camera);
        // At (6, 3) x follows to 8 but y stays at 2, so y has an upper limit.
        Run("move Player 6 3", "frames 1");
        Assert.Equal(new Vector3(8, 2, -10), Camera);
        // With Fixed set, y goes to 4 whatever the player's height.
        Get<CameraScript>("CameraController").Fixed = true;
        Run("frames 1");
        Assert.Equal(4, Camera.y);
        // The DoorCamera zone sets the camera animator's door flag and blocks the rope; leaving
        // clears both.
        Run("enter DoorCamera");
        Assert.True(Get<Animator>("MainCamera").GetBool("door") && GameClass.BlockRope);
        Run("exit DoorCamera");
        Assert.False(Get<Animator>("MainCamera").GetBool("door") || GameClass.BlockRope);
    }

    [Fact]
    public void HudShowsProgressAndFps()
    {
        Level(1);
        // At x 25 progress reads 0.5, and at x -5 it reads 0.
        Run("move Player 25 0", "frames 60");
        Assert.Equal(0.5f, Get<Slider>("Progress").value);
        // Sixty steps of 1/60 in float add up to just under a second.
        Assert.Equal("FPS: 61", Get<Text>("FPS").text);
        Run("move Player -5 0", "frames 61");
        Assert.Equal(0, Get<Slider>("Progress").value);
        Assert.Equal("FPS: 61", Get<Text>("FPS").text);
    }

    [Fact]
    public void SawKillsThePlayer()
    {
        Level(1);
        Run("key space", "frames 1");
        JumpButton.times = 2;
        // Entered while on the rope with jumps used, so the checks show death clears both.
        Run("enter Saw", "frames 1");
        Assert.False(OnRope);
        Assert.Null(Find("rope2.0(Clone)"));
        Assert.True(Body.isKinematic);
        Assert.False(Get<MeshRenderer>("Player").enabled || Find("Shadow").activeSelf);
        // Death leaves three Crushed clones and hides the player's renderer and shadow.
        Assert.Equal(3, Host.objects.Count(o => o.name == "Crushed(Clone)"));
        Assert.True(Find("DeathPanel").activeSelf);
        // The first three GameCanvas children are hidden while the death panel shows.
        for (int i = 0; i <= 2; i++) Assert.False(Find("GameCanvas").transform.GetChild(i).gameObject.activeSelf);
        Assert.Contains("sound kill on Player", Printed);
        Assert.Equal(1, GameClass.AdTimes);
        Assert.Equal(0, JumpButton.times);
    }

    [Fact]
    public void CheckpointFiresOnceAndTheRespawnIsThere()
    {
        Level(1);
        // Entered twice but only one checkpoint sound is printed, so it fires once.
        Run("enter Checkpoint", "enter Checkpoint");
        Assert.Equal(new Vector3(20, -4, 0), Find("Spawn").transform.position);
        Assert.Equal(1, Count("sound checkpoint on Checkpoint"));
        Assert.Equal("checkpoint on", Get<MeshRenderer>("Flag").material.name);
        // While dead, moving the Player to x 30 leaves the camera at x 2, so the camera does not
        // follow.
        Run("enter Saw", "move Player 30 0", "frames 1");
        Assert.Equal(2, Camera.x);
        // Respawn puts the Player at the moved Spawn (20, -4), repeats the start push and brings
        // the camera there at z -10; following resumes, so x 30 gives camera x 32.
        Run("tap Respawn OnUp");
        Assert.Equal(new Vector3(20, -4, 0), Player.position);
        Assert.Equal(new Vector3(-1, -0.5f, 0), Body.velocity);
        Assert.True(Get<MeshRenderer>("Player").enabled && Find("Shadow").activeSelf);
        Assert.False(Find("DeathPanel").activeSelf);
        Assert.Equal(new Vector3(20, -4, -10), Camera);
        Run("move Player 30 0", "frames 1");
        Assert.Equal(32, Camera.x);
    }

    [Fact]
    public void CutterAndCutRopeRemoveTheRope()
    {
        Level(1);
        // The Cutter touching segment2 drops the rope and removes that segment.
        Run("key space", "frames 1", "enter Cutter segment2", "frames 1");
        Assert.False(OnRope);
        Assert.Null(Find("rope2.0(Clone)"));
        Assert.Null(Find("segment2"));
        Assert.Contains("sound cutter on Cutter", Printed);
        // CutRope on a new rope leaves three joint-free pieces named cut segment with the cut rope
        // material.
        Run("key space", "frames 1", "tap _rope CutRope", "frames 1");
        Assert.False(OnRope);
        Assert.Null(Find("segment4"));
        GameObject[] pieces = Host.objects.FindAll(o => o.name == "cut segment").ToArray();
        Assert.Equal(3, pieces.Length);
        foreach (GameObject piece in pieces)
        {
            Assert.Equal("cut rope", piece.GetComponent<Renderer>().material.name);
            Assert.Null(piece.GetComponent<SpringJoint>());
        }
        // A new throw hangs the player from Up through the new segments alone.
        Run("key space", "frames 1");
        Rigidbody link = Get<SpringJoint>("Player").connectedBody;
        for (int i = 4; i >= 1; i--)
        {
            Assert.Equal("segment" + i, link.name);
            // The null-conditional allows a segment with no material; the name must not be cut
            // rope, so no cut piece is reused in the chain.
            Assert.NotEqual("cut rope", link.GetComponent<Renderer>().material?.name);
            link = link.GetComponent<SpringJoint>().connectedBody;
        }
        Assert.Equal("Up", link.name);
    }

    [Fact]
    public void PlatesGoBackAndForthOnTheirAxis()
    {
        Level(1);
        Transform plate = Find("MovingPlate").transform, sticky = Find("StickyPlate").transform;
        // After 240 frames the moving plate is heading down, and 180 frames later up, each checked
        // by comparing y across one frame.
        Run("frames 240");
        float y = plate.position.y;
        Run("frames 1");
        Assert.True(plate.position.y < y);
        Run("frames 180");
        y = plate.position.y;
        Run("frames 1");
        Assert.True(plate.position.y > y);
        // The moving plate keeps x 25; the sticky plate keeps y -4 and moves in x within 40 to 43.
        Assert.Equal(25, plate.position.x);
        Assert.Equal(-4, sticky.position.y);
        Assert.InRange(sticky.position.x, 40, 43);
    }

    [Fact]
    public void SpringAndWheelThrowThePlayer()
    {
        Level(1);
        Run("hit Spring");
        // The spring sets y velocity to 25 and keeps the start push's x of -1.
        Assert.Equal(new Vector3(-1, 25, 0), Body.velocity);
        Assert.Contains("sound spring on Spring", Printed);
        // Touching the Wheel while on the rope drops it and sets velocity (1, 2, 0).
        Run("key space", "frames 1", "move Player 39 -2", "enter Wheel");
        Assert.False(OnRope);
        Assert.Equal(new Vector3(1, 2, 0), Body.velocity);
    }

    [Fact]
    public void StickyPlateHoldsAPlayerLandingOnTopUntilAJump()
    {
        Level(1);
        Transform plate = Find("StickyPlate").transform;
        // A hit from the side at (39, -4) does not stick; only a landing on top (0.5 right of and
        // 1 above the plate) does.
        Run("move Player 39 -4", "hit StickyPlate");
        Assert.False(GameClass.isStiked);
        Player.position = plate.position + new Vector3(0.5f, 1, 0);
        // Thirty frames let the plate carry the player, whose x must stay 0.5 ahead of the plate
        // within 0.05.
        Run("hit StickyPlate", "frames 30");
        Assert.True(GameClass.isStiked && Body.isKinematic && GameClass.BlockRope);
        Assert.Equal(plate.position.x + 0.5f, Player.position.x, 0.05);
        // Pause and Resume do not clear BlockRope while stuck, so space throws no rope.
        Run("tap Pause OnUp", "tap Resume OnUp", "key space", "frames 1");
        Assert.True(GameClass.BlockRope);
        Assert.False(OnRope);
        // The jump frees the player, who ends at y -2.9, 0.1 above where it was placed (-4 + 1),
        // moving up at 5.
        Run("tap JumpButton Jump");
        Assert.False(GameClass.isStiked || Body.isKinematic || GameClass.BlockRope);
        Assert.Equal(-2.9f, Player.position.y, 3);
        Assert.Equal(5, Body.velocity.y);
    }

    [Fact]
    public void ZonesHintsAndTheBonusBox()
    {
        Level(1);
        Run("enter BlockZone");
        Assert.True(GameClass.BlockRope);
        Run("exit BlockZone", "enter Note", "enter Hint");
        Assert.False(GameClass.BlockRope);
        Assert.True(Find("NoteSprite").activeSelf);
        Assert.Equal(1, Get<CanvasGroup>("HintImage").alpha);
        Run("enter Hint");
        Assert.Equal(0, Get<CanvasGroup>("HintImage").alpha);
        // The box saves open_level19 as 1, the key that unlocks bonus window19 in MenuTests.
        Run("enter Box");
        Assert.Equal(1, PlayerPrefs.GetInt("open_level19"));
        Assert.True(Find("Unlocked").activeSelf);
        Assert.Equal("box open", Get<MeshRenderer>("BoxBody").material.name);
    }

    [Fact]
    public void DoorCompletesTheLevel()
    {
        Level(1);
        // At (50, -4) the door completes level 1: CompletedLevels[1] is set and key level2 is
        // saved, as key level n+1 marks level n done.
        Run("move Player 50 -4", "enter Door");
        Assert.True(Body.isKinematic);
        Assert.Equal(Vector3.zero, Body.velocity);
        Assert.Equal(-100, Player.position.z);
        Assert.True(GameClass.CompletedLevels[1]);
        Assert.True(Find("ResultPanel").activeSelf);
        // Children 0, 1, 2 and 7 of GameCanvas are hidden behind the result panel.
        foreach (int i in new[] { 0, 1, 2, 7 }) Assert.False(Find("GameCanvas").transform.GetChild(i).gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        Assert.Contains("sound door on Door", Printed);
        // Again reloads level1, so with the first load the line appears twice.
        Run("tap Again OnUp", "frames 1");
        Assert.Equal(2, Count("scene level1 loaded"));
        Run("enter Door", "tap Next OnUp", "frames 1");
        Assert.Equal("level 2", Get<Text>("LevelLabel").text);
    }

    [Fact]
    public void SixthLevelLeadsOnOnlyWithTheFiveKeysBeforeIt()
    {
        // Keys level2 to level5 mark levels 1 to 4 done; with level6 missing, Next stays dimmed at
        // alpha 0.67 and loads nothing.
        for (int i = 2; i <= 5; i++) PlayerPrefs.SetInt("level" + i, 1);
        Level(6);
        Run("enter Door", "tap Next OnUp");
        Assert.Equal(0.67f, Get<Image>("Next").color.a);
        Assert.DoesNotContain("scene level7", Printed);
        PlayerPrefs.SetInt("level6", 1);
        Level(6);
        Run("enter Door", "tap Next OnUp");
        Assert.Contains("scene level7 loaded", Printed);
    }

    [Fact]
    public void InterstitialComesEveryAdTimesAmountCompletionsAndDeaths()
    {
        GameClass.AdTimesAmount = 2;
        Level(1);
        // With AdTimesAmount 2, the death and the completion are two events, giving one
        // interstitial.
        Run("enter Saw", "tap Retry OnUp", "frames 1", "enter Door");
        Assert.Equal(1, Count("ad: interstitial shown"));
        // Two more deaths make events three and four and a second interstitial, after which
        // AdTimes is back at 0.
        Run("tap Again OnUp", "frames 1", "enter Saw", "tap Respawn OnUp", "enter Saw");
        Assert.Equal(2, Count("ad: interstitial shown"));
        Assert.Equal(0, GameClass.AdTimes);
    }

    [Fact]
    public void PauseResumeAndBackToTheMenu()
    {
        Level(1);
        // A Player timeScale of 0.5 shows that Resume restores the Player's value rather than 1.
        Get<Player>("Player").timeScale = 0.5f;
        Run("tap Pause OnUp");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("PausePanel").activeSelf && GameClass.BlockRope);
        Run("tap Resume OnUp");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(Find("PausePanel").activeSelf || GameClass.BlockRope);
        // ToMenu puts timeScale back to 1, clears SoundtrackCreated and removes the soundtrack
        // object as MainMenu loads.
        Run("tap Pause OnUp", "tap ToMenu OnUp");
        Assert.Equal(1, Time.timeScale);
        Assert.False(GameClass.SoundtrackCreated);
        Assert.DoesNotContain(Host.objects, o => o.name == "SoundtrackController(Clone)");
        Assert.Contains("scene MainMenu loaded", Printed);
    }
}
