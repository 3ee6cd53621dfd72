using System;
using UnityEngine;
using TMPro;

/// <summary>
/// Pops the bubble open along a curve, then types words one letter at a time onto two lines of at
/// most 18 characters each.
/// </summary>
public class TextBubble : MonoBehaviour
{
	Vector3 start_size = new Vector3(0, 0, 1);
	Vector3 end_size, diff_size;
	Vector3 start_pos = new Vector3(0, 0, 0);
	Vector3 end_pos, diff_pos;
	Transform tm;
	public AnimationCurve ac;
	public float pop_time = 0.75f;
	float timer = 0.0f;

    public TextMeshProUGUI line1, line2;
    string target_text = "";
    string[] target_list = new string[0];
    int list_id = 0;
    const int chars_per_line = 18;
    int curr_letter = 0;
    int curr_page = 0;
    float type_timer = 0.0f;
    public float type_spd = 0.1f;
    Action conv_callback;
    public bool setMyText = false;

    string first = "";
    string second = "";

    PlayerSpeech audio_speech;

    public string input_axis;

	// Start is called before the first frame update
	void Start()
    {
		tm = GetComponent<Transform>();
		audio_speech = tm.parent.GetComponent<PlayerSpeech>();
		// The authored scale and position are the open state. The bubble starts at zero scale at
		// the parent's origin.
		end_size = tm.localScale;
		tm.localScale = start_size;
		diff_size = end_size - start_size;

		end_pos = tm.localPosition;
		tm.localPosition = start_pos;
		diff_pos = end_pos - start_pos;

		clear();
    }

    // Update is called once per frame
    void Update()
    {
        //interact with the text box to go to the next line
		bool next_line = Input.GetAxis(input_axis) > 0;

        //if we aren't done with all of the text
        if (list_id < target_list.Length)
        { 
            // One letter is typed every type_spd seconds. The pop timer only grows while text is
            // typing.
            if (type_timer >= type_spd)
            {
                type_timer = 0.0f;
                talk(next_line);
            }
            type_timer += Time.deltaTime;
            timer += Time.deltaTime;
        }
        else
        {
            if (next_line)
            {
                // talk leaves list_id at Length. One more press pushes it past Length, and the
                // bubble then shrinks closed.
                list_id++;
            }
            if (list_id > target_list.Length)//we are at the end of the text, so let the text box close
            {
                timer -= Time.deltaTime;
            }
        }

        timer = Mathf.Clamp(timer, 0, pop_time);

        // The callback runs once the bubble is fully closed. If it sets no new text, it is cleared
        // so it won't fire again.
        if(timer <= 0 && conv_callback != null)
        {
            target_text = "";
            conv_callback();
            if(target_text == "")   //text wasn't assigned
                conv_callback = null;
        }

        line1.SetText(first);
        line2.SetText(second);

        popup_bubble();
	}

	void popup_bubble()
    {
		timer = Mathf.Clamp(timer, 0, pop_time);
		// Fraction of the pop animation. For example, a timer of 0.375 with pop_time 0.75 gives
		// 0.5 on the curve.
		float cur_time = timer / pop_time;
		cur_time = Mathf.Clamp(cur_time, 0, 1);
		float multi = ac.Evaluate(cur_time);
		tm.localPosition = (diff_pos * multi) + start_pos;
		tm.localScale = (diff_size * multi) + start_size;
	}

    #region CALL FUNCTIONS
    //new_conversation() -> to be used when a player has clicked on an npc to start dialogue, needs a function to callback when text is finished
    public void new_conversation(Action cb_func, string text)
    {
        conv_callback = cb_func;
        set_text(text);
    }
    //new_text() -> to be used for seamless conversations, will not set text if there is an ongoing conversation. Good for quick statements
    public void new_text(string text)
    {
        if (conv_callback != null)
            return;
        set_text(text);
    }
    #endregion

    void set_text(string text)
    {
        setMyText = true;
        // Empty text keeps the current text. target_text then stays empty, which clears a pending
        // callback.
        if (text.Equals(""))
            return;
		clear();
        target_text = text;
        split_text();
		audio_speech.speak(1f, -1);
	}

    void split_text()
    {
        // Each word keeps a trailing space, which counts toward the line length.
        target_list = target_text.Split(' ');
        for (int i = 0; i < target_list.Length; i++)
        {
            target_list[i] = target_list[i] + " ";
        }
    }

    void clear()
    {
        first = "";
        second = "";
        curr_letter = 0;
        curr_page = 0;
        list_id = 0;
    }

    void talk(bool nextline)
    {
        if(curr_letter >= target_list[list_id].Length)
        {
            //path 1, reached the end of the text
            if (list_id + 1 >= target_list.Length)//if this was the last word, we're done!
            {
                list_id++;
                audio_speech.speak(0f, -1);
                return;
            }

            //path 2, getting ready to move on to next line
            if (second.Length + target_list[list_id+1].Length > chars_per_line)
            {
                if (!nextline)//player isn't ready to go to next line yet
                    return;
                first = second;
                second = "";
                audio_speech.speak(1f, -1);
            }
            curr_letter = 0;
            list_id++;
        }
        second += target_list[list_id][curr_letter++];
    }
}
