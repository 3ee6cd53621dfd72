/*
 * While this object touches a collider tagged Radio, each press on the input axis moves the audio
 * manager to its next channel. The axis must return to zero between presses.
 */
using UnityEngine;

public class ActivateRadio : MonoBehaviour
{

	public audio_manager am;
	public string input_axis = "";
	bool back_to_zero = false;

	private void Update()
	{
		if(Input.GetAxis(input_axis) == 0)
		{
			back_to_zero = true;
		}
	}

	private void OnTriggerStay2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "Radio" && Input.GetAxis(input_axis) != 0 && back_to_zero)
		{
			am.next_audio_channel();
			back_to_zero = false;
		}
	}
}
