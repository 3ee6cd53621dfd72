/*
 * Tests the level end to end through Level's helpers. Each test starts the game, drives Pa or Son
 * with held and pressed inputs and timed waits, then checks objects and components found by their
 * path in the scene. Every Run must return an empty string, so a rejected command fails the test
 * at that step. GameManager.singleton and the running game are static, so each test begins with
 * Game.Start, directly or through Load (which also opens build index 2), and the assembly runs
 * tests one at a time.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Level;

public class LevelTests
{
    [Fact]
    public void TitleMenuOpensTheLevel()
    {
        Game.Start();
        // Game.Start opens the title scene, build index 0, and the level is index 2; the
        // GameManager object found there must be the same instance as the static singleton.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Run("load 2");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.Same(Get<GameManager>("GameManager"), GameManager.singleton);
        Assert.NotNull(Get<Basic_Movement>("Son"));
    }

    [Fact]
    public void OpeningRunsFortyFiveSecondsThenTheLevel()
    {
        Game.Start();
        Run("load 1");
        // Waiting 44.9 seconds and then 0.2 more puts the two checks at 44.9 s and 45.1 s, on
        // either side of the 45-second switch from scene 1 to scene 2.
        Wait(44.9f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Wait(0.2f);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void PlayersWalkAtTheirSpeedAndFaceTheirWay()
    {
        Load();
        Transform pa = Find("Pa").transform;
        var animator = Get<Animator>("Pa/Visual");
        var sprite = Get<SpriteRenderer>("Pa/Visual");
        Run("hold PaHorizontal 1");
        Wait(0.1f);
        // x is read only after 0.1 s of holding, so the one-second span starts with Pa already
        // moving; at 7 units a second x must grow by 7, to three decimals.
        float x = pa.position.x;
        Wait(1);
        Assert.Equal(x + 7, pa.position.x, 3);
        Assert.True(sprite.flipX);
        // Walking sideways sets issideways without iswalking, walking vertically sets the reverse,
        // and standing still clears both; facing right flips the sprite and facing left unflips
        // it.
        Assert.True(animator.GetBool("issideways") && !animator.GetBool("iswalking"));
        Run("hold PaHorizontal -1");
        Wait(0.1f);
        Assert.False(sprite.flipX);
        Run("hold PaHorizontal 0");
        Run("hold PaVertical -1");
        Wait(0.1f);
        Assert.True(animator.GetBool("iswalking") && !animator.GetBool("issideways"));
        Run("hold PaVertical 0");
        Wait(0.1f);
        Assert.False(animator.GetBool("iswalking") || animator.GetBool("issideways"));
    }

    [Fact]
    public void FrozenPlayerStandsStillAndStepsMenusOncePerPush()
    {
        Load();
        var movement = Get<Basic_Movement>("Pa");
        // Using the ColorPassword leaves Pa frozen, so the held stick below must not change Pa's
        // position.
        Use("Pa", "ColorPassword");
        Run("hold PaHorizontal 1");
        Wait(0.2f);
        Run("press PaFire3");
        Wait(0.1f);
        float x = movement.transform.position.x;
        Wait(0.5f);
        Assert.Equal(x, movement.transform.position.x);
        Assert.Equal(1, movement.horiz_dir);
        // Resetting horiz_dir while the stick is still held shows that a held stick counts as one
        // push: it stays 0 until the stick is released.
        movement.horiz_dir = 0;
        Wait(0.5f);
        Assert.Equal(0, movement.horiz_dir);
        Run("hold PaHorizontal 0");
        Wait(0.1f);
        // After the release, a push of -0.8, short of a full -1, still counts as one step to the
        // left.
        Run("hold PaHorizontal -0.8");
        Wait(0.1f);
        Assert.Equal(-1, movement.horiz_dir);
    }

    [Fact]
    public void LowerFeetDrawInFront()
    {
        Load();
        WalkTo("Son", 6, -2.5f);
        int order = Get<SpriteRenderer>("Son/Visual").sortingOrder;
        // sortingOrder is the feet's y times -100, truncated to an int, so y = -2.5 gives 250 and
        // lower sprites draw over higher ones; the range allows for the walk stopping a little off
        // the target.
        Assert.Equal((int)(Find("Son").transform.position.y * -100), order);
        Assert.InRange(order, 240, 260);
    }

    [Fact]
    public void CamerasFollowInsideTheCornersAndZoomOut()
    {
        Load();
        Transform camera = Find("Pa/Camera").transform, pa = Find("Pa").transform;
        var lens = camera.GetComponent<Camera>();
        WalkTo("Pa", -16, 2);
        // Vectors are compared by their ToString output, which rounds to two decimals, so small
        // float drift in the follow still passes; away from the corners the camera sits 10 units
        // behind Pa.
        Assert.Equal((pa.position + new Vector3(0, 0, -10)).ToString(), camera.position.ToString());
        WalkTo("Pa", -29.5f, -8);
        // The view keeps 10 x tan(30 degrees) from the left edge, and more from the bottom.
        Assert.Equal(-24.23f, camera.position.x, 2);
        Assert.Equal(-3.15f, camera.position.y, 2);
        // While zoom is held, fieldOfView widens over time: it is partway, between 70 and 85, at
        // 0.5 s and reaches 94 by 1.2 s, when the camera stops following Pa and stands at (-5.25,
        // 0, -10).
        Run("hold PaZoom 1");
        Wait(0.5f);
        Assert.InRange(lens.fieldOfView, 70, 85);
        Wait(0.7f);
        Assert.Equal(94, lens.fieldOfView, 2);
        Assert.Equal(new Vector3(-5.25f, 0, -10).ToString(), camera.position.ToString());
        // Releasing zoom returns fieldOfView to 60 within 1.2 s, and the camera goes back to its
        // corner-limited x of -24.23.
        Run("hold PaZoom 0");
        Wait(1.2f);
        Assert.Equal(60, lens.fieldOfView);
        Assert.Equal(-24.23f, camera.position.x, 2);
    }

    [Fact]
    public void CameraBarFollowsTheCamerasDistance()
    {
        Load();
        var bar = Get<CameraBar>("CameraBar");
        Transform pa = Find("Pa/Camera").transform, son = Find("Son/Camera").transform;
        Wait(0.1f);
        float near = bar.transform.localScale.x;
        Run("hold PaHorizontal -1");
        Run("hold SonHorizontal 1");
        Wait(0.5f);
        // Pa walks left and Son right for half a second, widening the gap between their cameras;
        // the bar's x scale is its curve read at that gap divided by 49.5, so a gap of 49.5 reads
        // the curve at 1.
        float distance = son.position.x - pa.position.x;
        Assert.Equal(bar.curve.Evaluate(distance / 49.5f), bar.transform.localScale.x, 4);
        Assert.True(bar.transform.localScale.x > near);
    }

    [Fact]
    public void RadioStepsOneChannelAPush()
    {
        Load();
        AudioSource[] music = Find("Music").GetComponents<AudioSource>();
        WalkTo("Pa", -25, 4);
        (float, float)[] channels = { (1, 0), (0, 1), (0, 0) };
        foreach (var channel in channels)
        {
            Run("press PaFire1");
            Wait(0.1f);
            Assert.Equal(channel, (music[1].volume, music[2].volume));
        }
        // Holding Fire1 for a whole second still counts as one push, so the cycle only moves from
        // silent back to the first pair.
        Run("hold PaFire1 1");
        Wait(1);
        Run("hold PaFire1 0");
        Wait(0.1f);
        Assert.Equal((1f, 0f), (music[1].volume, music[2].volume));
    }

    [Fact]
    public void ItemBubbleGrowsWhileAPlayerIsNear()
    {
        Load();
        Transform bubble = Find("Lever/ItemBubble").transform;
        // Near the lever the bubble grows to full scale and rises to a local height of 1; once Son
        // walks away, its x and y scale fall to 0.
        WalkTo("Son", 13, -4);
        Wait(1);
        Assert.Equal(new Vector3(1, 1, 1).ToString(), bubble.localScale.ToString());
        Assert.Equal(new Vector3(0, 1, 0).ToString(), bubble.localPosition.ToString());
        WalkTo("Son", 13, 0);
        Wait(1);
        Assert.Equal(new Vector3(0, 0, 1).ToString(), bubble.localScale.ToString());
    }

    [Fact]
    public void UsingAnItemTypesALineThatNeedsFire2ToClose()
    {
        Load();
        Use("Pa", "Chest");
        Assert.True(Get<AudioSource>("Pa").isPlaying);
        Wait(2);
        var line1 = Get<TextMeshProUGUI>("Pa/Bubble/Line1");
        var line2 = Get<TextMeshProUGUI>("Pa/Bubble/Line2");
        Assert.Equal(("", "I probably "), (line1.text, line2.text));
        // Each short Fire2 hold scrolls the bubble: the finished Line2 moves up to Line1 and the
        // next chunk types into Line2; Level.Listen reads talks by this same pattern.
        foreach (var shown in new[] { ("I probably ", "shouldn't mess "), ("shouldn't mess ", "with this. ") })
        {
            Run("hold PaFire2 1");
            Wait(0.2f);
            Run("hold PaFire2 0");
            Wait(2);
            Assert.Equal(shown, (line1.text, line2.text));
        }
        Transform bubble = Find("Pa/Bubble").transform;
        Assert.Equal(1, bubble.localScale.x);
        // Once the last chunk has shown, a Fire2 press closes the bubble, and its x scale falls
        // from 1 to 0 within a second.
        Run("press PaFire2");
        Wait(1);
        Assert.Equal(0, bubble.localScale.x);
    }

    [Fact]
    public void OdiJrTalkPlaysInOrderWithBothPlayersFrozen()
    {
        Load();
        Use("Son", "OdiJr");
        Assert.True(Frozen("Pa") && Frozen("Son"));
        // Said pairs the dialogue fields odijrnomanual1 to odijrnomanual7 with the listed
        // speakers; Talk records each bubble's line until neither player is frozen.
        Assert.Equal(Said("odijrnomanual", "Son", "Son", "Pa", "Son", "Pa", "Son", "Pa"), Talk());
        Assert.Equal(0, Find("Pa/Bubble").transform.localScale.x);
        Assert.Equal(-16, Find("OdiJr").transform.position.x);
    }

    [Fact]
    public void InventoryOpensWithAnItemAndPicksOneToUse()
    {
        Load();
        var inventory = Get<PlayerObjectSelection>("SonInventory");
        Run("press SonFire3");
        // With nothing collected yet, Fire3 leaves the inventory closed.
        Assert.False(inventory.IsAccessingInventory);
        Use("Son", "BagOfTools");
        Use("Son", "ScrapMetal1");
        Assert.False(Find("ScrapMetal1").activeSelf);
        Assert.Equal("Metal1x", Get<Text>("SonInventory/ScrapMetal1/Label").text);
        // No step lands on a hidden slot at either end: the glasses on the left, after the scrap on the right.
        Inventory("Son", -1, -1, 1);
        Assert.True(inventory.IsAccessingInventory && Frozen("Son"));
        Assert.Equal(Find("SonInventory/ScrapMetal1").transform.position.x, Find("SonInventory/Selector").transform.position.x);
        Run("press SonFire3");
        Wait(0.1f);
        Inventory("Son", 1, -1);
        Assert.Equal(Find("SonInventory/BagOfTools").transform.position.x, Find("SonInventory/Selector").transform.position.x);
        Run("press SonFire1");
        Run("press SonFire3");
        Assert.False(inventory.IsAccessingInventory || Frozen("Son"));
        Assert.Equal(ItemType.BagOfTools, inventory.ItemTypeSelected);
        // Using the boulders with the bag of tools selected spends the selection, back to None,
        // and shows Son's first bad-ending card.
        Use("Son", "Boulders");
        Assert.Equal(ItemType.None, inventory.ItemTypeSelected);
        Assert.True(Find("GameManager/sonbadend1").activeSelf);
    }

    [Fact]
    public void AutomatonIsBuiltOnlyAfterOdiJrCanSee()
    {
        Load();
        foreach (string item in new[] { "ScrapMetal1", "ScrapMetal2", "ScrapMetal3", "BlueprintOfEasyAutomation" })
            Use("Son", item);
        Assert.Equal("Metal3x", Get<Text>("SonInventory/ScrapMetal1/Label").text);
        GameObject automaton = Find("SonInventory/Automaton");
        Transform son = Find("Son").transform;
        // Either way the combination closes the inventory and Son walks again.
        void Walks()
        {
            float y = son.position.y;
            Run("hold SonVertical -1");
            Wait(0.3f);
            Run("hold SonVertical 0");
            Assert.True(son.position.y < y);
        }
        // Pick an item, step right, pick another: with OdiJr not yet 3 this combination builds
        // nothing and the scrap stays in the inventory.
        Inventory("Son", 0, 1, 0);
        Assert.False(automaton.activeSelf);
        Assert.True(Find("SonInventory/ScrapMetal1").activeSelf);
        Walks();
        // Setting OdiJr to 3 directly jumps to the story state that StoryTests reaches after the
        // glasses are handed over.
        GameManager.singleton.OdiJr = 3;
        Inventory("Son", 0, -1, 0);
        Assert.True(automaton.activeSelf);
        Assert.False(Find("SonInventory/ScrapMetal1").activeSelf || Find("SonInventory/BlueprintOfEasyAutomation").activeSelf);
        // Listen with a condition that never turns true runs its full 8 seconds and collects every
        // line typed in that time.
        Assert.Contains("Son: I did it. I built an automaton. Now to get the ore for the core.", Listen(() => false, 8));
        Walks();
    }

    [Fact]
    public void OdiJrSlidesToTheOtherSideInTwoSeconds()
    {
        Load();
        Transform odi = Find("OdiJr").transform;
        var label = Get<TextMeshProUGUI>("OdiJr/Label");
        Wait(0.1f);
        Assert.Equal("right ctrl", label.text);
        Run("press T");
        Wait(1);
        // The slide runs between 2.5 and -16, so at one second of two it is about halfway, near
        // -6.75, inside the checked band.
        Assert.InRange(odi.position.x, -8, -6);
        // A second T during the slide does not turn it back: it still arrives at -16, and the
        // label then changes to "left ctrl".
        Run("press T");
        Wait(1.1f);
        Assert.Equal(-16, odi.position.x);
        Assert.Equal("left ctrl", label.text);
        Run("press T");
        Wait(2.1f);
        Assert.Equal(2.5f, odi.position.x);
    }

    [Fact]
    public void ColourLockOpensOnPaAndEndsOnTheRightCode()
    {
        Load();
        GameObject bar = Find("Locker/PuzzleBar");
        var puzzle = bar.GetComponent<PuzzleBar>();
        // A fourth panel, one more than the colours, keeps a colour of its own.
        puzzle.panels = puzzle.panels.Append(new GameObject().AddComponent<SpriteRenderer>()).ToArray();
        puzzle.highlights = puzzle.highlights.Append(new GameObject().AddComponent<SpriteRenderer>()).ToArray();
        Use("Pa", "Locker");
        Assert.True(bar.activeSelf && Frozen("Pa"));
        foreach (string push in new[] { "PaVertical -1", "PaHorizontal 1", "PaHorizontal 1" })
        {
            Run("hold " + push);
            Wait(0.1f);
            Run("hold " + push.Split(' ')[0] + " 0");
            Wait(0.1f);
        }
        // Down on panel 0 wraps its colour from 0 to 2 of the three, and the two steps right move
        // the highlight to panel 2; the added fourth panel keeps 0.
        Assert.Equal(new[] { 2, 0, 0, 0 }, puzzle.panel_colors);
        Assert.Equal(puzzle.colors[2], puzzle.panels[0].color);
        Assert.Equal(new[] { false, false, true, false }, puzzle.highlights.Select(h => h.enabled));
        Run("press PaFire1");
        // A wrong code closes the bar and unfreezes Pa, but leaves the locker in place and the end
        // camera off.
        Assert.False(bar.activeSelf || Frozen("Pa"));
        Assert.True(Find("Locker").activeSelf);
        Assert.False(GameManager.singleton.endCam.enabled);
        Wait(0.1f);
        // Pa is still at the locker, so Fire1 reopens the bar; one push up and a submit then give
        // the code that removes the locker and starts Pa's first bad-ending card.
        Run("press PaFire1");
        Run("hold PaVertical 1");
        Wait(0.1f);
        Run("hold PaVertical 0");
        Wait(0.1f);
        Run("press PaFire1");
        Assert.False(Frozen("Pa") || Find("Locker").activeSelf);
        Assert.True(GameManager.singleton.endCam.enabled && Find("GameManager/pabadend1").activeSelf);
    }

    [Fact]
    public void EndingShowsEachCardForFourSecondsThenRestarts()
    {
        Load();
        Use("Pa", "ColorPassword");
        // Using the item picked from the ColorPassword on the locker ends the level at once,
        // without the puzzle bar.
        Pick("Pa", 1);
        Use("Pa", "Locker");
        GameManager manager = GameManager.singleton;
        Assert.True(manager.endCam.enabled);
        Wait(2);
        // Starting 2 s in puts each check in the middle of its 4-second card: pabadend1 at 2 s,
        // pabadend2 at 6 s, and so on to pabadend6 at 22 s, with exactly one card active each
        // time.
        for (int i = 1; i <= 6; i++)
        {
            Assert.Equal(new[] { "pabadend" + i }, manager.BadEndingPa.Where(card => card.activeSelf).Select(card => card.name));
            Wait(4);
        }
        // After the six cards the game restarts, giving a new GameManager singleton with its end
        // camera off and Pa back at x = -18.
        Assert.NotSame(manager, GameManager.singleton);
        Assert.False(GameManager.singleton.endCam.enabled);
        Assert.Equal(-18, Find("Pa").transform.position.x);
    }

    [Fact]
    public void BubblesDrawOnTheUiLayerOverTheirSprite()
    {
        Load();
        Wait(0.1f);
        var canvas = Get<Canvas>("Son/Bubble");
        var sprite = Get<SpriteRenderer>("Son/Bubble");
        // Both sit on the UI layer, with the canvas at order -1 and the bubble sprite at -2, so
        // the text draws over its own sprite.
        Assert.Equal(("UI", -1, "UI", -2), (canvas.sortingLayerName, canvas.sortingOrder, sprite.sortingLayerName, sprite.sortingOrder));
    }
}
