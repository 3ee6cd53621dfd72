/*
 * Marks an object the player can use: trigger contacts from Player-tagged colliders fire the enter
 * and exit events, while PlayerInteract invokes playerInteract and passes itemType to the game
 * manager.
 */
using UnityEngine;
using UnityEngine.Events;

public class ItemInteract : MonoBehaviour
{
    public UnityEvent playerEnterEvent;
    public UnityEvent playerExitEvent;
    public UnityEvent playerInteract;

    public ItemType itemType = ItemType.None;

    void OnTriggerEnter2D(Collider2D collision) {
        if(collision.gameObject.tag == "Player") {
            playerEnterEvent.Invoke();
        }
    }

    void OnTriggerExit2D(Collider2D collision) {
        if(collision.gameObject.tag == "Player") {
            playerExitEvent.Invoke();
        }
    }
}
