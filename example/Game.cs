// Plays Unity's part for the scripts: builds scenes 0-2 from code, as the editor's scenes would hold
// them, and runs frames from typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the stub engine from typed lines: Start registers how scenes 0 to 2 are built and loads
/// scene 0, and Run turns each later line into held input values, frames of FrameTime seconds, a
/// menu load or a printout of the scene.
/// </summary>
public static class Game
{
    /// <summary>
    /// Every command that advances time steps by this length, so "wait 1" runs 50 frames and
    /// "press" runs exactly one.
    /// </summary>
    public const float FrameTime = 0.02f;

    /// <summary>The inventory slots of each player, in the order of inventoryItemTypes.</summary>
    static readonly ItemType[] Slots =
    {
        ItemType.Glasses, ItemType.BagOfTools, ItemType.BlueprintOfEasyAutomation, ItemType.ScrapMetal1,
        ItemType.Automaton, ItemType.cORE, ItemType.ColorPassword
    };

    /// <summary>Where each world object stands: Pa's side is left of x = -5.25, Son's is right of it.</summary>
    static readonly (ItemType type, float x, float y)[] Items =
    {
        (ItemType.Locker, -28, 4), (ItemType.Radio_Dad, -25, 4), (ItemType.Intercom, -22, 4),
        (ItemType.Manual, -19, 4), (ItemType.Console, -16, 4), (ItemType.ColorPassword, -13, 4),
        (ItemType.Chest, -28, -4), (ItemType.Magazines, -25, -4), (ItemType.Rope, -22, -4),
        (ItemType.Glasses, -2, 4), (ItemType.BagOfTools, 1, 4), (ItemType.BlueprintOfEasyAutomation, 4, 4),
        (ItemType.ScrapMetal1, 7, 4), (ItemType.ScrapMetal2, 10, 4), (ItemType.ScrapMetal3, 13, 4),
        (ItemType.VeinOfCoal, 16, 4), (ItemType.Terminal, -2, -4), (ItemType.Boulders, 1, -4),
        (ItemType.Radio_Son, 4, -4), (ItemType.Metal_Arm, 7, -4), (ItemType.Gramophone, 10, -4),
        (ItemType.Lever, 13, -4), (ItemType.OdiJr, 2.5f, -7)
    };

    public static void Main()
    {
        // Start must run before the loop, since every command expects a loaded scene; replies are
        // written as they are because each is empty or already ends in a newline.
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.Write(Run(line));
    }

    /// <summary>Registers the scenes and loads build index 0 in place of whatever was loaded.</summary>
    public static void Start()
    {
        // Scene 0 holds only a Title object with the menu script, which is what the load command
        // searches for.
        SceneManager.Register(0, () => Make("Title").AddComponent<EldavanLoadsALevel>());
        SceneManager.Register(1, () => Make("Opening").AddComponent<Opening>());
        SceneManager.Register(2, BuildLevel);
        // Clears every held value, so a new Start does not inherit inputs held before it.
        Input.ResetInputAxes();
        SceneManager.LoadScene(0);
        // LoadScene only marks scene 0 as pending, and a pending scene is built at the end of a
        // frame, so this zero-length frame builds it without moving the clock; its scripts get
        // Start only in the next frame.
        Engine.Frame(0);
    }

    /// <summary>Runs one command line and returns what it prints.</summary>
    public static string Run(string line)
    {
        // Runs of spaces give no empty words, and a blank line gives none at all, which the first
        // case answers with an empty reply.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // Matching the first word and the count together sends a known word with the wrong
            // number of arguments to the default, so "press" alone replies "cannot read: press".
            switch (words.FirstOrDefault(), words.Length)
            {
                case (null, 0):
                    break;
                // No frame runs here; the value stays held until another hold changes it, and a
                // hold at 0 lets go.
                case ("hold", 3):
                    Input.Hold(words[1], Number(words[2]));
                    break;
                case ("press", 2):
                    // The name turns from 0 to 1 at this frame's input step, so GetButtonDown is
                    // true during it; if the name was already held at a non-zero value no
                    // button-down happens, and the hold is still ended below.
                    Input.Hold(words[1], 1);
                    Engine.Frame(FrameTime);
                    Input.Hold(words[1], 0);
                    break;
                case ("wait", 2):
                    Wait(Number(words[1]));
                    break;
                case ("load", 2):
                    // Only an active, enabled menu counts, so in any scene without one this throws
                    // and the reply is that message; a non-number after "load" makes int.Parse
                    // throw, which also ends as an error reply.
                    EldavanLoadsALevel menu = UnityEngine.Object.FindObjectsOfType<EldavanLoadsALevel>().FirstOrDefault()
                        ?? throw new InvalidOperationException("no title menu in this scene");
                    menu.LoadThatLevel(int.Parse(words[1]));
                    // A scene asked for through SceneManager.LoadScene is built only at the end of
                    // a frame, so this frame lets it take effect before the reply.
                    Engine.Frame(FrameTime);
                    break;
                case ("show", 1):
                    return Show();
                default:
                    return "cannot read: " + line + "\n";
            }
        }
        catch (Exception e)
        {
            // Exceptions from parsing and from scripts run during the frames both end here as one
            // reply line, so a bad line does not stop the Main loop.
            return "error: " + e.Message + "\n";
        }
        return "";
    }

    /// <summary>
    /// The invariant culture makes a dot the decimal mark on any machine.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    public static void Wait(float seconds)
    {
        // The time is rounded to whole frames: 1 second gives 50 frames, while 0.001 seconds gives
        // 0.05, which rounds to none, and a negative time runs none.
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
            Engine.Frame(FrameTime);
    }

    static string Show()
    {
        var text = new StringBuilder();
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
            Show(root.transform, "", text);
        return text.ToString();
    }

    static void Show(Transform t, string indent, StringBuilder text)
    {
        // An inactive object is left out together with everything under it, so hidden inventory
        // slots and ending cards appear only once switched on.
        if (!t.gameObject.activeSelf)
            return;
        text.Append(indent).Append(t.gameObject.name).Append(' ').Append(t.position);
        if (t.localScale.x != 1 || t.localScale.y != 1 || t.localScale.z != 1)
            text.Append(" scale ").Append(t.localScale);
        // Fragments follow the order the components were added; Transform and the scripts have no
        // case and add nothing, and an Animator adds the names of its flags that are on.
        foreach (Component c in t.gameObject.GetComponents<Component>())
            text.Append(c switch
            {
                TextMeshProUGUI tmp => $" text \"{tmp.text}\"",
                Text label => $" text \"{label.text}\"",
                SpriteRenderer sr => $" sprite {sr.color}{(sr.flipX ? " flipped" : "")}{(sr.enabled ? "" : " off")} layer {sr.sortingLayerName} order {sr.sortingOrder}",
                Canvas canvas => $" canvas layer {canvas.sortingLayerName} order {canvas.sortingOrder}",
                Animator animator => string.Concat(animator.boolsOn.Select(flag => " " + flag)),
                Camera cam => $" camera fov {cam.fieldOfView:0.#}{(cam.enabled ? "" : " off")}",
                AudioSource audio => $" audio {audio.volume:0.##}{(audio.isPlaying ? " playing" : "")}",
                _ => ""
            });
        text.AppendLine();
        foreach (Transform child in t)
            Show(child, indent + "  ", text);
    }

    /// <summary>
    /// The parent is set first: its setter keeps the new object's world position at the origin by
    /// adjusting localPosition, which the next line then overwrites, so x, y and z end up relative
    /// to the parent.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>Sets a private [SerializeField] field, as Unity's loader does.</summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    static AnimationCurve Linear() => new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

    static AudioClip Blank() => new AudioClip { name = "blank" };

    /// <summary>
    /// Parts are built in dependency order: corners before the cameras and bar that read them, both
    /// players before the items whose pickups call into their inventories, and items before the
    /// OdiJr and Locker setup that finds them by name; Engine.Load runs this with building set, so
    /// no OnEnable is sent until it returns.
    /// </summary>
    static void BuildLevel()
    {
        Transform topLeft = Make("TopLeft", null, -30, 10).transform;
        Transform bottomRight = Make("BottomRight", null, 19.5f, -10).transform;

        GameObject musicObject = Make("Music");
        var music = musicObject.AddComponent<audio_manager>();
        for (int i = 0; i < 3; i++)
            musicObject.AddComponent<AudioSource>().clip = Blank();

        GameObject managerObject = Make("GameManager", null, -5.25f, 20);
        var manager = managerObject.AddComponent<GameManager>();
        // Dialogue is set before Cards runs, since each card's text is read from it.
        manager.Dialogue = new dialogue();
        manager.endCam = Make("EndCamera", managerObject.transform, 0, 0, -10).AddComponent<Camera>();
        manager.endCam.enabled = false;
        // Each call reads fields named prefix plus 1 to count, here pabadend1 to pabadend6; a
        // missing field makes GetField return null and the build throw.
        manager.BadEndingPa = Cards(manager, "pabadend", 6);
        manager.GoodEnding = Cards(manager, "goodending", 6);
        manager.BadEndingSon = Cards(manager, "sonbadend", 5);

        PlayerObjectSelection pa = Player("Pa", -18, music, topLeft, bottomRight);
        PlayerObjectSelection son = Player("Son", 6, music, topLeft, bottomRight);
        // Only root objects are searched by name, so each bubble is reached through Find on its
        // player.
        manager.PaBubble = GameObjectNamed("Pa").transform.Find("Bubble").GetComponent<TextBubble>();
        manager.SonBubble = GameObjectNamed("Son").transform.Find("Bubble").GetComponent<TextBubble>();

        var bar = Make("CameraBar", null, -5.25f, 9).AddComponent<CameraBar>();
        bar.cam1 = GameObjectNamed("Pa").transform.Find("Camera");
        bar.cam2 = GameObjectNamed("Son").transform.Find("Camera");
        bar.bounds = new Vector2(topLeft.position.x, bottomRight.position.x);
        bar.curve = Linear();

        foreach (var (type, x, y) in Items)
        {
            // The object is named after its type, which is how GameObjectNamed finds OdiJr and
            // Locker below; its collider has no Rigidbody2D, so in this stub it only reports
            // contacts with a player's body.
            GameObject item = Make(type.ToString(), null, x, y);
            item.AddComponent<Collider2D>();
            var interact = item.AddComponent<ItemInteract>();
            interact.itemType = type;
            interact.playerEnterEvent = new UnityEvent();
            interact.playerExitEvent = new UnityEvent();
            interact.playerInteract = new UnityEvent();
            var bubble = Make("ItemBubble", item.transform, 0, 1).AddComponent<ItemBubble>();
            bubble.ac = Linear();
            interact.playerEnterEvent.AddListener(() => bubble.Visible = true);
            interact.playerExitEvent.AddListener(() => bubble.Visible = false);

            // ColorPassword goes into Pa's inventory and every other slot item into Son's, though
            // ColorPassword is a slot in both.
            PlayerObjectSelection picker = type == ItemType.ColorPassword ? pa : son;
            bool scrap = type is ItemType.ScrapMetal1 or ItemType.ScrapMetal2 or ItemType.ScrapMetal3;
            // The scrap test comes first, so ScrapMetal1, although a slot, calls Son's
            // AddScrapMetal instead of switching on its slot.
            if (scrap)
                interact.playerInteract.AddListener(son.AddScrapMetal);
            else if (Slots.Contains(type))
                interact.playerInteract.AddListener(() => picker.inventoryItems[Array.IndexOf(Slots, type)].gameObject.SetActive(true));
            if (scrap || Slots.Contains(type))
                interact.playerInteract.AddListener(() => item.SetActive(false));
            if (type == ItemType.Radio_Dad || type == ItemType.Radio_Son)
                item.tag = "Radio";
        }

        GameObject odi = GameObjectNamed("OdiJr");
        var odiMove = odi.AddComponent<OdiMove>();
        odiMove.t1 = Make("OdiSonSide", null, 2.5f, -7).transform;
        odiMove.t2 = Make("OdiPaSide", null, -16, -7).transform;
        // OdiJr is neither scrap nor a slot, so move_odi is the only listener on its interaction.
        odi.GetComponent<ItemInteract>().playerInteract.AddListener(odiMove.move_odi);
        odi.AddComponent<SetInteractButton>().interact_text = Make("Label", odi.transform, 0, -1).AddComponent<TextMeshProUGUI>();

        GameObject locker = GameObjectNamed("Locker");
        var activator = locker.AddComponent<Locker_Puzzle_Activator>();
        // The bar sits 3 right of and 2 above the locker, at (-25, 6), with its three panels one
        // unit apart and a highlight 0.6 below each.
        activator.puzzlebar = Make("PuzzleBar", locker.transform, 3, 2);
        activator.pb = activator.puzzlebar.AddComponent<PuzzleBar>();
        activator.pb.panels = new SpriteRenderer[3];
        activator.pb.highlights = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject panel = Make("Panel" + i, activator.puzzlebar.transform, i, 0);
            activator.pb.panels[i] = panel.AddComponent<SpriteRenderer>();
            activator.pb.highlights[i] = Make("Highlight", panel.transform, 0, -0.6f).AddComponent<SpriteRenderer>();
        }
        activator.pb.colors = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
        activator.pb.dad_move = GameObjectNamed("Pa").GetComponent<Basic_Movement>();
    }

    /// <summary>
    /// Only root objects are searched and the first name match wins; First throws
    /// InvalidOperationException when nothing matches.
    /// </summary>
    static GameObject GameObjectNamed(string name) =>
        SceneManager.GetActiveScene().GetRootGameObjects().First(o => o.name == name);

    /// <summary>Inactive cards under the manager, each holding one ending line in order.</summary>
    static GameObject[] Cards(GameManager manager, string prefix, int count) =>
        Enumerable.Range(1, count).Select(i =>
        {
            // Names run from prefix1 to prefix plus count, e.g. goodending1 to goodending6, and
            // every card sits at the manager's position.
            GameObject card = Make(prefix + i, manager.transform);
            card.AddComponent<TextMeshProUGUI>().text = (string)typeof(dialogue).GetField(prefix + i).GetValue(manager.Dialogue);
            card.SetActive(false);
            return card;
        }).ToArray();

    /// <summary>A player P with its body, visual, bubble and camera, and its inventory.</summary>
    static PlayerObjectSelection Player(string p, float x, audio_manager music, Transform topLeft, Transform bottomRight)
    {
        GameObject player = Make(p, null, x, 0);
        player.AddComponent<Rigidbody2D>();
        var move = player.AddComponent<Basic_Movement>();
        // Input names are the player's name plus a suffix, such as PaHorizontal or SonFire1, which
        // are the names the hold and press commands set.
        move.horizontal_axis = p + "Horizontal";
        move.vertical_axis = p + "Vertical";
        var interact = player.AddComponent<PlayerInteract>();
        player.AddComponent<AudioSource>();
        player.AddComponent<PlayerSpeech>().clips = new[] { Blank() };
        var radio = player.AddComponent<ActivateRadio>();
        radio.am = music;
        radio.input_axis = p + "Fire1";

        GameObject visual = Make("Visual", player.transform);
        visual.AddComponent<Animator>();
        visual.AddComponent<SpriteRenderer>();
        visual.AddComponent<LayerSorting>().feet = player.transform;

        // Body carries the Player tag and the collider; the stub finds the Rigidbody2D on its
        // parent, so trigger messages go both to Body and to the player root.
        GameObject body = Make("Body", player.transform);
        body.tag = "Player";
        body.AddComponent<Collider2D>();

        GameObject bubbleObject = Make("Bubble", player.transform, 0, 2);
        var bubble = bubbleObject.AddComponent<TextBubble>();
        bubble.ac = Linear();
        bubble.input_axis = p + "Fire2";
        bubble.line1 = Make("Line1", bubbleObject.transform, 0, 0.3f).AddComponent<TextMeshProUGUI>();
        bubble.line2 = Make("Line2", bubbleObject.transform, 0, -0.3f).AddComponent<TextMeshProUGUI>();
        var mesh = bubbleObject.AddComponent<MeshTo_UI>();
        mesh.speech_canvas = bubbleObject.AddComponent<Canvas>();
        mesh.speech_bubble = bubbleObject.AddComponent<SpriteRenderer>();

        var follow = Make("Camera", player.transform, 0, 0, -10).AddComponent<CameraFollowBehavior>();
        follow.gameObject.AddComponent<Camera>();
        follow.top_left_corner = topLeft;
        follow.bottom_right_corner = bottomRight;
        follow.ac = Linear();
        follow.zoom_axis = p + "Zoom";

        // The inventory is its own root, 3 left of and 9 below the player: (-21, -9) for Pa and
        // (3, -9) for Son.
        GameObject inventory = Make(p + "Inventory", null, x - 3, -9);
        var selection = inventory.AddComponent<PlayerObjectSelection>();
        // Both fields are private, so they are set by reflection and the names must match the
        // script's exactly.
        Set(selection, "PlayerInputPrefix", p);
        Set(selection, "inventoryItemTypes", Slots.ToList());
        // Slot i sits i units right of the inventory and starts inactive with a label naming its
        // type, so the pickup listeners only need to switch it on.
        selection.inventoryItems = Slots.Select((type, i) =>
        {
            GameObject slot = Make(type.ToString(), inventory.transform, i, 0);
            Make("Label", slot.transform).AddComponent<Text>().text = type.ToString();
            slot.SetActive(false);
            return slot.AddComponent<Button>();
        }).ToArray();
        selection.selectorHighlight = Make("Selector", inventory.transform, 0, -0.6f).AddComponent<Image>();
        selection.firstSelected = Make("FirstPick", inventory.transform, 0, 0.6f).AddComponent<Image>();
        selection.selectorHighlight.gameObject.SetActive(false);
        selection.firstSelected.gameObject.SetActive(false);

        interact.objectSelection = selection;
        interact.textBubble = bubble;
        interact.PlayerInputPrefix = p;
        interact.movement = move;
        return selection;
    }
}
