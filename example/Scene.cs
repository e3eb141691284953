// The host's part of the start: builds in code the scene that the scripts look up (shared/scene.md),
// with plain placeholders for art and sound. The tests build the same scene through Launch.
using System;
using System.Linq;
using System.Reflection;
using CompleteProject;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Fifty names: eight written out, then Enumerable.Range(6, 42) adds Enemy_06 through Enemy_47
    /// with two-digit padding. Build makes one enemy prefab per name in this order, so index 0 is
    /// Enemy and indices 0 to 3 are the four GameManager gets as ShapsEnemyPrefab.
    /// </summary>
    public static readonly string[] EnemyNames = new[] { "Enemy", "Enemy_Sharp", "Enemy_Square", "Enemy_Trigger", "Enemy_Sharp_2", "Enemy_Sharp_3", "Enemy_Sharp_4", "Enemy_Sharp_5" }
        .Concat(Enumerable.Range(6, 42).Select(i => "Enemy_" + i.ToString("00"))).ToArray();

    /// <summary>A fresh start of the app on the data folder: the scene is built, then Awake runs.</summary>
    public static void Launch(string dataPath, int seed)
    {
        // The host receives the data folder, the seed and the assembly that holds GameManager.
        // Build must run before Host.Loaded so that every field it assigns is already set when
        // Awake runs.
        Host.Launch(dataPath, seed, typeof(GameManager).Assembly);
        Build();
        Host.Loaded();
    }

    /// <summary>Theme t's four sector colours: four hues a quarter turn apart, turned per theme.</summary>
    public static Color ThemeColor(int theme, int slot)
    {
        // Hue steps 90 degrees per slot and 37 per theme. Saturation cycles through five values
        // from 0.55 to 1.0 with theme % 5, and value through 1.0, 0.9 and 0.8 with theme % 3.
        // Theme 1, slot 2: hue (37 + 180) % 360 = 217, saturation 0.55 + 0.45 * 1 / 4 = 0.6625,
        // value 0.9.
        return Hsv((theme * 37 + slot * 90) % 360, 0.55f + 0.45f * (theme % 5) / 4f, 1f - 0.1f * (theme % 3));
    }

    static Color Hsv(float hue, float saturation, float value)
    {
        // This is the usual HSV-to-RGB channel function. k places the channel on the six-sector
        // hue wheel, and the clamped min(k, 4 - k) sets how far the channel drops from value
        // toward value * (1 - saturation).
        Func<float, float> f = n =>
        {
            float k = (n + hue / 60f) % 6;
            return value - value * saturation * Math.Max(0, Math.Min(Math.Min(k, 4 - k), 1));
        };
        // Red, green and blue use offsets 5, 3 and 1, each rounded to three places. Hue 0,
        // saturation 0.55, value 1: red gets k = 5, and min(5, -1) clamps to 0, so red is 1. Green
        // gets k = 3 and blue k = 1; both clamp to 1 and give 0.45. The colour is (1, 0.45, 0.45).
        return new Color((float)Math.Round(f(5), 3), (float)Math.Round(f(3), 3), (float)Math.Round(f(1), 3));
    }

    /// <summary>
    /// Every scene object comes from here. A null parent leaves the object at the root. The
    /// position is local to the parent, with z always 0. Passing active as false makes an object
    /// that starts hidden until a script turns it on.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent?.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// With rightToLeft left true, the label also gets a FixArabic, whose ShowText reshapes its
    /// text field into this Text. Callers pass false to get a plain Text.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "", bool rightToLeft = true)
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        if (rightToLeft) label.gameObject.AddComponent<FixArabic>();
        return label;
    }

    static Image Picture(string name, GameObject parent, bool active = true)
    {
        return Make(name, parent, active).AddComponent<Image>();
    }

    static AudioClip Clip(string name) { return new AudioClip(name); }
    static Sprite Art(string name) { return new Sprite(name); }

    /// <summary>
    /// Each object built through this gets a CircleCollider2D of the given radius, added before the
    /// component T. Program's screen command prints the position of any active object carrying a
    /// Collider2D, so these are listed there.
    /// </summary>
    static T Add<T>(GameObject go, float radius) where T : Component, new()
    {
        go.AddComponent<CircleCollider2D>().radius = radius;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The particle system sits on a child named PS, not on the root.
    /// </summary>
    static GameObject Explosion(string name)
    {
        var root = Make(name);
        Make("PS", root).AddComponent<ParticleSystem>();
        return root;
    }

    static void Build()
    {
        var camera = Make("Main Camera");
        // The MainCamera tag is what Camera.main finds. The camera's own AudioSource starts with
        // the Music 1 clip.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>().clip = Clip("Music 1");
        // This single AudioSource object is shared. Most scripts below get it as sounds or sound
        // and play their one-shot clips through it.
        var sound = Make("Sound");
        sound.AddComponent<AudioSource>();
        Make("SaveGame").AddComponent<SaveGameManager>();
        Make("Achievements").AddComponent<Achievements>();
        Make("Share").AddComponent<ShareManager>();
        Make("Ads").AddComponent<AdsManager>();
        var background = Make("Background");
        background.AddComponent<SpriteRenderer>();
        var fps = Label("FPS", null, "", false);
        var door = Make("Door", null, false);

        // Prefabs: assets, not in the running scene.
        var explosion = Explosion("Explosion");
        // Only the plain explosion and the laser explosion get a DestroyPartical with a timer of
        // 1; the game-over explosion has none.
        explosion.AddComponent<DestroyPartical>().timer = 1;
        var laserExplosion = Explosion("LaserExplosion");
        // The laser explosion also carries a ParticleSystem and a Renderer on its root, besides
        // the ParticleSystem on its PS child.
        laserExplosion.AddComponent<ParticleSystem>();
        laserExplosion.AddComponent<Renderer>();
        laserExplosion.AddComponent<DestroyPartical>().timer = 1;
        var gameOverExplosion = Explosion("GameOverExplosion");
        var enemies = EnemyNames.Select(name =>
        {
            // Each enemy gets a 0.3 collider with EnemyMovement, a sprite named after it, a hidden
            // child with a SpriteRenderer and FrozenEnemy (its name Frozeen is kept as written),
            // and a ParticleSystem child.
            var enemy = Make(name);
            Add<EnemyMovement>(enemy, 0.3f);
            enemy.AddComponent<SpriteRenderer>().sprite = Art(name);
            var frozen = Make("Frozeen", enemy, false);
            frozen.AddComponent<SpriteRenderer>();
            frozen.AddComponent<FrozenEnemy>();
            Make("ParticleSystem", enemy).AddComponent<ParticleSystem>();
            // The array holds what MakeAsset returns, so later fields receive those returned
            // objects.
            return enemy.MakeAsset();
        }).ToArray();
        var gift = Make("Gift");
        Add<EnemyMovement>(gift, 0.3f);
        Make("Sprite", gift).AddComponent<SpriteRenderer>().sprite = Art("Gift");
        var giftSparkles = Make("Sparkles", gift);
        giftSparkles.AddComponent<ParticleSystem>();
        giftSparkles.AddComponent<GiftManager>();
        var giftFinish = Make("GiftFinish");
        // GiftFinish moves with GiftMovemnet at speed 4 and becomes GiftController's giftPrefab.
        // Its sprite child also carries SetColor.
        Add<GiftMovemnet>(giftFinish, 0.3f).speed = 4;
        var giftFinishSprite = Make("Sprite", giftFinish);
        giftFinishSprite.AddComponent<SpriteRenderer>().sprite = Art("Gift");
        giftFinishSprite.AddComponent<SetColor>();
        var boxParticles = Make("Particles", giftFinish);
        boxParticles.AddComponent<ParticleSystem>();
        boxParticles.AddComponent<BoxParticalAnim>();
        var circle = Make("LeaserCircle");
        // The laser circle gets the widest collider built here, radius 3, and uses the plain
        // explosion prefab.
        var circleManager = Add<LeaserCircleManager>(circle, 3f);
        circleManager.particalExp = explosion;
        circleManager.explosionSound = Clip("Explosion");
        // These six become assets only now, after their children and fields are set. The return
        // values are not kept, so later fields receive these same variables.
        foreach (var asset in new[] { explosion, laserExplosion, gameOverExplosion, gift, giftFinish, circle }) asset.MakeAsset();

        var localizationObject = Make("Localization");
        // The localization component receives its labels bit by bit through the rest of Build, as
        // each screen's objects are made.
        var local = localizationObject.AddComponent<localization>();
        var picker = Make("LanguagePicker", null, false);
        local.changeLangugeObj = picker;
        local.languge = new[] { "English", "Русский", "Español", "Français", "Deutsch", "中文", "العربية", "עברית" };
        local.languge_Text = Label("LanguageName", picker, "English", false);

        // The menus and settings all start hidden. localization.settings gets SettingsParent,
        // while GameManager receives both SettingsParent and Settings.
        var mainMenu = Make("MainMenu", null, false);
        var settingsParent = Make("SettingsParent", null, false);
        var settings = Make("Settings", null, false);
        local.mainMenu = mainMenu;
        local.settings = settingsParent;
        var menuTotalScore = Label("MenuTotalScore", mainMenu);
        // totalScore is an array of two labels: the menu score and its title.
        local.totalScore = new[] { menuTotalScore, Label("TotalScoreTitle", mainMenu) };
        local.gameMode = Label("GameMode", mainMenu);
        local.howToPlay = Label("HowToPlay", settings);
        local.howToPlayChild = Label("HowToPlayChild", settings);

        var modesMenu = Make("ModesMenu", null, false);
        local.levelMode = Label("LevelsMode", modesMenu);
        local.scoredMode = Label("ScoredMode", modesMenu);
        local.coloredMode = Label("ColoredMode", modesMenu);
        local.shapsMode = Label("ShapesMode", modesMenu);
        // Each of the four modes-menu lines gets ChangeLinesColor. Once StartCahnge is called,
        // that script finds _GM by name and cycles GameManager.colors on the line's Image.
        var lines = Enumerable.Range(1, 4).Select(i =>
        {
            var line = Picture("Line " + i, modesMenu).gameObject;
            line.AddComponent<ChangeLinesColor>();
            return line;
        }).ToArray();

        var gameArea = Make("GameArea");
        gameArea.AddComponent<Animator>();
        // Shield, the ring, the hidden green shield and the hidden laser all share the local point
        // (0, 0.2) inside GameArea.
        var shield = Make("Shield", gameArea, true, 0, 0.2f);
        var shieldManager = Add<ShieldManager>(shield, 0.5f);
        shield.AddComponent<SpriteRenderer>();
        var ring = Make("Switch", gameArea, true, 0, 0.2f);
        // The ring itself gets no collider. Its four sector children carry SwitchScript, and
        // Program's screen command lists objects by that component.
        ring.AddComponent<RotateSwitch>().speed = 1.5f;
        // _colorSwitch is private, so it is set by reflection. If the field is renamed, GetField
        // returns null and the first SetValue throws.
        var colourField = typeof(SwitchScript).GetField("_colorSwitch", BindingFlags.Instance | BindingFlags.NonPublic);
        // Sector i takes ObjectColor value i and sits 0.9 from the ring centre: Red above, Yellow
        // right, Violet below, Blue left. LevelsManager.shieldObject gets the same four objects.
        var sectors = new[] { ("Red", 0f, 0.9f), ("Yellow", 0.9f, 0f), ("Violet", 0f, -0.9f), ("Blue", -0.9f, 0f) }.Select((s, i) =>
        {
            var sector = Make(s.Item1, ring, true, s.Item2, s.Item3);
            sector.AddComponent<SpriteRenderer>();
            colourField.SetValue(sector.AddComponent<SwitchScript>(), (SwitchScript.ObjectColor)i);
            return sector;
        }).ToArray();
        var greenShield = Make("GreenShield", gameArea, false, 0, 0.2f);
        // The green shield's 1.3 collider and the laser's 1.5 collider both enclose the 0.5 shield
        // at the same centre.
        var green = Add<GreenShieldManager>(greenShield, 1.3f);
        greenShield.AddComponent<Animator>();
        greenShield.AddComponent<SpriteRenderer>().color = new Color(0, 1, 0);
        green.particalExp = explosion;
        green.sounds = sound;
        green.explosionSound = Clip("Explosion");
        var laser = Make("Leaser", gameArea, false, 0, 0.2f);
        var laserController = Add<LeaserController>(laser, 1.5f);
        laser.AddComponent<SpriteRenderer>().color = new Color(1, 0.2f, 0.2f);
        laserController.particalExp = laserExplosion;
        laserController.sounds = sound;
        laserController.explosionSound = Clip("Laser Hit");
        var colorsButtons = Make("ColorsButtons", gameArea, false);
        var shapes = Enumerable.Range(1, 4).Select(i =>
        {
            // The shape icons sit in a row at y = -2 with x = i * 0.6 - 1.5, giving -0.9, -0.3,
            // 0.3 and 0.9. GameManager.shapsObj and LevelsManager.shapsIcon share the same array.
            var icon = Make("Shape " + i, gameArea, false, i * 0.6f - 1.5f, -2);
            icon.AddComponent<SpriteRenderer>();
            return icon;
        }).ToArray();
        // The four ShapeCollider objects are bare, active children of GameArea; no collider
        // component is added to them here.
        var colliders = Enumerable.Range(1, 4).Select(i => Make("ShapeCollider " + i, gameArea)).ToArray();

        // The rotary switch starts hidden at (0, -4) with a radius 1 collider, and RotateShield
        // holds it along with GameArea.
        var rotary = Make("RotarySwitch", null, false, 0, -4);
        Add<SpinLogic>(rotary, 1f);
        var rotateShield = Make("ShapeControls").AddComponent<RotateShield>();
        rotateShield.gameArea = gameArea;
        rotateShield.RotateSwitch = rotary;
        var drawLine = Make("DrawLine", null, false);
        // DrawLine starts hidden. Its DestroyByTouch gets the explosion prefab plus the explosion,
        // game-over and denied clips.
        var touch = Add<DestroyByTouch>(drawLine, 0.4f);
        touch.particalExp = explosion;
        touch.explosionSound = Clip("Explosion");
        touch.gameOverSound = Clip("Game Over");
        touch.deniedSound = Clip("Denied");

        var levelParent = Make("LevelParent", null, false);
        var levelText = Label("LevelText", levelParent, "", false);
        var levelUpText = Label("LevelUpText", levelParent, "", false);
        var destroyedParent = Make("DestroyedParent", null, false);
        var counters = Enumerable.Range(1, 4).Select(i => Label("Count " + i, destroyedParent, "", false)).ToArray();
        var destroyNeeded = Label("DestroyNeeded", destroyedParent, "", false);
        var scoreText = Label("ScoreText", null, "", false);
        var getReady = Label("GetReady", null, "", false);
        getReady.gameObject.AddComponent<Animator>();
        // Label always makes its object active, so GetReady is hidden only after its Animator is
        // added.
        getReady.gameObject.SetActive(false);
        var buttons = Make("Buttons", null, false);
        var tools = Make("Tools", null, false);
        var slowEffect = Picture("SlowEffect", null, false).gameObject;
        slowEffect.AddComponent<Animator>();
        var tutorialText = Label("TutorialText", null, "Tap the coloured area", false).gameObject;
        tutorialText.SetActive(false);
        var tutorialObject = Make("TutorialHand", null, false);

        var guideImages = Make("GuideImages", null, false);
        var guide = Picture("Guide", guideImages).gameObject.AddComponent<TutorialManager>();
        guide.parent = guideImages;
        guide._image = Enumerable.Range(1, 4).Select(i => Art("Guide " + i)).ToArray();
        guide._text = Label("GuideText", guideImages, "", false);
        // Four empty string slots, one per guide image.
        guide._string = new string[4];
        guide.sounds = sound;
        guide.buttonPressed = Clip("Button");
        var coloredPanel = Make("ColoredTutorialPanel", null, false);
        var colored = Picture("ColoredGuide", coloredPanel).gameObject.AddComponent<ColoredTutorial>();
        colored.parent = coloredPanel;
        colored._image = new[] { Art("Colored 1"), Art("Colored 2") };
        colored._text = Label("ColoredGuideText", coloredPanel, "", false);
        // ColoredTutorial.StartOver writes _string[0] and _string[1] from localization, so this
        // array must hold at least two entries or that write throws.
        colored._string = new string[2];
        colored.sounds = sound;
        colored.buttonPressed = Clip("Button");
        var shapesPanel = Make("ShapesTutorialPanel", null, false);
        var shapeGuide = Picture("ShapesGuide", shapesPanel).gameObject.AddComponent<ShapeTutorial>();
        shapeGuide.parent = shapesPanel;
        shapeGuide._image = new[] { Art("Shapes 1"), Art("Shapes 2") };
        shapeGuide._text = Label("ShapesGuideText", shapesPanel, "", false);
        shapeGuide._string = new string[2];
        shapeGuide.sounds = sound;
        shapeGuide.buttonPressed = Clip("Button");

        var gameOver = Make("GameOver", null, false);
        gameOver.AddComponent<Animator>();
        Label("GameOverScore", gameOver, "", false).gameObject.AddComponent<TotalScore>();
        // The game-over and win screens each get a +20 stars label and a hidden VideoAd object.
        // UnityAdsRewardedButton and LoadAllObjects below take both stars labels.
        var starsGameOver = Label("ShowStars_GameOver", gameOver, "+20", false).gameObject;
        var videoGameOver = Make("VideoStars_GameOver", gameOver, false);
        videoGameOver.AddComponent<VideoAd>();
        var winPopup = Make("WinPopup", null, false);
        winPopup.AddComponent<Animator>();
        var winText = Label("WinText", winPopup, "", false);
        Label("WinScore", winPopup, "", false).gameObject.AddComponent<TotalScore>();
        var totalScoreWin = Label("TotalScoreWin", winPopup, "", false);
        var nextLevelText = Label("NextLevelText", winPopup, "", false).gameObject;
        nextLevelText.AddComponent<Animator>();
        var starsWin = Label("ShowStars_Win", winPopup, "+20", false).gameObject;
        var videoWin = Make("VideoStars_Win", winPopup, false);
        videoWin.AddComponent<VideoAd>();
        // localization's right-to-left copies: trans[4..7] are the mode labels, the others stand on
        // the screen of their string (next level and the win word, the level, the tutorials' first lines).
        local.trans = new[] { Label("Trans 0", winPopup), Label("Trans 1", getReady.gameObject), Label("Trans 2", winPopup),
            Label("Trans 3", guideImages), local.levelMode, local.scoredMode, local.coloredMode, local.shapsMode,
            Label("Trans 8", coloredPanel), Label("Trans 9", shapesPanel) }.Select(t => t.gameObject).ToArray();
        var winScale = Make("WinScale");
        winScale.AddComponent<Animator>();
        var giftText = Label("GiftText", null, "", false).gameObject;
        // The gift text gets inActiveText and is hidden, and only then does it get FixArabic.
        // localization reaches it through giftRecived, and ShieldManager through giftText.
        giftText.AddComponent<inActiveText>();
        giftText.SetActive(false);
        local.giftRecived = giftText.GetComponent<Text>();
        giftText.AddComponent<FixArabic>();

        var unityAds = Make("UnityAds").AddComponent<UnityAdsRewardedButton>();
        unityAds.ShowStars_Win = starsWin;
        unityAds.ShowStars_GameOver = starsGameOver;
        unityAds.sounds = sound;
        unityAds.rewards = Clip("Reward");
        unityAds.zoneId = "rewardedVideo";
        Make("LoadAll").AddComponent<LoadAllObjects>().objects = new[] { starsWin, starsGameOver };

        var shop = Make("Shop", null, false);
        var shopManager = shop.AddComponent<ShopManager>();
        shop.AddComponent<Animator>();
        shopManager.totalStars_Text = Label("TotalStars", shop, "", false);
        // totalStars_Text and totalStarsText are the Text and the GameObject of the same label.
        shopManager.totalStarsText = shopManager.totalStars_Text.gameObject;
        shopManager.totalStarsText.AddComponent<Animator>();
        shopManager.totalStarsText.AddComponent<Outline>();
        shopManager.sounds = sound;
        shopManager.pressedSound = Clip("Button");
        shopManager.deniedSound = Clip("Denied");
        shopManager.greenColor = new Color(0, 0.6f, 0);
        local.ice = Label("IceName", shop);
        local.leaser = Label("LaserName", shop);
        local.shield = Label("ShieldName", shop);
        local.bigLeaser = Label("BigLaserName", shop);
        local.simplePack = Label("SimplePack", shop);
        local.miniPack = Label("MiniPack", shop);
        local.meduimPack = Label("MediumPack", shop);
        local.extraPack = Label("ExtraPack", shop);
        var toolOffers = Enumerable.Range(0, 15).Select(i =>
        {
            var offer = Make("ToolOffer " + (i + 1), shop, false);
            // The fifteen hidden offers cycle videoId from 1 to 4. Offer 1 gets 1, offer 4 gets 4,
            // offer 5 starts again at 1, and offer 15 gets 14 % 4 + 1 = 3.
            offer.AddComponent<VideoAd>().videoId = i % 4 + 1;
            return offer;
        }).ToArray();
        var purchaser = Make("Purchaser");
        purchaser.AddComponent<Purchaser>().shopObj = shop;
        // This one Purchaser object serves as both GameManager.inappObject and purchaserObject.
        purchaser.AddComponent<InAppManager>();
        var removeAds = Make("RemoveAdsPopup", null, false);
        var exitPopup = Make("ExitPopup", null, false);
        local.exiteText = Label("ExitText", exitPopup);
        local.yes = Label("Yes", exitPopup);
        local.no = Label("No", exitPopup);
        var pause = Make("Pause", null, false);
        local.pause = Label("PauseText", pause);
        var pauseScore = Label("PauseScore", pause, "", false);
        var pauseHighScore = Label("PauseHighScore", pause);
        var playGames = Make("PlayGames");
        playGames.AddComponent<AchievementManager>().Achievement = "YOUR_LEADERBOARD_ID";
        var gameCenter = Make("GameCenter");

        // The gift popup runs its Start before GameManager's, which hides it.
        var giftPopup = Make("GiftPopup");
        var giftController = Add<GiftController>(giftPopup, 0.5f);
        giftPopup.AddComponent<Animator>();
        giftController.giftPrefab = giftFinish;
        giftController.explosion = explosion;
        giftController.sounds = sound;
        // TouchScreen is a hidden child of the popup and holds localization's touch label.
        giftController.touchObj = Make("TouchScreen", giftPopup, false);
        local.touch = Label("TouchText", giftController.touchObj);
        // The prize ("1" or "30"), and under it the sentence whose gap it fills; shown and hidden together.
        giftController.cong_Text = Label("GiftPrize", giftPopup, "", false).gameObject;
        local.cong = Label("Congratulations", giftController.cong_Text);
        // GiftPrize is hidden only after its Congratulations child is attached.
        giftController.cong_Text.SetActive(false);
        giftController.circleSides = Enumerable.Range(1, 4).Select(i =>
        {
            var side = Make("GiftSide " + i, giftPopup);
            side.AddComponent<SpriteRenderer>();
            return side;
        }).ToArray();
        giftController._SR = Make("Prize", giftPopup).AddComponent<SpriteRenderer>();
        giftController.explosionSound = Clip("Explosion");
        giftController.congSound = Clip("Congratulations");
        // Nine prize sprites: Ice, Laser, Shield and Shot twice each, then Stars. Art is passed as
        // a method group.
        giftController.prize = new[] { "Ice", "Laser", "Shield", "Shot", "Ice", "Laser", "Shield", "Shot", "Stars" }.Select(Art).ToArray();

        var gm = Make("_GM");
        // ChangeLinesColor and ColoredTutorial find this object by its name _GM through
        // GameObject.Find, and it also carries the GameController tag. GameManager, LevelsManager
        // and ToolsManager share it.
        gm.tag = "GameController";
        var game = gm.AddComponent<GameManager>();
        var levels = gm.AddComponent<LevelsManager>();
        var toolsManager = gm.AddComponent<ToolsManager>();
        // GiftController gets the _GM object itself, not its GameManager component.
        giftController.gameManager = gm;

        game.maxSpeed = 4;
        game.rotateSpeed = 5;
        game.spawnTime = 2;
        game.enemySpeed = 1.5f;
        // enemyPrefab is the first of the fifty enemies, spawnEnemyPrefab is all of them, and
        // ShapsEnemyPrefab is the first four: Enemy, Enemy_Sharp, Enemy_Square and Enemy_Trigger.
        game.enemyPrefab = enemies[0];
        game.giftPrefab = gift;
        game.spawnEnemyPrefab = enemies;
        game.ShapsEnemyPrefab = enemies.Take(4).ToArray();
        // The starting colours are theme 0's, the same values LevelsManager gets as ShildColor_0:
        // hues 0, 90, 180 and 270 at saturation 0.55 and value 1.
        game.colors = Enumerable.Range(0, 4).Select(i => ThemeColor(0, i)).ToArray();
        // The ring serves as both colorsParent and switchObj.
        game.colorsParent = ring;
        game.switchObj = ring;
        game.colorsButtons = colorsButtons;
        game.mainMenu = mainMenu;
        game.settingsParent = settingsParent;
        game.settingsObject = settings;
        game.modesMenu = modesMenu;
        game.coloresLine = lines;
        game.gameArea = gameArea;
        game.gameOver = gameOver;
        game.buttons = buttons;
        game.gameOverPartical = gameOverExplosion;
        game.sounds = sound;
        game.leaserPrefab = laser;
        game.door = door;
        game.getReadyText = getReady.gameObject;
        game.winPopup = winPopup;
        game.levelParent = levelParent;
        game.destroyedParent = destroyedParent;
        game.winScalle = winScale;
        game.slowEffect = slowEffect;
        game.shieldObj = greenShield;
        game.leaserCircle = circle;
        game.tools = tools;
        game.tutorialObject = tutorialObject;
        game.tutorialText = tutorialText;
        game.giftPopup = giftPopup;
        game.shopObject = shop;
        game.nextLevelText = nextLevelText;
        game.exitPopup = exitPopup;
        game.guidImages = guideImages;
        game.videoAdsObj_Stars = new[] { videoWin, videoGameOver };
        game.videoAdsObj_Tools = toolOffers;
        // PlayGames is both the leaderboard and the achievements object. roundColor below is the
        // small Shield, not the ring.
        game.leaderBoard = playGames;
        game.achivmentsObj = playGames;
        game.inappObject = purchaser;
        game.purchaserObject = purchaser;
        game.removeadsPopup = removeAds;
        game.pauseObj = pause;
        game.roundColor = shield;
        game.chnageLanguge = picker;
        game.gameCenter = gameCenter;
        game.drawLineObj = drawLine;
        game.shapsObj = shapes;
        game.rotateSwitch = rotary;
        game.colliders = colliders;
        game.coloredTutorial = coloredPanel;
        game.shapsTutorial = shapesPanel;
        game.menuTotalScore = menuTotalScore.gameObject;
        game.MenuTotalScore = menuTotalScore;
        game.pasueText = local.pause.gameObject;
        game.scoreText = scoreText;
        game.level_Text = levelText;
        game.destroyNeeded_Text = destroyNeeded;
        game.destroyNeededTexts = counters;
        game.WinTexts = winText;
        game.totalScoreWin = totalScoreWin;
        game.pausescore = pauseScore;
        game.pauseHighScore = pauseHighScore;
        game.frameRateText = fps;
        // winWords starts as ten null entries.
        game.winWords = new string[10];
        game.buttonsPressed = Clip("Button");
        game.WinSounds = new[] { Clip("Win 1"), Clip("Win 2"), Clip("Win 3") };
        game.slowMotion = Clip("Slow Motion");
        game.gameStart = Clip("Game Start");
        game.showGASound = Clip("Show Game Area");
        game.backGroundSound = new[] { Clip("Music 1"), Clip("Music 2"), Clip("Music 3") };
        game.getReady = Clip("Get Ready");
        game.guidSound = Clip("Guide");

        levels.backgrounds = new[] { background };
        levels.shieldObject = sectors;
        levels.enemies = enemies;
        levels.switchObj = ring;
        levels.door = door;
        levels.sound = sound;
        levels.shield = shield;
        levels.shapsIcon = shapes;
        levels.levelUpSound = Clip("Level Up");
        levels.levelUp_Text = levelUpText;
        // Fills BGColor_0 to BGColor_49 and ShildColor_0 to ShildColor_49 by field name. If a
        // public field of that name is missing, GetField returns null and SetValue throws.
        for (int theme = 0; theme < 50; theme++)
        {
            int t = theme;
            Color dark = ThemeColor(t, 0);
            // The background is the theme's slot 0 colour at a fifth of its strength. Theme 0's
            // (1, 0.45, 0.45) becomes (0.2, 0.09, 0.09).
            typeof(LevelsManager).GetField("BGColor_" + t).SetValue(levels, new Color(dark.r * 0.2f, dark.g * 0.2f, dark.b * 0.2f));
            typeof(LevelsManager).GetField("ShildColor_" + t).SetValue(levels, Enumerable.Range(0, 4).Select(i => ThemeColor(t, i)).ToArray());
        }

        // Each tool gets an icon and a count label on the hidden Tools object.
        toolsManager.freezeIcon = Picture("FreezeIcon", tools).gameObject;
        toolsManager.leasrIcon = Picture("LaserIcon", tools).gameObject;
        toolsManager.shieldIcon = Picture("ShieldIcon", tools).gameObject;
        toolsManager.leasrShotIcon = Picture("ShotIcon", tools).gameObject;
        toolsManager.sound = sound;
        toolsManager.ice_Text = Label("IceCount", tools, "", false);
        toolsManager.leaser_Text = Label("LaserCount", tools, "", false);
        toolsManager.Shield_Text = Label("ShieldCount", tools, "", false);
        toolsManager.shot_Text = Label("ShotCount", tools, "", false);
        toolsManager.leaserShotSound = Clip("Laser Shot");
        toolsManager.effectActivetedSound = Clip("Tool On");
        toolsManager.notEnughSound = Clip("Not Enough");

        // The shield at the ring's centre gets the gift text plus the explosion, gift and
        // game-over clips, all played through the shared Sound object.
        shieldManager.particalExp = explosion;
        shieldManager.sounds = sound;
        shieldManager.giftText = giftText;
        shieldManager.explosionSound = Clip("Explosion");
        shieldManager.giftSound = Clip("Gift");
        shieldManager.gameOverSound = Clip("Game Over");
    }
}
