using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the level that the example builds, with its commands, as a player would.</summary>
static class Level
{
    public static void Load()
    {
        Game.Start();
        Run("load 2");
    }

    public static void Run(string command) => Assert.Equal("", Game.Run(command));

    public static void Wait(float seconds) => Run(string.Create(CultureInfo.InvariantCulture, $"wait {seconds}"));

    /// <summary>A root object, or a child of one by its path, such as "Pa/Bubble".</summary>
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        Transform t = SceneManager.GetActiveScene().GetRootGameObjects().First(o => o.name == names[0]).transform;
        foreach (string name in names.Skip(1))
            t = t.Find(name);
        return t.gameObject;
    }

    public static T Get<T>(string path) => Find(path).GetComponent<T>();

    public static readonly dialogue Lines = new dialogue();

    /// <summary>The talk's lines in order, each with the player whose bubble types it.</summary>
    public static string[] Said(string talk, params string[] speakers) =>
        speakers.Select((p, i) => $"{p}: {typeof(dialogue).GetField(talk + (i + 1)).GetValue(Lines)}").ToArray();

    public static bool Frozen(string player) => Get<Basic_Movement>(player).freeze_player;

    /// <summary>Holds one of P's sticks for as long as the distance takes at 7 units a second.</summary>
    static void Move(string axis, float distance)
    {
        Run($"hold {axis} {Math.Sign(distance)}");
        Wait(Math.Abs(distance) / 7);
        Run($"hold {axis} 0");
        Wait(Game.FrameTime);
    }

    /// <summary>Walks P to (x, y) by the clear corridor at y = 0.</summary>
    public static void WalkTo(string player, float x, float y)
    {
        Transform t = Find(player).transform;
        Move(player + "Vertical", -t.position.y);
        Move(player + "Horizontal", x - t.position.x);
        Move(player + "Vertical", y - t.position.y);
    }

    /// <summary>Walks P to the world object and presses P's use button there.</summary>
    public static void Use(string player, string item)
    {
        Vector3 at = Find(item).transform.position;
        WalkTo(player, at.x, at.y);
        Run($"press {player}Fire1");
    }

    /// <summary>Opens P's inventory, then steps the stick once for each move, or picks there for a 0.</summary>
    public static void Inventory(string player, params int[] moves)
    {
        Run($"press {player}Fire3");
        foreach (int move in moves)
        {
            if (move == 0)
            {
                Run($"press {player}Fire1");
                continue;
            }
            Wait(0.3f);
            Run($"hold {player}Horizontal {move}");
            Wait(0.2f);
            Run($"hold {player}Horizontal 0");
        }
    }

    /// <summary>Picks the item one step of the stick away and closes the inventory.</summary>
    public static void Pick(string player, int step)
    {
        Inventory(player, step, 0);
        Run($"press {player}Fire3");
    }

    /// <summary>
    /// Holds both players' next-line buttons and runs frames until done, recording each line that
    /// a bubble types as "P: line", in the order they start.
    /// </summary>
    public static List<string> Listen(Func<bool> done, float seconds = 120)
    {
        var lines = new List<string>();
        var heard = new Dictionary<string, Heard> { ["Pa"] = new Heard(), ["Son"] = new Heard() };
        Run("hold PaFire2 1");
        Run("hold SonFire2 1");
        for (int frame = 0; frame < seconds / Game.FrameTime && !done(); frame++)
        {
            Wait(Game.FrameTime);
            foreach (var (player, h) in heard)
            {
                string line1 = Get<TextMeshProUGUI>(player + "/Bubble/Line1").text;
                string line2 = Get<TextMeshProUGUI>(player + "/Bubble/Line2").text;
                // A new line shows its first letter alone; a scroll moves the full line up.
                bool start = line1 == "" && line2.Length == 1;
                if (start && !h.start)
                {
                    h.index = lines.Count;
                    lines.Add("");
                    h.said = "";
                }
                else if (line1 != h.line1 && line1 != "")
                    h.said += line1;
                if (h.index >= 0 && line2 != "")
                    lines[h.index] = $"{player}: {(h.said + line2).TrimEnd()}";
                h.line1 = line1;
                h.start = start;
            }
        }
        Run("hold PaFire2 0");
        Run("hold SonFire2 0");
        return lines;
    }

    class Heard
    {
        public string line1 = "", said = "";
        public bool start;
        public int index = -1;
    }

    /// <summary>Listens to a talk until neither player is frozen.</summary>
    public static List<string> Talk() => Listen(() => !Frozen("Pa") && !Frozen("Son"));
}
