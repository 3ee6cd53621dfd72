/*
 * Keeps item, map and inventory text as private string fields of a MonoBehaviour, grouped by topic
 * under comment headers. The fields are neither public nor marked with SerializeField, so Unity
 * does not store or show them, and each value comes only from its initializer. Being private, they
 * are reachable only from inside this class. Names pair a place or item with a story stage, such
 * as BeforeGoalSet or AfterGoalSet, and numbered suffixes split a longer remark into parts.
 */
using UnityEngine;

public class dialogue_map_invetory_final : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// RockwithoutHammer and RockwithHammer are a pair whose names differ only by "without" and
    /// "with". Unlike most fields here, they carry no number.
    /// </summary>
    string RockwithoutHammer = "I could probably break this if I got my hammer.";
    string RockwithHammer = "All in a day's work...";

    //METALS

    string MetalPiece1MapBeforeGoalSet = "This is some nice metal. Might as well take it";
    /// <summary>
    /// The AfterGoalSet map lines count the pieces up: "That's one.", "One more to go." and "That's
    /// the third piece.", three pieces in all.
    /// </summary>
    string MetalPiece1MapAfterGoalSet = "That's one.";
    string MetalPiece2MapBeforeGoalSet1 = "Another good piece of metal";
    string MetalPiece2MapBeforeGoalSet2 = "I'll take it with me. Why not";
    string MetalPiece2MapAfterGoalSet = "One more to go.";
    string MetalPiece3MapBeforeGoalSet1 = "Another piece.";
    /// <summary>
    /// The BeforeGoalSet line for the third piece stops collecting, while the AfterGoalSet lines
    /// for the third piece say the materials are now enough.
    /// </summary>
    string MetalPiece3MapBeforeGoalSet2 = "...I think that's enough for now.";
    string MetalPiece3MapAfterGoalSet1 = "That's the third piece.";
    string MetalPiece3MapAfterGoalSet2 = "I think I have enough materials now.";
    string MetalPiece3MapAfterGoalSet3 = "*sigh* I gotta try.";




    string MetalPiece1InventoryBeforeGoalSet1 = "A shiny piece of scrap metal.";
    string MetalPieceInventoryBeforeGoalSet2 = "Why am I picking up scrap from the ground?";





    string MetalPiece1InventoryAfterGoalSet1 = "A shiny piece of scrap metal.";
    /// <summary>
    /// The AfterGoalSet inventory lines count down: two more needed after the first piece, one more
    /// after the second, and an attempt to build after the third.
    /// </summary>
    string MetalPiece1InventoryAfterGoalSet2 = "I'll need two more";

    string MetalPiece2InventoryBeforeGoalSet1 = "A piece of scrap metal.";
    /// <summary>
    /// This line ends with a comma and continues into MetalPiece2InventoryBeforeGoalSet3, so the
    /// two halves read as one sentence in that order.
    /// </summary>
    string MetalPiece2InventoryBeforeGoalSet2 = "I told myself not to be like Pa and here I am,";
    string MetalPiece2InventoryBeforeGoalSet3 = "picking garbage off the ground.";

    string MetalPiece2InventoryAfterGoalSet = "A piece of scrap metal. I'll need one more";


    string MetalPiece3InventoryBeforeGoalSet1 = "A piece of scrap metal.";
    string MetalPiece3InventoryBeforeGoalSet2 = "On my way to become the world's best trash collector.";
    string MetalPiece3InventoryAfterGoalSet1 = "A piece of scrap metal.";
    string MetalPiece3InventoryAfterGoalSet2 = "Time to attempt to build that automaton";
    string MetalPiecce3InventoryAfterGoalSet3 = "...Attempt.";



    //glasses
    string GlassesMap = "These are Pa's...";
    /// <summary>
    /// The second glasses map line has two variants, named BeforeOdiJr and AfterOdiJr: hold onto
    /// them, or give them back.
    /// </summary>
    string GlassesMap2BeforeOdiJr = "Guess I'll hold onto them";
    string GlassesMap2AfterOdiJr = "Guess I should give 'em back";

    string GlassesInventory1 = "Pa's glasses.";
    string GlassesInventory2 = "The old man can't work without 'em.";
    /// <summary>
    /// Only the third glasses inventory line has an AfterOdiJr variant, and it has no Before
    /// counterpart.
    /// </summary>
    string GlassesInventory3AfterOdiJr = "Pa is waiting for me.";


    //Toolbox and tools
    string ToolBoxMap1 = "Let's see if I can find anything useful...";
    string ToolBoxMap2 = "Aha. This will have to do.";

    string HammerInventory1 = "The tool of my trade.";
    string HammerInventory2 = "*sigh*";
    /// <summary>
    /// HammerInventoryAgain is a separate field, alongside the two numbered hammer lines.
    /// </summary>
    string HammerInventoryAgain = "...Why do we use hammers to break rocks?";




    //automaton and the blueprint
    string AutomatonBlueprintMapInitial1 = "...";
    /// <summary>
    /// The blueprint text branches at the fourth line into one BeforeGoal line or AfterGoal lines.
    /// The AfterGoal lines split again into HasMaterials and NoMaterials outcomes.
    /// </summary>
    string AutomatonBlueprintMapInitial2 = "Pa gave me this.";
    string AutomatonBlueprintMapInitial3 = "Blueprints for an automaton.";
    string AutomatonBlueprintMapInitial4BeforeGoal = "Brings back childhood nightmares.";
    string AutomatonBlueprintMapInitial4AfterGoal1 = "I cant...";
    string AutomatonBlueprintMapInitial4AfterGoal2 = "...";
    string AutomatonBlueprintMapInitial4AfteGoal3 = "Stupid Pa. I guess I'll try.";
    string AutomatonBlueprintMapInitial4AfterGoal3HasMaterials = "Might as well as I have all this scrap metal.";
    string AutomatonBlueprintMapInitial4AfterGoal3NoMaterials1 = "I don't have enough materials.";
    string AutomatonBlueprintMapInitial4AfterGoal3NoMaterials2 = "I'll need to find more.";
    /// <summary>
    /// The Again fields are also split by goal, and after the goal by whether materials are held.
    /// </summary>
    string AutomatonBlueprintMapAgainBeforeGoal1 = "Pa was always on my case about getting this thing to work.";
    string AutomatonBlueprintMapAgainBeforeGoal2 = "Sorry Pa. It's not gonna happen.";
    string AutomatonBlueprintMapAgainAfterGoal1 = "The automaton blueprints...";
    string AutomatonBlueprintMapAgainAfterGoal2NoMaterials = "I need to find more materials";
    string AutomatonBlueprintMapAgainAfterGoal2Materials = "All right. I got the materials.";


    /// <summary>
    /// Construction1 through 7 turn from giving up to the automaton working, ending with "It's
    /// working?!".
    /// </summary>
    string AutomatonBlueprintMapConstruction1 = "This is stupid.";
    string AutomatonBlueprintMapConstruction2 = "Pa is stupid.";
    string AutomatonBlueprintMapConstruction3 = "Sorry Pa I can't get ever get this to work.";
    string AutomatonBlueprintMapConstruction4 = "...";
    string AutomatonBlueprintMapConstruction5 = "...?";
    string AutomatonBlueprintMapConstruction6 = "Huh?";
    string AutomatonBlueprintMapConstruction7 = "It's working?!";

    string AutomatonInvetory1 = "It's an automaton I made.";
    string AutomatonInventory2 = "I can't believe it...";
    /// <summary>
    /// The third automaton inventory line varies by core: one BeforeCore line or two AfterCore
    /// lines.
    /// </summary>
    string AutomatonInventory3BeforeCore = "Let's go get that core.";
    string AutomatonInventory3AfterCore1 = "You're a good egg 'lil buddy.";
    string AutomatonInventory3AfterCore2 = "...I can't believe I'm talking to this thing.";
    //ravine and core
    string RavineMapBefore1 = "Huh. There's some ore across the ravine";
    /// <summary>
    /// The ravine map text has three stages in its names, Before, After and AfterAutomaton, with
    /// three, three and four lines.
    /// </summary>
    string RavineMapBefore2 = "Ugh... it's so deep.";
    string RavineMapBefore3 = "There's no way to cross";
    string RavineMapAfter1 = "There's some ore across the ravine";
    string RavineMapAfter2 = "Pa's telling me to make an automaton.";
    string RavineMapAfter3 = "*sigh* Do I even have a choice?";
    string RavineMapAfterAutomaton1 = "All right. Let's try this";
    string RavineMapAfterAutomaton2 = "Here we are. A nice new core.";
    string RavineMapAfterAutomaton3 = "...We should just replace the entire trolley.";
    string RavineMapAfterAutomaton4 = "But let's get out of here first.";

    string CoreInventory1 = "A metal core that can be used to fix the trolley.";
    string CoreInventory2 = "If only Pa had replaced it sooner...";
    string CoreInventory3 = "Let's get it to him.";

    //odi jr.
    string OdiJrNoGlasses = "Odi Jr. is waiting for me to get Pa's glasses";
    /// <summary>
    /// OdiJrNoGlasses and OdiJrNoCore are single lines, each followed by Again fields of two and
    /// three lines.
    /// </summary>
    string OdiJrNoGlassesAgain1 = "Pa has always loved Odi Jr.";
    string OdiJrNoGlassesAgain2 = "I can't believe this automaton has a better name than mine.";



    string OdiJrNoCore = "I need to get the core for Pa.";
    string OdiJrNoCoreAgain1 = "I have to admit, Pa knows his onions when it comes to machines";
    string OdiJrNoCoreAgain2 = "Odi Jr. is kind of cute I suppose.";
    string OdiJrNoCoreAgain3 = "...What am I saying.";

    //machine
    string MachineMapBefore1 = "This controls the huge crane over there";
    /// <summary>
    /// The MachineMapBefore pair refuses to touch the controls, while the MachineMap pair mentions
    /// that a code protects them.
    /// </summary>
    string MachineMapBefore2 = "This thing is dangerous. I don't want to touch it.";
    string MachineMap1 = "This controls the huge crane over there.";
    string MachineMap2 = "It's protected by a code";

    string MachineMapInitialFail1 = "...Great.";
    /// <summary>
    /// The Initial fields give a three-line failure and a one-line success. The Attempt fields
    /// split failure by BeforeCutscene and AfterCutscene and give two success lines.
    /// </summary>
    string MachineMapInitialFail2 = "I inherited Pa's stupid memory.";
    string MachineMapInitialFail3 = "...Who knows. Maybe he'll remember.";
    string MachineMapInitialSuccess = "Huh? I got it?";

    string MachineMapAttemptFailedBeforeCutscene1 = "Bushwa. Just what is the code?";
    string MachineMapAttemptFailedAfterCutscene1 = "...Horsefeathers. ";
    string MachineMapAttemptFailedAfterCutscene2 = "Pa said the code is on the wall somewhere...";
    string MachineMapAttemptSuccess1 = "Got it.";
    string MachineMapAttemptSuccess2 = "Everything will be jake.";






    //radio = MusicController
    string RadioMapTurnsOnSon = "Jazz is the berries";
    /// <summary>
    /// The son's radio text covers turning on, overriding and turning off. RadioMapOverrideSon1 and
    /// 2 are a pair: a complaint, then approval.
    /// </summary>
    string RadioMapOverrideSon1 = "Pa's music makes mold grow out of my ears.";
    string RadioMapOverrideSon2 = "Ah. Now that's the cat's meow";
    string RadioMapTurnsOffSon = "Hm.. Maybe now's not the time for music";






    //trolley console
    string ConsoleMapInitial = "Let's see if I can fix this.";
    /// <summary>
    /// ConsoleMapAfterCore2AfterMetal and ConsoleMapAfterCore2BeforeMetal are alternative second
    /// lines after the core, named by metal state.
    /// </summary>
    string ConsoleMapBeforeManual = "I'll need to check the manual.";
    string ConsoleMapAgainBeforeManual = "I'll need to check the manual to fix this.";
    string ConsoleMapAgainAfterManual = "We need to find the core to get this trolley running";
    string ConsoleMapAfterCore1 = "All right. Let's place the core here.";
    string ConsoleMapAfterCore2AfterMetal = "We got to move the beam first to escape.";
    string ConsoleMapAfterCore2BeforeMetal = "Hm... we still can't move. ";










    //manual
    string ManualMapBeforeConsole1 = "The manual for the trolley.";
    /// <summary>
    /// The manual text is staged as BeforeConsole, AfterConsole, AfterGlasses, AfterGlassesAgain
    /// and AfterCoreAgain, each stage with its own numbered lines.
    /// </summary>
    string ManualMapBeforeConsole2 = "All trolleys are provided a copy.";
    string ManualMapAfterConsole1 = "So here's the manual.";
    string ManualMapAfterConsole2 = "My eyesight just isn't what it used to be";
    string ManualMapAFterConsole3 = "Just where are my glasses?";
    string ManualMapAfterGlasses1 = "Let's see...";
    string ManualMapAfterGlasses2 = "According to the manual...";
    string ManualMapAfterGlasses3 = "A new core?";
    string ManualMapAfterGlasses4 = "We'll need to mine it outside.";
    string ManualMapAfterGlassesAgain1 = "We'll need a new core for the console.";
    string ManualMapAfterGlassesAgain2 = "...He was right.";
    string ManualMapAfterCoreAgain1 = "These writers are so inconsiderate of the hard of seeing.";
    string ManualMapAfterCoreAgain2 = "The text needs to be at least 2.8 millimeters larger.";






    //color codes
    string ColorPiece1Map1 = "This must be for the emergency locker code.";
    /// <summary>
    /// ColorPiece1Map3 asks for the rest of the sheet, and the second piece's text says a third
    /// should exist.
    /// </summary>
    string ColorPiece1Map2 = "The sheet's been ripped up.";
    string ColorPiece1Map3 = "Where's the rest of it?";
    string ColorPiece2Map1 = "Another piece.";
    string ColorPiece2Map2 = "There should be a third.";
    string ColoprPiece3Map = "That's the last piece.";

    string ColorPiece1Inventory1 = "A piece of paper with a white circle.";
    /// <summary>
    /// The tear marks differ: only the white piece is torn at both top and bottom, the green only
    /// at the top, and the black only at the bottom.
    /// </summary>
    string ColorPiece1Inventory2 = "It has tear marks on the top and bottom";

    string ColorPiece2Inventory1 = "A piece of paper with a green circle.";
    string ColorPiece2Inventory2 = "It has tear marks on the top";

    string ColorPiece3Inventory1 = "A piece of paper with a black circle.";
    string ColorPiece3Inventory2 = "It has tear marks on the bottom";
    string ColorPiece3Inventory3 = "...Why would anyone bother tearing this?";






    //emergency locker (color codes)
    string EmergencyMap1 = "This is for the emergency jetpack";
    /// <summary>
    /// The locker cases are named by outcome together with WithCode or WithoutCode.
    /// </summary>
    string EmergencyMap2 = "It's locked by a color code";
    string EmergencyMapFailsWithoutCode1 = "My memory's failing me...";
    string EmergencyMapFailsWithoutCode2 = "I'm sure I left the code somewhere";
    string EmergencyMapSuccessWithoutCode = "Maybe my memory isn't so terrible after all";
    string EmergencyMapFailsWithCode = "Let's look at the code more carefully";

    //metalbeam

    string MetalBeamMap1 = "Well... This trolley isn't going anywhere with this here.";
    string MetalBeamMap2 = "Have to find a way to move this hunk of metal.";
    string MetalBeamMap3 = "Hm... maybe the crane...";

    //RadioStation

    string RadioMapTurnsOnPa = "Some music to fill the silence.";
    /// <summary>
    /// Pa's radio lines follow the son's set of turn-on, two-part override and turn-off text,
    /// though this turn-off field is named RadioMapTurnOffPa rather than TurnsOff.
    /// </summary>
    string RadioMapOverridePa1 = "I can't believe he likes this hogwash.";
    string RadioMapOverridePa2 = "There. Something with proper beat.";
    string RadioMapTurnOffPa = "I'll turn it off for now";













}
