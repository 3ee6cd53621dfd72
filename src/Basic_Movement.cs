/*
 * Moves a top-down 2D body from two input axes and keeps the Animator and sprite on the child
 * "Visual" object in step with it. Each frame Update reads both axes. Normally it moves the body;
 * while freeze_player is set, it holds the body still and turns the axes into one-step menu
 * directions stored in vert_dir and horiz_dir.
 */
using UnityEngine;

public class Basic_Movement : MonoBehaviour
{
	public string vertical_axis, horizontal_axis;
	[SerializeField]
	private float move_spd = 7;
	private Rigidbody2D rb2;
	private Animator animator;
	public bool freeze_player = false;
	private bool vert_zero = true, horiz_zero = true;
	public int vert_dir = 0, horiz_dir = 0;
	private SpriteRenderer sr;

	// Start is called before the first frame update
	void Start()
    {
		rb2 = GetComponent<Rigidbody2D>();
		animator = transform.Find("Visual").GetComponent<Animator>();
		sr = transform.Find("Visual").GetComponent<SpriteRenderer>();
	}

    // Update is called once per frame
    void Update()
    {
		float vert = Input.GetAxis(vertical_axis);
		float horiz = Input.GetAxis(horizontal_axis);

		// While frozen, the body stands still and the sticks drive menu selection instead.
		if (freeze_player)
		{
			rb2.velocity = new Vector2(0, 0);
			animator.SetBool("iswalking", false);
			menu(vert, horiz);
			return;
		}

		move(vert, horiz);
    }

	/// <summary>
	/// A direction registers once for each push past 0.5. The latch resets only when the axis falls
	/// back to 0.5 or below, and this class does not clear vert_dir or horiz_dir afterwards.
	/// </summary>
	void menu(float vert, float horiz)
	{

		if (Mathf.Abs(vert) > 0.5)
		{
			if (vert_zero)
			{
				vert_dir = (vert > 0) ? 1 : -1;
				vert_zero = false;
			}
		}
		else
		{
			vert_zero = true;
		}

		if (Mathf.Abs(horiz) > 0.5)
		{
			if (horiz_zero)
			{
				horiz_dir = (horiz > 0) ? 1 : -1;
				horiz_zero = false;
			}
		}
		else
		{
			horiz_zero = true;
		}

	}

	void move(float vert, float horiz)
	{
		rb2.velocity = new Vector2(horiz * move_spd, vert * move_spd);
		if (vert != 0 || horiz != 0)
		{
			// If both magnitudes are equal and nonzero, e.g. 0.7 and 0.7, neither branch runs, so
			// the animator bools keep last frame's values.
			if (Mathf.Abs(vert) > Mathf.Abs(horiz))
			{
				animator.SetBool("iswalking", true);
				animator.SetBool("issideways", false);
			}
			if (Mathf.Abs(horiz) > Mathf.Abs(vert))
			{
				if (horiz < 0)
				{
					sr.flipX = false;
				}
				else
				{
					sr.flipX = true;
				}
				animator.SetBool("issideways", true);
				animator.SetBool("iswalking", false);
			}
		}
		if (vert == 0 && horiz == 0)
		{
			animator.SetBool("iswalking", false);
			animator.SetBool("issideways", false);
		}
	}
}
