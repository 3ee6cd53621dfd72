using UnityEngine;
using TMPro;

public class SetInteractButton : MonoBehaviour
{
	public TextMeshProUGUI interact_text;
	Transform tf;
	// Start is called before the first frame update
	void Start()
    {
        tf = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // The label depends on which side of x = -5.25 this object stands.
        if(tf.position.x < -5.25f)  //taken from half the distance between cameras
        {
			interact_text.SetText("left ctrl");
		}
		else
        {
			interact_text.SetText("right ctrl");
		}
    }
}
