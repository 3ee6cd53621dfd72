/*
 * Connects player input to the game manager. Pressing the action button while touching an
 * ItemInteract trigger, or combining items in the inventory, calls Interact with the selected item
 * and the target type. Interact adjusts the inventory around the GameManager call, freezes every
 * player when the reply is empty, and otherwise shows the reply in this player's bubble.
 */
using UnityEngine;

public class PlayerInteract : MonoBehaviour
{
    public PlayerObjectSelection objectSelection;

    public TextBubble textBubble;

    public string PlayerInputPrefix;

    public Basic_Movement movement;

    public bool action_button_down = false;
    void OnEnable() {
        if(objectSelection) {
            // Inventory combinations take the same path as touching an object; opening the
            // inventory freezes this player's movement and closing it unfreezes it.
            objectSelection.combinedItems += Interact;
            objectSelection.StartedAccessingInventory += () => {
                movement.freeze_player = true;
            };
            objectSelection.StoppedAccessingInventory += () => {
                movement.freeze_player = false;
            };
        }
    }

    void OnDisable() {
        if(objectSelection) {
            objectSelection.combinedItems -= Interact;
            
        }
    }

    void OnTriggerStay2D(Collider2D collision) {
        // Checked inside OnTriggerStay2D, so a press counts only on a physics step that falls on
        // the frame it happened, and only while the player is touching a trigger.
        // A press while frozen still reaches the locker's colour bar, but starts no use.
        if(Input.GetButtonDown(PlayerInputPrefix + "Fire1") && !objectSelection.IsAccessingInventory){
            ItemInteract interact = collision.gameObject.GetComponent<ItemInteract>();
            if(interact && !movement.freeze_player) {
                interact.playerInteract.Invoke();
                Interact(objectSelection.ItemTypeSelected, interact.itemType);
            }
            // True only on a physics step that saw the press, and false on every other step with a
            // contact.
            action_button_down = true;
        }
        else
        {
            action_button_down = false;
        }
    }

    void Interact(ItemType itemUsed, ItemType itemInteracted) {
        // These grants must come before PlayerInteractionDialogue, which moves OdiJr from 2 to 3
        // and from 4 to 5; checked afterwards, the stages would already have passed.
        if(itemInteracted == ItemType.OdiJr && GameManager.singleton.OdiJr == 2)
        {
            objectSelection.AddItem(ItemType.Glasses);
        }
        if(itemInteracted == ItemType.OdiJr && GameManager.singleton.OdiJr == 4)
        {
            objectSelection.AddItem(ItemType.cORE);
        }
        string response = GameManager.singleton.PlayerInteractionDialogue(itemUsed, itemInteracted);
        // An empty reply means a conversation chain has started, so every player stays frozen
        // until its final callback calls EnableMovement.
        if(response == "")
        {
            Basic_Movement[] players = FindObjectsOfType<Basic_Movement>();
            foreach(Basic_Movement p in players)
            {
                p.freeze_player = true;
            }
        }
        else
        {
            textBubble.new_text(response);
        }
        if(itemUsed == ItemType.Glasses && itemInteracted == ItemType.OdiJr && GameManager.singleton.Manual) //removing glasses since I'm using them to fix odi
        {
            objectSelection.RemoveItem(ItemType.Glasses);
        }
        // The inventory follows the story after the call: the Automaton used on the vein becomes a
        // cORE, and a cORE used on OdiJr or the Console is consumed.
        if(itemUsed == ItemType.Automaton && itemInteracted == ItemType.VeinOfCoal)
        {
            objectSelection.RemoveItem(ItemType.Automaton);
            objectSelection.AddItem(ItemType.cORE);
        }
        if(itemUsed == ItemType.cORE && itemInteracted == ItemType.OdiJr)
        {
            objectSelection.RemoveItem(ItemType.cORE);
        }
        if(itemInteracted == ItemType.Console && itemUsed == ItemType.cORE)
        {
            objectSelection.RemoveItem(ItemType.cORE);
        }
        // Selections are cleared after every interaction, whatever the reply.
        objectSelection.ReleaseSelections();
    }
}
