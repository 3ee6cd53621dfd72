using UnityEngine;

/// <summary>
/// Lower feet draw in front: the y of -1.5 gives order 150, y of 2 gives -200. Values are truncated
/// toward zero, so steps smaller than 0.01 share an order.
/// </summary>
public class LayerSorting : MonoBehaviour
{
    SpriteRenderer sr;

    float mult = -100.0f;

    public Transform feet;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        sr.sortingOrder = (int)(feet.position.y * mult);
    }
}
