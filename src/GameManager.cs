/*
 * Runs the story state for the game: one scene-wide instance records which objects have been
 * touched plus a few numeric progress stages, and PlayerInteractionDialogue turns each pair of
 * item used and object touched into either a one-line reply or a scripted conversation. A
 * conversation is a chain of new_conversation calls on PaBubble and SonBubble whose innermost
 * callback calls EnableMovement, undoing the freeze PlayerInteract applies when it gets an empty
 * reply. Certain pairs start EndingScreen instead, which plays a card sequence and then reloads
 * the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to be enabled; a later duplicate destroys only its own GameManager
    /// component.
    /// </summary>
    public static GameManager singleton;
    public Camera endCam;
    /// <summary>
    /// Card sequences played by EndingScreen, one per ending.
    /// </summary>
    public GameObject[] BadEndingPa;
    public GameObject[] GoodEnding;
    public GameObject[] BadEndingSon;
    /// <summary>
    /// The two speakers the conversation chains alternate between; the lines come from fields of
    /// the Dialogue object.
    /// </summary>
    public TextBubble PaBubble;
    public TextBubble SonBubble;
    public dialogue Dialogue;

    /// <summary>
    /// Conversation progress shared by the OdiJr, VeinOfCoal, Manual and Intercom branches: 2 after
    /// the glasses are handed over, 3 once the need-new-core talk has played, 4 after the ore talk
    /// at the vein, 5 once the core is given to OdiJr. The vein talks play only at 3 and 4, and the
    /// intercom's terminal talks only at 4.
    /// </summary>
    private int interCom;
    private bool ReadyToGetAngry;
    /// <summary>
    /// Keeps a single manager: if a singleton is already set, this component destroys itself and
    /// skips registration.
    /// </summary>
    public void OnEnable()
    {
        if(singleton)
        {
            Destroy(this);
            return;
        }
        singleton = this;
    }

    /// <summary>
    /// Unfreezes every Basic_Movement in the scene; it is the last callback of each conversation
    /// chain.
    /// </summary>
    public void EnableMovement()
    {
        foreach(Basic_Movement player in FindObjectsOfType<Basic_Movement>())
        {
            player.freeze_player = false;
        }
    }
    //Item Interactions
    public bool Automaton = false;
    /// <summary>
    /// Most of these bools are set the moment the player touches the matching object, whatever item
    /// was used, and later branches read them to choose dialogue.
    /// </summary>
    public bool Radio_Dad = false;
    public bool Radio_Son = false;
    /// <summary>
    /// Story stage of OdiJr, advanced only by touching it: 0 untouched, 1 after the first talk, 2
    /// after the glasses are given, 3 on the next touch, 4 after the core is given, 5 on the touch
    /// after that.
    /// </summary>
    public int OdiJr = 0;
    public bool Chest = false;
    public bool Magazines = false;
    public bool Rope = false;
    public bool Metal_Arm = false;
    public bool Gramophone = false;
    public bool Lever = false;
    public bool Glasses = false;
    public bool BagOfTools = false;
    public bool BlueprintOfEasyAutomation = false;
    public bool VeinOfCoal = false;
    public bool ScrapMetal1 = false;
    public bool ScrapMetal2 = false;
    public bool ScrapMetal3 = false;
    public bool Manual = false;
    public int cORE = 0; //0 = no core, 1 = yes core
    public int Console = 0; // 0 naw, 1 have core, 2 done
    /// <summary>
    /// Becomes 1 only when the terminal is touched while Console is below 2; the good ending needs
    /// Console 2 and Terminal below 2.
    /// </summary>
    public int Terminal = 0;
    public bool TerminalPassword = false;
    public bool ColorPassword = false;

    /// <summary>
    /// Applies one interaction and returns the player's reply. An empty string means a conversation
    /// has started and the caller must freeze movement; any case that breaks or jumps to default
    /// returns fallbackLine. Object flags are set before the stage checks, so even a failed attempt
    /// records that the object was touched.
    /// </summary>
    public string PlayerInteractionDialogue(ItemType ItemUsed, ItemType itemInteracted)
    {
        // Reply for every pair that has no specific response.
        string fallbackLine = "I probably shouldn't mess with this.";

        switch(itemInteracted)
        {
            // Plain objects like this only record their flag and get the fallback line.
            case ItemType.Radio_Dad:
            Radio_Dad = true;
            break;
            case ItemType.Radio_Son:
            Radio_Son = true;
            break;
            case ItemType.OdiJr:
            // First touch moves to stage 1 and plays one of two seven-line talks, depending on
            // whether the Manual has already been examined.
            if(OdiJr == 0)
            {
                OdiJr = 1;
                if(!Manual)
                {
                    SonBubble.new_conversation(() => {SonBubble.new_conversation(() =>{PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrnomanual7);}, Dialogue.odijrnomanual6);}, Dialogue.odijrnomanual5);}, Dialogue.odijrnomanual4);}, Dialogue.odijrnomanual3);}, Dialogue.odijrnomanual2);}, Dialogue.odijrnomanual1);
                    // The empty reply tells PlayerInteract to freeze the players for the
                    // conversation.
                    return "";
                }
                else
                {
                    SonBubble.new_conversation(() => {SonBubble.new_conversation(() =>{PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrmanual7);}, Dialogue.odijrmanual6);}, Dialogue.odijrmanual5);}, Dialogue.odijrmanual4);}, Dialogue.odijrmanual3);}, Dialogue.odijrmanual2);}, Dialogue.odijrmanual1);
                    return "";
                }
            }
            else if(OdiJr == 1)
            {
                // At stage 1 without the Manual, the look-manual talk repeats; its last line joins
                // parts 3 and 4 with a space.
                if(!Manual)
                {
                    if(!Glasses)
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() =>{PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrlookmanual3 + " " + Dialogue.odijrlookmanual4);}, Dialogue.odijrlookmanual2);}, Dialogue.odijrlookmanual1);
                    }
                    else
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() =>{PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrlookmanual3 + " " + Dialogue.odijrlookmanual4);}, Dialogue.odijrlookmanual2);}, Dialogue.odijrlookmanual1);
                    }
                    return "";
                }
                else
                {
                    if(!Glasses)
                    {
                        // With the Manual but not the Glasses, the found-it talk replays and the
                        // stage stays at 1.
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrnomanualfoundit3);}, Dialogue.odijrnomanualfoundit2);}, Dialogue.odijrnomanualfoundit1);
                        return "";
                    }
                    else
                    {
                        // Only using the Glasses advances stage 1; any other item here leaves the
                        // switch at the break below and gets the fallback line.
                        if(ItemUsed == ItemType.Glasses && OdiJr < 2)
                        {
                            SonBubble.new_conversation(() => {PaBubble.new_conversation(() =>{SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.giveodijrtheglasses3);}, Dialogue.giveodijrtheglasses2);}, Dialogue.giveodijrtheglasses1);
                            // PlayerInteract then removes the Glasses from the inventory, since
                            // the Manual is known.
                            OdiJr = 2;
                            interCom = 2;
                            return "";
                        }
                    }
                }
            }
            else if (OdiJr == 2)
            {
                // PlayerInteract checks for stage 2 before calling here, so it has already put the
                // Glasses back in the inventory by the time this moves to 3.
                OdiJr = 3;
                return "Finally I can see.";
            }
            else if(OdiJr == 3)
            {
                // Stage 3 needs the cORE. Its five-line talk also unlocks the Console (Console 1)
                // and sets interCom to 5.
                if(ItemUsed == ItemType.cORE)
                {
                    SonBubble.new_conversation(() => {PaBubble.new_conversation(() =>{SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.givetheoreover5);}, Dialogue.givetheoreover4);}, Dialogue.givetheoreover3);}, Dialogue.givetheoreover2);}, Dialogue.givetheoreover1);
                    OdiJr = 4;
                    interCom = 5;
                    Console = 1;
                    return "";
                }
                else
                {
                    goto default;
                }
            }
            else if(OdiJr == 4)
            {
                // PlayerInteract has already returned the cORE to the inventory for the Console,
                // because it checks for stage 4 before this moves to 5; from stage 5 on, OdiJr
                // gives only the fallback.
                OdiJr = 5;
                return "Great time to get fix'n.";
            }
            else
            {
                goto default;
            }
            break;
            case ItemType.Chest:
            Chest = true;
            break;
            case ItemType.Magazines:
            Magazines = true;
            break;
            case ItemType.Rope:
            Rope = true;
            break;
            case ItemType.Metal_Arm:
            Metal_Arm = true;
            break;
            case ItemType.Gramophone:
            Gramophone = true;
            break;
            case ItemType.Lever:
            Lever = true;
            break;
            case ItemType.Glasses:
            Glasses = true;
            break;
            case ItemType.BagOfTools:
            BagOfTools = true;
            break;
            case ItemType.BlueprintOfEasyAutomation:
            BlueprintOfEasyAutomation = true;
            // Using ScrapMetal3 on the blueprint builds the automaton; any other item only records
            // the blueprint flag.
            if(ItemUsed == ItemType.ScrapMetal3)
            {
                Automaton = true;
                return "I did it. I built an automaton. Now to get the ore for the core.";
            }
            else
            {
                goto default;
            }
            case ItemType.VeinOfCoal:
            VeinOfCoal = true;
            // Once the automaton is built, using the Automaton item on the vein yields the core,
            // and PlayerInteract swaps the Automaton item for a cORE.
            if(Automaton)
            {
                if(ItemUsed == ItemType.Automaton)
                {
                    cORE = 1;
                    return "I got the core!";
                }
                else
                {
                    goto default;
                }
            }
            else
            {
                // Without the automaton, the vein talks only after the need-new-core talk has set
                // interCom to 3. The first visit plays the nine-line ore talk and moves to 4, and
                // every later visit replays the five-line frustrated talk.
                if(interCom == 3)
                {
                    SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.neednewcorenowfoundore9);}, Dialogue.neednewcorenowfoundore8);}, Dialogue.neednewcorenowfoundore7);}, Dialogue.neednewcorenowfoundore6);}, Dialogue.neednewcorenowfoundore5);}, Dialogue.neednewcorenowfoundore4);}, Dialogue.neednewcorenowfoundore3);}, Dialogue.neednewcorenowfoundore2);}, Dialogue.neednewcorenowfoundore1);
                    interCom = 4;
                    return "";
                }
                else if(interCom == 4)
                {
                    SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.dadgetsfrustrated5);}, Dialogue.dadgetsfrustrated4);}, Dialogue.dadgetsfrustrated3);}, Dialogue.dadgetsfrustrated2);}, Dialogue.dadgetsfrustrated1);
                    return "";
                }
                else
                {
                    goto default;
                }
            }
            // Scrap pieces return their own line instead of a conversation, so the players are not
            // frozen.
            case ItemType.ScrapMetal1:
            ScrapMetal1 = true;
            return "Ooooo Piece of Scrap Metal";
            case ItemType.ScrapMetal2:
            ScrapMetal2 = true;
            return "Ooooo Piece of Scrap Metal";
            case ItemType.ScrapMetal3:
            ScrapMetal3 = true;
            return "Ooooo Piece of Scrap Metal";
            case ItemType.Manual:
            Manual = true;
            // Examining the Manual at stage 0 gives only the fallback. At stage 1 it plays the
            // found-it talk, or the odijrgivemetheglasses talk if the Glasses are already known.
            if(OdiJr != 0)
            {
                if(OdiJr == 1)
                {
                    if(!Glasses)
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrnomanualfoundit3);}, Dialogue.odijrnomanualfoundit2);}, Dialogue.odijrnomanualfoundit1);
                        return "";
                    }
                    else
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.odijrgivemetheglasses3);}, Dialogue.odijrgivemetheglasses2);}, Dialogue.odijrgivemetheglasses1);
                        return "";
                    }
                    
                }
                else if(OdiJr == 3 && Automaton == false && ItemUsed == ItemType.Glasses)
                {
                    // Reached at stage 3, before the automaton exists and only with the Glasses
                    // used. If the vein has already been touched, the twelve-line talk plays
                    // instead of the four-line one; both set interCom to 3, which unlocks the ore
                    // talk at the vein.
                    if(!VeinOfCoal)
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.neednewcoredontknowore4 + Dialogue.neednewcoredontknowore5);}, Dialogue.neednewcoredontknowore3);}, Dialogue.neednewcoredontknowore2);}, Dialogue.neednewcoredontknowore1);
                        interCom = 3;
                        return "";
                    }
                    else
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.neednewcoreknowore12);}, Dialogue.neednewcoreknowore11);}, Dialogue.neednewcoreknowore10);}, Dialogue.neednewcoreknowore9);}, Dialogue.neednewcoreknowore8);}, Dialogue.neednewcoreknowore7);}, Dialogue.neednewcoreknowore6);}, Dialogue.neednewcoreknowore5);}, Dialogue.neednewcoreknowore4);}, Dialogue.neednewcoreknowore3);}, Dialogue.neednewcoreknowore2);}, Dialogue.neednewcoreknowore1);
                        interCom = 3;
                        return "";
                    }
                    
                }
                else
                {
                    goto default;
                }
            }
            else
            {
                goto default;
            }
            case ItemType.Intercom:
            // The intercom answers only from stage 2. If neither the vein nor the automaton is
            // known, it plays the same need-new-core talk as the Manual route and sets interCom to
            // 3.
            if(OdiJr >= 2)
            {
                if(!VeinOfCoal)
                {
                    if(!Automaton)
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.neednewcoredontknowore4 + Dialogue.neednewcoredontknowore5);}, Dialogue.neednewcoredontknowore3);}, Dialogue.neednewcoredontknowore2);}, Dialogue.neednewcoredontknowore1);
                        interCom = 3;
                        return "";
                    }
                    else
                    {
                        goto default;
                    }
                }
                else
                {
                    if(Automaton)
                    {
                        // Once both the vein and the automaton are known, and only at interCom 4,
                        // the talk depends on Terminal: 0 plays the five-line
                        // yhaventwewonbutnoterminal set, and 1 plays the twelve-line
                        // yhaventwewonbutsawterminal set.
                        if(interCom == 4)
                        {
                            if(Terminal == 0)
                            {
                                PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.yhaventwewonbutnoterminal5);}, Dialogue.yhaventwewonbutnoterminal4);}, Dialogue.yhaventwewonbutnoterminal3);}, Dialogue.yhaventwewonbutnoterminal2);}, Dialogue.yhaventwewonbutnoterminal1);
                                return "";
                            }
                            else if(Terminal == 1)
                            {
                                SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.yhaventwewonbutsawterminal12);}, Dialogue.yhaventwewonbutsawterminal11);}, Dialogue.yhaventwewonbutsawterminal10);}, Dialogue.yhaventwewonbutsawterminal9);}, Dialogue.yhaventwewonbutsawterminal8);}, Dialogue.yhaventwewonbutsawterminal7);}, Dialogue.yhaventwewonbutsawterminal6);}, Dialogue.yhaventwewonbutsawterminal5);}, Dialogue.yhaventwewonbutsawterminal4);}, Dialogue.yhaventwewonbutsawterminal3);}, Dialogue.yhaventwewonbutsawterminal2);}, Dialogue.yhaventwewonbutsawterminal1);
                                return "";
                            }
                            else
                            {
                                goto default;
                            }
                        }
                        else
                        {
                            goto default;
                        }
                    }
                    else
                    {
                        goto default;
                    }
                }
            }
            else
            {
                goto default;
            }
            case ItemType.Automaton:
            Automaton = true;
            break;
            case ItemType.Console:
            // Console 0 means OdiJr has not yet taken the core, so every attempt gets the
            // fallback. At 1 only the cORE installs it and moves it to 2, and PlayerInteract then
            // removes the cORE.
            if(Console != 0)
            {
                if(Console == 1)
                {
                    if(ItemUsed == ItemType.cORE)
                    {
                        PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.paputsitin4);}, Dialogue.paputsitin3);}, Dialogue.paputsitin2);}, Dialogue.paputsitin1);
                        Console = 2;
                        return "";
                    }
                    else if(ItemUsed == ItemType.Automaton)
                    {
                        goto default;
                    }
                    else
                    {
                        goto default;
                    }
                }
                else if(Console == 2)
                {
                    if(Terminal == 1)
                    {
                        PaBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {EnableMovement();}, Dialogue.yhaventwewonbutsawterminal10);}, Dialogue.yhaventwewonbutsawterminal9);}, Dialogue.yhaventwewonbutsawterminal8);}, Dialogue.yhaventwewonbutsawterminal7);}, Dialogue.yhaventwewonbutsawterminal6);}, Dialogue.yhaventwewonbutsawterminal5);}, Dialogue.yhaventwewonbutsawterminal4);}, Dialogue.yhaventwewonbutsawterminal3);
                        return "";
                    }
                    else if(Terminal == 0)
                    {
                        SonBubble.new_conversation(() => {PaBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {SonBubble.new_conversation(() => {EnableMovement();}, Dialogue.yhaventwewonbutnoterminal5);}, Dialogue.yhaventwewonbutnoterminal4);}, Dialogue.yhaventwewonbutnoterminal3);}, Dialogue.yhaventwewonbutnoterminal2);}, Dialogue.yhaventwewonbutnoterminal1);
                        return "";
                    }
                    else
                    {
                        goto default;
                    }
                }
                else
                {
                    goto default;
                }
            }
            else
            {
                goto default;
            }
            case ItemType.Terminal:
            // With the console fixed, the terminal starts the good ending. Touching it earlier
            // only records Terminal 1, which changes the later intercom and console talks, and
            // gives the fallback line.
            if(Console == 2 && Terminal < 2)
            {
                // The empty reply freezes the players, and no callback unfreezes them before the
                // scene reloads.
                StartCoroutine(EndingScreen(GoodEnding));
                return "";
            }
            else if(Console < 2)
            {
                Terminal = 1;
                goto default;
            }
            else if(Terminal == 2)
            {
                goto default;
            }
            else
            {
                goto default;
            }
            case ItemType.Locker:
            // Only the ColorPassword item used on the locker starts the BadEndingPa sequence.
            if(ItemUsed == ItemType.ColorPassword) //bad ending 1
            {
                StartCoroutine(EndingScreen(BadEndingPa));
                return "";
            }
            else
            {
                goto default;
            }
            case ItemType.Boulders:
            // Only the BagOfTools used on the boulders starts the BadEndingSon sequence.
            if(ItemUsed == ItemType.BagOfTools)
            {
                 StartCoroutine(EndingScreen(BadEndingSon));
                 return "";
            }
            else
            {
                goto default;
            }
            default:
            break;
        }
        return fallbackLine;
    }
    /// <summary>
    /// Switches to the ending camera and shows each card for four seconds, hiding the previous card
    /// first, so three cards take twelve seconds. The last card is then hidden and the active scene
    /// is reloaded by build index. The array needs at least one card, because the last element is
    /// indexed after the loop.
    /// </summary>
    public IEnumerator EndingScreen(GameObject[] endingCards)
    {
        endCam.enabled = true;
        for(int i = 0; i < endingCards.Length; i++)
        {
            if(i != 0)
            {
                endingCards[i-1].SetActive(false);
            }
            endingCards[i].SetActive(true);
            yield return new WaitForSeconds(4);
        }
        endingCards[endingCards.Length - 1].SetActive(false);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
