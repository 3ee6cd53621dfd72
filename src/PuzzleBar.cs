using UnityEngine;

public class PuzzleBar : MonoBehaviour
{
	public SpriteRenderer[] panels;        //objects for setting the color
	public SpriteRenderer[] highlights;    //objects for highlighting the current panel
	int panel_index = 0;
	public int[] panel_colors;
	public Color[] colors = new Color[3];

	int color_index;

	public Basic_Movement dad_move;

	// Start is called before the first frame update
	void Start()
    {
		// There is one color slot per panel. Every panel starts at color 0.
		panel_colors = new int[panels.Length];
		for (int i = 0; i < panels.Length; i++)
        {
			panel_colors[i] = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {

		panel_index += dad_move.horiz_dir;
		// C# % keeps the sign of a negative number, so the index is lifted into range first. For
		// example, -1 with 3 panels becomes 2.
		while (panel_index < 0)
			panel_index += panels.Length;
		panel_index %= panels.Length;

		color_index = panel_colors[panel_index];
		color_index += dad_move.vert_dir;
		while (color_index < 0)
        {
			color_index += colors.Length;
        }
		color_index %= colors.Length;

		// The directions are consumed every frame, so one input moves exactly one step.
		dad_move.horiz_dir = 0;
		dad_move.vert_dir = 0;

		for (int i = 0; i < highlights.Length; i++)
        {
			highlights[i].enabled = false;
        }

		highlights[panel_index].enabled = true;
		panel_colors[panel_index] = color_index;
        for (int i = 0; i < panels.Length; i++)
        {
			panels[i].color = colors[panel_colors[i]];
        }
    }
}
