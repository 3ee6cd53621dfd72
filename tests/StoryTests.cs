/*
 * Plays the whole level in one run, from loading to the good ending, using Level's helpers for
 * every walk, item use and talk. Heard checks each talk: both players must be frozen when it
 * starts, and the recorded lines must match the dialogue fields. GameManager's OdiJr counter is
 * checked at 3 after the glasses and at 5 after the ore.
 */
using Xunit;
using static Level;

public class StoryTests
{
    static void Heard(string[] expected)
    {
        Assert.True(Frozen("Pa") && Frozen("Son"));
        Assert.Equal(expected, Talk());
    }

    [Fact]
    public void TheStoryPlaysThroughToTheGoodEnding()
    {
        Load();
        GameManager story = GameManager.singleton;
        Use("Son", "OdiJr");
        // This first talk only has to finish; its lines are checked in LevelTests.
        Talk();
        Use("Pa", "Manual");
        Heard(Said("odijrnomanualfoundit", "Pa", "Son", "Pa"));
        Use("Son", "Glasses");
        Use("Pa", "OdiJr");
        Wait(2);
        // The glasses go from Son to Odi Jr, and Odi Jr takes them over to Pa.
        Pick("Son", -1);
        Use("Son", "OdiJr");
        Heard(Said("giveodijrtheglasses", "Son", "Pa", "Son"));
        Assert.False(Find("SonInventory/Glasses").activeSelf);
        Use("Pa", "OdiJr");
        Assert.True(Find("PaInventory/Glasses").activeSelf);
        Assert.Equal(3, story.OdiJr);
        Use("Pa", "Intercom");
        string[] needCore = Said("neednewcoredontknowore", "Pa", "Son", "Pa", "Son");
        // Field 5 types on in Son's bubble without a fresh start, so Listen records it as part of
        // the fourth line.
        needCore[3] += Lines.neednewcoredontknowore5;
        Heard(needCore);
        Use("Son", "VeinOfCoal");
        Heard(Said("neednewcorenowfoundore", "Son", "Pa", "Pa", "Son", "Pa", "Son", "Pa", "Son", "Pa"));
        foreach (string item in new[] { "ScrapMetal1", "ScrapMetal2", "ScrapMetal3", "BlueprintOfEasyAutomation" })
            Use("Son", item);
        // Step right, pick, step right, pick: this combination builds the automaton now that OdiJr
        // is 3.
        Inventory("Son", 1, 0, 1, 0);
        Assert.True(story.Automaton);
        Use("Pa", "Intercom");
        Heard(Said("yhaventwewonbutnoterminal", "Pa", "Son", "Pa", "Son", "Son"));
        // The automaton digs the core out of the vein.
        Pick("Son", 1);
        Use("Son", "VeinOfCoal");
        Assert.True(Find("SonInventory/cORE").activeSelf && !Find("SonInventory/Automaton").activeSelf);
        Pick("Son", 1);
        Use("Son", "OdiJr");
        Heard(Said("givetheoreover", "Son", "Pa", "Son", "Pa", "Son"));
        Use("Pa", "OdiJr");
        Assert.Equal(5, story.OdiJr);
        Pick("Pa", 1);
        Use("Pa", "Console");
        Heard(Said("paputsitin", "Pa", "Son", "Pa", "Son"));
        Assert.False(Find("PaInventory/cORE").activeSelf);
        Use("Pa", "Console");
        // A second use of the console replays the yhaventwewonbutnoterminal fields with different
        // speakers.
        Heard(Said("yhaventwewonbutnoterminal", "Son", "Pa", "Son", "Son", "Son"));
        Use("Son", "Terminal");
        Assert.True(story.endCam.enabled && Find("GameManager/goodending1").activeSelf);
    }
}
