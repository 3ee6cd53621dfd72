/*
 * Switches among three states by muting or unmuting the second and third AudioSource on this
 * object. next_audio_channel only changes the index, and Update applies the volumes each frame.
 */
using UnityEngine;

public class audio_manager : MonoBehaviour
{
    AudioSource[] aus;
    int channel = 0;
    // Start is called before the first frame update
    void Start()
    {
        // This object needs at least three AudioSource components, since indices 1 and 2 are used.
        aus = GetComponents<AudioSource>();
        aus[1].volume = 0;
        aus[2].volume = 0;
    }

    public void next_audio_channel()
	{
        channel += 1;
        // The index wraps 0, 1, 2, 0: from 2, adding one gives 3, and 3 % 3 is 0.
        channel %= 3;
        Debug.Log("Next Channel: " + channel);
	}

    // Update is called once per frame
    void Update()
    {
        if(channel == 0)
		{
            aus[1].volume = 0;
            aus[2].volume = 0;
		}
        if(channel == 1)
		{
            aus[1].volume = 1;
            aus[2].volume = 0;
        }
        if(channel == 2)
		{
            aus[1].volume = 0;
            aus[2].volume = 1;
        }

    }
}
