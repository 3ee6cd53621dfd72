using UnityEngine;

public class PlayerSpeech : MonoBehaviour
{
	AudioSource aus;
	public AudioClip[] clips;

	int clip_index = 0;

	// Start is called before the first frame update
	void Start()
    {
		aus = GetComponent<AudioSource>();
	}

    // Update is called once per frame
    void Update()
    {
		// talk_time counts down. After speak(0, …) the clip stops on the second frame, once the
		// time drops below zero.
		if(talk_time < 0)
        {
			aus.Stop();
        }
		talk_time -= Time.deltaTime;
	}

	float talk_time = 0;
	public void speak(float time, int index)
    {
		// An index of -1 picks a random clip.
		if (index == -1)
			index = UnityEngine.Random.Range(0, clips.Length);
		aus.pitch = UnityEngine.Random.Range(0.8f, 1.0f);
		aus.clip = clips[index];
		talk_time = time;
		aus.Play();
	}
}
