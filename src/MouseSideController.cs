/*
 * With ControlLevel 1, holding the left mouse button steers the Player by its horizontal distance
 * from the screen centre and presses down in the bottom quarter of the screen.
 */
using UnityEngine;

public class MouseSideController : MonoBehaviour {

    Player player;
    Vector2 MousePos;
    Vector2 CenterPos;
    Vector2 Dir;
	// Use this for initialization
	void Start () {
        if (GameHelper.ControlLevel != 1)
        {
            enabled = false;
            return;
        }
        player = GetComponent<Player>();
        CenterPos = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
	}
	
    void Update () {
        if (Input.GetMouseButton(0))
        {
            MousePos = Input.mousePosition;
            Dir = MousePos - CenterPos;
            // Dividing by half the screen width maps the left and right edges to -1 and 1.
            player.MovmentDir = Dir.x / CenterPos.x;
            // Once set, DownValue stays 1 until the button is released.
            if(MousePos.y < CenterPos.y * 0.5f)
                player.DownValue = 1;
        }
        else
        {
            player.MovmentDir = 0;
            player.DownValue = 0;
        }

	}
}
