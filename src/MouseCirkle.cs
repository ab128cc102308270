/*
 * Turns a held left mouse button into Player steering around an on-screen circle image when
 * GameHelper.ControlLevel is 2. Start spawns and places the image, and Update sets MovmentDir and
 * DownValue each frame.
 */
using UnityEngine;

public class MouseCirkle : MonoBehaviour {
	
    public Vector2 Offcet;
    public Vector2 ScalePos;
    Player player;
    Vector2 tempPos;
    public GameObject Img;
	void Start ()
	{
        if (GameHelper.ControlLevel != 2)
        {
            enabled = false;
            return;
        }
        player = GetComponent<Player>();
        // Img is overwritten with its spawned instance, so after Start it no longer refers to the
        // prefab.
        Img = (GameObject)Object.Instantiate(Img);
        Img.transform.parent = GameHelper.MS.transform;
        Img.transform.position = new Vector3(Screen.width * ScalePos.x - Offcet.x, Screen.height * ScalePos.y - Offcet.y, 200);
	}
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            tempPos.x = Input.mousePosition.x - (Screen.width * ScalePos.x - Offcet.x);
            tempPos.y = Input.mousePosition.y - (Screen.height * ScalePos.y - Offcet.y);
            // For example, with the mouse 30 px right of and 80 px below the centre, x becomes 0.6
            // and y is clamped to -50, which gives a DownValue of 1.
            tempPos.x = Mathf.Clamp(tempPos.x, -50, 50);
            // Y is clamped to -50..0, so only pulling below the centre counts; after dividing by
            // 50, the pull below the centre is the DownValue, 0..1.
            tempPos.y = Mathf.Clamp(tempPos.y, -50, 0);
            tempPos = tempPos / 50;
            player.MovmentDir = tempPos.x;
            player.DownValue = -tempPos.y;
        }
        else
        {
            player.MovmentDir = 0;
            player.DownValue = 0;
        }
    }
}
