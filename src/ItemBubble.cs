/*
 * Pops an object in and out: while Visible is true a timer climbs toward pop_time, otherwise it
 * falls back to zero, and an AnimationCurve of that fraction moves the object between a collapsed
 * state and its editor-set scale and position.
 */
using UnityEngine;

public class ItemBubble : MonoBehaviour
{
    Vector3 start_size = new Vector3(0,0,1);
    Vector3 end_size;
    Vector3 diff_size;

    Vector3 start_pos = new Vector3(0,0,0);
    Vector3 end_pos;
    Vector3 diff_pos;

    Transform tm;

    public AnimationCurve ac;
    public float pop_time = 0.75f;
    public float type_spd = 0.1f;

    float timer = 0;
    const int chars_per_line = 18;

    public bool Visible {
        get;
        set;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Saves the editor scale and position as the open state, then collapses the object to
        // scale (0,0,1) at its parent's origin.
        tm = GetComponent<Transform>();
        end_size = tm.localScale;
        tm.localScale = start_size;
        diff_size = end_size - start_size;

        end_pos = tm.localPosition;
        tm.localPosition = start_pos;
        diff_pos = end_pos - start_pos;
    }

    // Update is called once per frame
    void Update()
    {
        if(Visible) {
            timer += Time.deltaTime;
        } else {
            timer -= Time.deltaTime;
        }

        // Because of the clamp, hiding partway through reverses from the current point; with
        // pop_time 0.75, 0.375 s of visibility gives a curve input of 0.5.
        timer = Mathf.Clamp(timer, 0, pop_time);

        float time = timer / pop_time;
        time = Mathf.Clamp(time, 0, 1);
        float curve_value = ac.Evaluate(time);

        tm.localPosition = diff_pos * curve_value + start_pos;
        tm.localScale = diff_size * curve_value + start_size;
    }
}
