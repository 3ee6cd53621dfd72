/*
 * Slides this object between t1 and t2 over two seconds. It reverses on each T key press or
 * move_odi call that arrives after the previous move has finished; calls made during a move are
 * ignored.
 */
using UnityEngine;

public class OdiMove : MonoBehaviour
{
    public Transform t1;
    public Transform t2;

    Vector3 start;
    Vector3 end;

    float move_time = 2.0f;

    Transform tf;

    float timer;

    // Start is called before the first frame update
    void Start()
    {
        tf = GetComponent<Transform>();
        start = t2.position;
        end = t1.position;
        // Because the timer starts full, the first Update places the object at t1 without
        // animating.
        timer = move_time;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.T))
        {
            move_odi();
        }

        timer += Time.deltaTime;
        if(timer >= move_time) {
            tf.position = end;
            return;
        }

        float time = timer / move_time;

        // The move is linear, so a timer of one second puts the object halfway.
        tf.position = (end - start) * time + start;
    }

    public void move_odi() {
        if(timer < move_time) {
            return;
        }
        Vector3 temp = start;
        start = end;
        end = temp;
        timer = 0;
    }
}
