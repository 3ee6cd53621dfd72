using UnityEngine;

/// <summary>
/// Follows its original parent at a fixed offset, keeps the view inside the corner markers, and
/// zooms out to a level-wide view while the zoom axis is held.
/// </summary>
public class CameraFollowBehavior : MonoBehaviour
{
	public Transform top_left_corner;
	public Transform bottom_right_corner;
	private float x_low;
	private float x_high;
	private float y_low;
	private float y_high;
	private Transform tf;
	private Camera cam;
	private Transform parent;
	private Vector3 offset;
	private float width;
	private float height;
	private float width_frac = 1, height_frac = 1;
	private float fov = 120;
	public AnimationCurve ac;
	public float snap_time = 1;
	public string zoom_axis;
	private Vector3 zoom_pos;
	private float starting_fov;
	private float zoom_timer;

	// Start is called before the first frame update
	void Start()
    {
		cam = GetComponent<Camera>();
		tf = GetComponent<Transform>();
		// The parent and local offset are captured before detaching, because follow() places the
		// camera from them every frame.
		parent = tf.parent;
		offset = tf.localPosition;
		starting_fov = cam.fieldOfView;

		//Decouple from parent.
		tf.parent = null;

		//Get Screen dimensions
		Resolution res = Screen.currentResolution;
		// res.width is an int, so this divides as integers. For 1920x1080, width is (1920-100)/2 =
		// 910, width_frac is 1, and height_frac is 1080/910, about 1.19.
		width = (res.width - 100)/2;
		height = res.height;
		if(width/height > 1)
		{
			width_frac = width/height;
		}
		else
		{
			width_frac = 1;
		}
		if (height / width > 1)
		{
			height_frac = height / width;
		}
		else
		{
			height_frac = 1;
		}

		//Get boundaries
		x_low = top_left_corner.position.x;
		// The top-left marker gives the low x and high y; the bottom-right marker gives the high x
		// and low y.
		x_high = bottom_right_corner.position.x;
		y_low = bottom_right_corner.position.y;
		y_high = top_left_corner.position.y;

		//Zoom into the center in general
		zoom_pos.x = (x_high + x_low) / 2;
		zoom_pos.y = (y_high + y_low) / 2;
		zoom_pos.z = tf.position.z;


		//calculate zoom in value
		float level_width = x_high - x_low;
		float level_height = y_high - y_low;
		float half_short_side = (level_width < level_height) ? level_width : level_height;
		half_short_side /= 2;
		// The field of view that fits half the shorter level side at the camera's distance, plus 4
		// degrees of margin. For example, a 40x20 level with the camera at z=-10 gives half = 10,
		// atan(1) = 45°, times 2 = 90, plus 4 = 94.
		this.fov = (Mathf.Abs(Mathf.Atan(half_short_side / Mathf.Abs(tf.position.z))) * Mathf.Rad2Deg) * 2;
		this.fov += 4f;
	}

	// Update is called once per frame
	void Update()
    {
		Vector3 pos = this.follow();
		zoom(pos);

	}

	Vector3 follow()
	{
		//move to its basic position over object
		tf.position = parent.position + offset;

		//calculate offset
		float dist = Mathf.Abs(tf.position.z);
		float fov_ang = Mathf.Deg2Rad * this.starting_fov;
		// Half the visible extent at the starting field of view. It is scaled by the aspect
		// fractions below to get the margin kept from each edge.
		float opp = dist * Mathf.Tan(fov_ang / 2);
		float bound_width = opp * width_frac;
		float bound_height = opp * height_frac;

		//clamp to boundary
		Vector3 pos = tf.position;
		// Pulls the camera in by that margin so the view never shows past the corners.
		pos.x = Mathf.Clamp(pos.x, x_low + bound_width, x_high - bound_width);
		pos.y = Mathf.Clamp(pos.y, y_low + bound_height, y_high - bound_height);

		return pos;
	}

	void zoom(Vector3 starting_pos)
	{
		//When zoom axis
		if (Input.GetAxis(zoom_axis) != 0)
		{
			// The timer ramps up to snap_time while the axis is held and back down to 0 when
			// released, so zooming out and back in both run through the same curve.
			zoom_timer += Time.deltaTime;
			if (zoom_timer > snap_time) zoom_timer = snap_time;
		}
		else
		{
			zoom_timer -= Time.deltaTime;
			if (zoom_timer < 0) zoom_timer = 0;
		}

		//proceed from there
		if (zoom_timer > 0)
		{
			//time in range [0,1]
			float normalized_time = zoom_timer/ snap_time;
			//get value of normalized time
			float zoom_lerp_val = ac.Evaluate(normalized_time);
			
			//lerp fov
			cam.fieldOfView = (this.fov - this.starting_fov)* zoom_lerp_val + this.starting_fov;

			//lerp position
			Vector3 pos = (zoom_pos - starting_pos) * zoom_lerp_val + starting_pos;
			// Keeps the follow depth so only x and y blend toward the level center.
			pos.z = starting_pos.z;
			transform.position = pos;
		}
		else
		{
			//Just revert back to starting position
			cam.fieldOfView = starting_fov;
			transform.position = starting_pos;
		}
	}
}
