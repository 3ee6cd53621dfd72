/*
 * Puts a speech canvas and its bubble sprite on one sorting layer, with the sprite one order lower
 * so the canvas draws over it; the defaults give -1 and -2.
 */
using UnityEngine;

public class MeshTo_UI : MonoBehaviour
{
    public Canvas speech_canvas;
    public SpriteRenderer speech_bubble;

    public int sorting_order = -1;
    public string sorting_layer_name = "UI";

    // Start is called before the first frame update
    void Start()
    {
        speech_canvas.sortingLayerName = sorting_layer_name;
        speech_canvas.sortingOrder = sorting_order;

        speech_bubble.sortingLayerName = sorting_layer_name;
        speech_bubble.sortingOrder = sorting_order - 1;
    }
}
