/*
 * Scales this object's width by a curve whose input is the horizontal gap between two cameras as a
 * fraction of the span given by bounds. Height and depth keep their starting scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraBar : MonoBehaviour
{

    Vector3 initialScale = new Vector3(1,1,1);
	public AnimationCurve curve;
	public Vector2 bounds;
	public Transform cam1, cam2;
	float barWidth, levelDist;

	public void Start()
	{
		levelDist = Mathf.Abs(bounds.x - bounds.y);
		initialScale = transform.localScale;
	}

	// Update is called once per frame
	void Update()
    {
		float dist = Mathf.Abs(cam1.transform.position.x - cam2.transform.position.x);
		// For example, with bounds (0, 40) and cameras 10 apart, the curve is evaluated at 0.25.
		barWidth = curve.Evaluate(dist/levelDist);
		transform.localScale = new Vector3(barWidth * initialScale.x, initialScale.y, initialScale.z);
	}
}
