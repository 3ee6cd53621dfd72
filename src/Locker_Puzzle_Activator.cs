/*
 * Shows or hides a color puzzle bar each time the player presses action inside this trigger, and
 * freezes their movement while it is shown. Closing it with panel colors 2, 0, 1 reports the
 * solved locker to GameManager and deactivates this object.
 */
using UnityEngine;

public class Locker_Puzzle_Activator : MonoBehaviour
{
	public GameObject puzzlebar;
	bool is_active = false;

	public PuzzleBar pb;
	bool finished = false;

	// Start is called before the first frame update
	void Start()
    {
        puzzlebar.SetActive(is_active);
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
		if (collision.gameObject.tag == "Player")
		{
			// The collider tagged Player is a child; its parent carries the interaction and
			// movement components.
			GameObject player = collision.transform.parent.gameObject;
			PlayerInteract pi = player.GetComponent<PlayerInteract>();
			Basic_Movement bm = player.GetComponent<Basic_Movement>();
			if (pi.action_button_down)
            {
				is_active = !is_active;
				puzzlebar.SetActive(is_active);
				bm.freeze_player = is_active;
                if (!is_active && pb.panel_colors[0] == 2 && pb.panel_colors[1] == 0 && pb.panel_colors[2] == 1)  //correct color assortment
                {
					finished = true;
					GameManager.singleton.PlayerInteractionDialogue(ItemType.ColorPassword, ItemType.Locker);
					gameObject.SetActive(false);
				}
			}
		}
	}
}
