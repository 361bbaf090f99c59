// The engine's part for the scenes: scene files are not written, so each scene's objects are built
// here in code, with the names, child indexes and prefabs that the scripts look up. Sprites, clips
// and materials are blank placeholders that only carry a name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Any "level" followed by an integer, such as "level12", builds the same Level layout; "level"
    /// alone or "levelx" fails TryParse, and shorter names fail StartsWith before Substring runs.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "MainMenu") Menu();
        else if (scene.StartsWith("level") && int.TryParse(scene.Substring(5), out _)) Level();
        else Console.WriteLine("no scene " + scene);
    }

    static void Menu()
    {
        GameObject canvas = Ui("Canvas", null);
        MainMenu menu = canvas.AddComponent<MainMenu>();
        menu.Play = Ui("Play", canvas, typeof(Image));
        menu.Quit = Ui("Quit", canvas, typeof(Image));
        menu.Levels = Ui("levels", canvas, typeof(Animator), typeof(LevelPanel));
        // levels and Loading start inactive, so nothing under them is found by GameObject.Find or
        // gets Start or Update until they are shown, as activeInHierarchy follows the parents.
        menu.Levels.SetActive(false);
        Ui("Loading", canvas).SetActive(false);
        (menu.Play0, menu.Play1, menu.Quit0, menu.Quit1) = (Art<Sprite>("play"), Art<Sprite>("play pressed"), Art<Sprite>("quit"), Art<Sprite>("quit pressed"));
        Ui("PlayPanel", canvas, typeof(PlayPanelSize));
        Ui("InfoPanel", canvas, typeof(InfoPanelSize));
        MusicButton music = Ui("Music", canvas, typeof(Image), typeof(MusicButton)).GetComponent<MusicButton>();
        (music.SoundOn, music.SoundOff) = (Art<Sprite>("sound on"), Art<Sprite>("sound off"));
        music.GetComponent<Image>().sprite = music.SoundOn;
        music.MenuMusic = new GameObject("MenuMusic", typeof(AudioSource)).GetComponent<AudioSource>();
        new GameObject("Saves", typeof(LoadSavesOnStart));
        // An editor tool: disabled, it runs only when told to Start.
        new GameObject("SaveCleaner", typeof(EditorSaveCleaner)).GetComponent<EditorSaveCleaner>().enabled = false;

        LevelPanel panel = menu.Levels.GetComponent<LevelPanel>();
        Text label = Ui("LevelPackText", menu.Levels, typeof(Text)).GetComponent<Text>();
        label.text = "LEVELPACK 1";
        GameObject regular = Ui("regular", menu.Levels);
        // Three packs under regular; pack p, counted from 0, holds windows p*6+1 to p*6+6, so
        // pack1 has 1 to 6, pack2 7 to 12 and pack3 13 to 18.
        panel.packs = new GameObject[3];
        for (int p = 0; p < panel.packs.Length; p++)
        {
            GameObject pack = panel.packs[p] = Ui("pack" + (p + 1), regular, typeof(CanvasGroup));
            for (int n = p * 6 + 1; n <= p * 6 + 6; n++) Window(pack, n, false);
            // Only packs 2 and 3 get a LevelPackScript with their number, an inactive lock child
            // made after the six windows, so at child index 6, and start inactive; pack1 stays
            // active.
            if (p == 0) continue;
            pack.AddComponent<LevelPackScript>().Number = p + 1;
            Ui("lock" + (p + 1), pack).SetActive(false);
            pack.SetActive(false);
        }
        GameObject bonus = Ui("bonus", menu.Levels, typeof(CanvasGroup));
        // Bonus levels 19 to 24 follow the third pack's 18, in their own panel beside regular.
        for (int n = 19; n <= 24; n++) Window(bonus, n, true);
        bonus.SetActive(false);
        MMLevelNext next = Ui("PackNext", menu.Levels, typeof(MMLevelNext)).GetComponent<MMLevelNext>();
        (next.level, next.LevelPackText) = (panel, label);
        MMLevelPreview preview = Ui("PackPreview", menu.Levels, typeof(MMLevelPreview)).GetComponent<MMLevelPreview>();
        (preview.level, preview.LevelPackText) = (panel, label);
        // The bonus button carries its own Text child and references to both panels, the shared
        // label and the two pack buttons.
        BonusButtonScript bonusButton = Ui("BonusButton", menu.Levels, typeof(BonusButtonScript)).GetComponent<BonusButtonScript>();
        Ui("BonusLabel", bonusButton.gameObject, typeof(Text)).GetComponent<Text>().text = "Bonus levels";
        (bonusButton.regular, bonusButton.bonus, bonusButton.levelpackText) = (regular, bonus, label);
        (bonusButton.nextButton, bonusButton.previewButton) = (next.gameObject, preview.gameObject);
        Ui("Back", menu.Levels, typeof(LevelsBackButton));

        new GameObject("AdMob", typeof(AdmobVNTIS), typeof(AdmobVNTIS_Interstitial));
        // Each test object is named after its type, such as "clickToShowBanner", and gets a
        // BoxCollider, since a click command sends OnMouseDown only to objects with an enabled
        // collider.
        foreach (Type t in new[] { typeof(clickToShowBanner), typeof(clickToHideBanner), typeof(clickToShowMargin),
            typeof(clickToShowMarginAndThenAlign), typeof(clickToShowRules), typeof(clicktoloadinterstitial) })
            new GameObject(t.Name, t, typeof(BoxCollider));
    }

    // Bonus windows start locked: dimmed, taking no clicks, child 1 the lock mark.
    static void Window(GameObject pack, int number, bool isBonus)
    {
        // Every window is a UI object with Image, CanvasGroup and LewelWindowScript, given its
        // number, its bonus flag and the two sprites; regular windows stop here with no children.
        GameObject window = Ui("window" + number, pack, typeof(Image), typeof(CanvasGroup), typeof(LewelWindowScript));
        LewelWindowScript script = window.GetComponent<LewelWindowScript>();
        (script.LevelNumber, script.IsBonus) = (number, isBonus);
        (script.CompleteSprite, script.NotCompleteSprite) = (Art<Sprite>("complete"), Art<Sprite>("not complete"));
        if (!isBonus) return;
        // The label comes first, so the lock is child 1; window19's label reads "19".
        Ui("label" + number, window, typeof(Text)).GetComponent<Text>().text = number.ToString();
        Ui("lock" + number, window);
        window.GetComponent<CanvasGroup>().alpha = 0.5f;
        // With blocksRaycasts false, "tap window19 ..." answers that it takes no clicks.
        window.GetComponent<CanvasGroup>().blocksRaycasts = false;
    }

    static void Level()
    {
        // rope2.0, SoundtrackController and Crushed are built whole and wired into RopeControll
        // and Player, then Host.Prefab takes them out of the scene: no Start, Update or Find, but
        // Instantiate can clone them.
        GameObject rope = new GameObject("rope2.0", typeof(RopeScript));
        rope.GetComponent<RopeScript>().Mat = Art<Material>("cut rope");
        // Four segments tagged rope, each 0.25 high, centred at y 0.375, 0.125, -0.125 and -0.375,
        // so they stack edge to edge from 0.5 down to -0.5.
        for (int i = 1; i <= 4; i++)
        {
            GameObject segment = Obj("segment" + i, rope, typeof(Rigidbody), typeof(MeshRenderer), typeof(BoxCollider));
            segment.tag = "rope";
            segment.transform.position = new Vector3(0, 0.625f - 0.25f * i, 0);
            segment.transform.localScale = new Vector3(0.1f, 0.25f, 0.1f);
        }
        GameObject soundtrack = new GameObject("SoundtrackController", typeof(AudioSource), typeof(SoundtrackControll));
        // Three tracks, track1 to track3, each five seconds long, so an AudioSource playing one
        // stays isPlaying for five seconds of Host.Clock.
        soundtrack.GetComponent<SoundtrackControll>().mas = Clips("track", 3, 5);
        GameObject crushed = new GameObject("Crushed", typeof(Rigidbody));
        foreach (GameObject prefab in new[] { rope, soundtrack, crushed }) Host.Prefab(prefab);

        // Player sits at the origin; the hit, enter and exit commands look it up by this name, and
        // At gives its AudioSource the clip "player".
        GameObject player = At("Player", 0, 0, typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer), typeof(AudioSource),
            typeof(RopeControll), typeof(Player), typeof(VolumeControl));
        player.tag = "Player";
        foreach (string part in new[] { "Body", "Face", "Shadow" }) Obj(part, player);
        Obj("Particles", player, typeof(ParticleSystem)).SetActive(false);
        RopeControll control = player.GetComponent<RopeControll>();
        (control.rope, control.audiosource, control.clips) = (rope, player.GetComponent<AudioSource>(), Clips("throw", 4));
        Player script = player.GetComponent<Player>();
        (script.soundController, script.Crushed, script.kill) = (soundtrack, crushed, Art<AudioClip>("kill"));
        (script.metal, script.wood) = (Clips("metal", 3), Clips("wood", 3));

        // Up covers x -50 to 150 and y 5.5 to 6.5, the box Raycast reads from position and
        // localScale, and is kinematic, so AddForce leaves it still.
        GameObject up = At("Up", 50, 6, typeof(Rigidbody), typeof(BoxCollider));
        (up.tag, up.transform.localScale, up.GetComponent<Rigidbody>().isKinematic) = ("surface", new Vector3(200, 1, 1), true);
        up.GetComponent<Collider>().sharedMaterial = Art<PhysicMaterial>("up");
        // Floor mirrors it below, at y -6.5 to -5.5, with no Rigidbody.
        GameObject floor = At("Floor", 50, -6, typeof(BoxCollider));
        floor.transform.localScale = new Vector3(200, 1, 1);
        floor.GetComponent<Collider>().sharedMaterial = Art<PhysicMaterial>("level");
        // Spawn and StaticSpawn are empty markers at the origin; _rope is a second RopeScript that
        // stays in the scene.
        At("Spawn", 0, 0);
        At("StaticSpawn", 0, 0);
        At("_rope", 0, 0, typeof(RopeScript)).GetComponent<RopeScript>().Mat = Art<Material>("cut rope");
        Obj("MainCamera", At("CameraController", 0, 0, typeof(CameraScript)), typeof(Animator));

        GameObject canvas = Ui("GameCanvas", null);
        JumpButtonScript jump = Ui("JumpButton", canvas, typeof(Image), typeof(AudioSource), typeof(JumpButtonScript)).GetComponent<JumpButtonScript>();
        (jump.GreyButton, jump.NormalButton, jump.clips, jump.JumpPower) = (Art<Sprite>("jump grey"), Art<Sprite>("jump"), Clips("jump", 4), 5);
        jump.GetComponent<Image>().sprite = jump.NormalButton;
        BackFromLevel pause = Ui("Pause", canvas, typeof(BackFromLevel)).GetComponent<BackFromLevel>();
        Ui("TouchArea", canvas);
        pause.panel = Ui("PausePanel", canvas);
        Ui("Resume", pause.panel, typeof(ResumeScript)).GetComponent<ResumeScript>().panel = pause.panel;
        Ui("ToMenu", pause.panel, typeof(MainMenuButton));
        Ui("Restart", pause.panel, typeof(AgainScript));
        Ui("LevelLabel", canvas, typeof(Text), typeof(LevelLabel));
        GameObject result = Ui("ResultPanel", canvas);
        Ui("Next", result, typeof(Image), typeof(NextLevelScript));
        Ui("Again", result, typeof(AgainScript));
        Ui("Menu", result, typeof(MainMenuButton));
        Ui("FPS", canvas, typeof(Text), typeof(FPS));
        Ui("Progress", canvas, typeof(Slider), typeof(ProgressSlide));
        GameObject hint = Ui("HintImage", canvas, typeof(CanvasGroup));
        // HintImage is hidden by alpha 0 but stays active, so Find still sees it, and
        // Level1Trigger gets it as Image.
        hint.GetComponent<CanvasGroup>().alpha = 0;
        GameObject death = Ui("DeathPanel", canvas);
        Ui("Respawn", death, typeof(ResumeFromCheckpoint));
        Ui("Retry", death, typeof(AgainScript));
        GameObject note = Ui("NoteSprite", canvas);
        GameObject unlocked = Ui("Unlocked", canvas);
        // These panels go inactive only after their children are added; until shown, nothing under
        // them is found or updated.
        foreach (GameObject panel in new[] { pause.panel, result, death, note, unlocked }) panel.SetActive(false);

        // Level objects lie on y -4, from Hint at x 3 to Door at 51; those with an AudioSource get
        // a clip named after them, such as "cutter".
        At("Door", 51, -4, typeof(DoorScript), typeof(AudioSource), typeof(BoxCollider));
        At("Hint", 3, -4, typeof(Level1Trigger), typeof(BoxCollider)).GetComponent<Level1Trigger>().Image = hint;
        At("Note", 5, -4, typeof(NoteTrigger), typeof(BoxCollider)).GetComponent<NoteTrigger>().sprite = note;
        At("Saw", 10, -4, typeof(SawScript), typeof(BoxCollider));
        At("Cutter", 15, -4, typeof(CuterScript), typeof(AudioSource), typeof(BoxCollider));
        GameObject checkpoint = At("Checkpoint", 20, -4, typeof(CheckpointScript), typeof(AudioSource), typeof(CapsuleCollider));
        checkpoint.GetComponent<CheckpointScript>().mat = Art<Material>("checkpoint on");
        // Flag is made after Checkpoint is placed, so it keeps world position (0, 0, 0) and its
        // local offset becomes (-20, 4, 0).
        Obj("Flag", checkpoint, typeof(MeshRenderer));
        // MoveScript gets begin and end points 3 apart: up to (25, -1) for MovingPlate, and
        // sideways to (43, -4) for StickyPlate.
        GameObject plate = At("MovingPlate", 25, -4, typeof(MoveScript), typeof(BoxCollider));
        (plate.GetComponent<MoveScript>().begin, plate.GetComponent<MoveScript>().end) = (new Vector3(25, -4, 0), new Vector3(25, -1, 0));
        plate.GetComponent<Collider>().sharedMaterial = Art<PhysicMaterial>("Platform");
        GameObject spring = At("Spring", 35, -4, typeof(SpringPanel), typeof(AudioSource), typeof(BoxCollider));
        // SpringTop is moved after parenting, so it sits 2 above the spring, at world (35, -2).
        Obj("SpringTop", spring).transform.position = new Vector3(35, -2, 0);
        At("Wheel", 38, -4, typeof(JumpWheelScript), typeof(AudioSource), typeof(SphereCollider));
        GameObject sticky = At("StickyPlate", 40, -4, typeof(StikyPlate), typeof(MoveScript), typeof(BoxCollider));
        (sticky.GetComponent<MoveScript>().begin, sticky.GetComponent<MoveScript>().end) = (new Vector3(40, -4, 0), new Vector3(43, -4, 0));
        At("BlockZone", 45, -4, typeof(BlockRope), typeof(BoxCollider));
        GameObject box = At("Box", 47, -4, typeof(RandomLevelBox), typeof(AudioSource), typeof(SphereCollider));
        box.GetComponent<RandomLevelBox>().mat = Art<Material>("box open");
        Obj("BoxLid", box);
        Obj("BoxBody", box, typeof(MeshRenderer));
        At("DoorCamera", 49, -4, typeof(DoorCameraScript), typeof(BoxCollider));
    }

    /// <summary>
    /// The new object starts at the world origin, and the parent setter keeps that world position,
    /// so a child is not moved onto its parent; a null parent leaves a root object.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, params Type[] types)
    {
        GameObject o = new GameObject(name, types);
        o.transform.parent = parent?.transform;
        return o;
    }

    static GameObject Ui(string name, GameObject parent, params Type[] types) => Obj(name, parent, types.Append(typeof(RectTransform)).ToArray());

    // A level object at (x, y); its AudioSource gets a clip named after it.
    static GameObject At(string name, float x, float y, params Type[] types)
    {
        GameObject o = Obj(name, null, types);
        o.transform.position = new Vector3(x, y, 0);
        AudioSource source = o.GetComponent<AudioSource>();
        if (source != null) source.clip = Art<AudioClip>(name.ToLower());
        return o;
    }

    static T Art<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    /// <summary>
    /// Clips("metal", 3) gives metal1, metal2 and metal3, each one second long unless a length is
    /// given.
    /// </summary>
    static AudioClip[] Clips(string name, int count, float length = 1) =>
        Enumerable.Range(1, count).Select(i => new AudioClip { name = name + i, length = length }).ToArray();
}
