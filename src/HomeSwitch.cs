/*
 * Changes a room scene in response to key presses and to string commands. The commands switch
 * which of nine camera objects is active and swap textures on the walls, floor, bed, chair and
 * door. They also toggle cube rotation, asteroid and spark visibility, and an Accel component.
 * Update maps single keys to fixed option names and passes them to the Change methods, which
 * compare the name against their known options and ignore anything else. Separately,
 * camOffsetFactor, written by SetCamOffset or stepped by SetSimulateCamOffset, is read every
 * LateUpdate to ease this object's x position toward a target. SendTouchXY parses a
 * comma-separated point and shows it in a text mesh.
 */
using System.Globalization;
using UnityEngine;

public class HomeSwitch: MonoBehaviour {
	/// <summary>
	/// Scratch target that LateUpdate rebuilds every frame; no other method reads it.
	/// </summary>
	Vector3 newPosition;
	/// <summary>
	/// Optional; SendTouchXY writes to it only when it is assigned.
	/// </summary>
	public TextMesh touchCoord;

	/// <summary>
	/// SetAccel reads the Accel component from this object without a null check, so the object must
	/// carry one.
	/// </summary>
	public GameObject accamera1;
	public GameObject animcamera;
	/// <summary>
	/// ChangeCameraColor sets exactly one of these nine objects active per matching call, so all
	/// nine must be assigned.
	/// </summary>
	public GameObject Camera2;
	public GameObject Camera1;
	public GameObject Camera3;
	public GameObject Camera4;
	public GameObject Camera5;
	public GameObject Camera6;
	public GameObject Camera7;
	public GameObject Camera8;
	public GameObject Camera9;
	/// <summary>
	/// Each reference below is the single object whose material texture the matching Change method
	/// replaces, whatever the tag search finds.
	/// </summary>
	public GameObject wall;
	public GameObject bed;
	public GameObject floor;
	public GameObject chair;
	public GameObject door;
	public GameObject right;
	public GameObject left;
	/// <summary>
	/// The right wall uses pic1 to pic5 and pic11 to pic15; the left wall uses pic6 to pic10 and
	/// pic16 to pic20.
	/// </summary>
	public Texture pic1texture;
	public Texture pic2texture;
	public Texture pic3texture;
	public Texture pic4texture;
	public Texture pic5texture;
	public Texture pic11texture;
	public Texture pic12texture;
	public Texture pic13texture;
	public Texture pic14texture;
	public Texture pic15texture;
	public Texture pic6texture;
	public Texture pic7texture;
	public Texture pic8texture;
	public Texture pic9texture;
	public Texture pic10texture;
	public Texture pic16texture;
	public Texture pic17texture;
	public Texture pic18texture;
	public Texture pic19texture;
	public Texture pic20texture;
	public Texture bluetexture;
	public Texture greytexture;
	public Texture redtexture;
	public Texture greentexture;
	public Texture bed1texture;
	public Texture bed2texture;
	public Texture bed3texture;
	public Texture woodtexture;
	public Texture check1texture;
	public Texture check2texture;
	public Texture chair1texture;
	public Texture chair2texture;
	public Texture door1texture;
	public Texture door2texture;

	/// <summary>
	/// Sets how far the camera travels. With 4, offsets 0, 0.5 and 1 give target x values of -2, 0
	/// and 2.
	/// </summary>
	public float scaleFactor = 4.0f;
	/// <summary>
	/// Normally kept between 0 and 1; the starting value 0.5 is the centre position.
	/// </summary>
	float camOffsetFactor = 0.5f;
	/// <summary>
	/// Fraction of the remaining distance covered each frame, so 0.1 closes 10% of the gap per
	/// LateUpdate.
	/// </summary>
	public float camSpeed = 0.1f; // cam interpolation speed

    /// <summary>
    /// Each check is independent, so several keys pressed in the same frame are all applied, in the
    /// order written here. Options that have no key can be reached only by calling the method
    /// directly.
    /// </summary>
    private void Update() {
    if (Input.GetKeyDown("q")) {
    ChangeCameraColor("Cam1"); }

	 if (Input.GetKeyDown("w")) {
    ChangeCameraColor("Cam2"); }

	 if (Input.GetKeyDown("e")) {
    ChangeCameraColor("Cam3"); }

	 if (Input.GetKeyDown("r")) {
    ChangeCameraColor("Cam4"); }
	
	 if (Input.GetKeyDown("t")) {
    ChangeCameraColor("Cam5"); }

	 if (Input.GetKeyDown("y")) {
    ChangeCameraColor("Cam6"); }

	 if (Input.GetKeyDown("u")) {
    ChangeCameraColor("Cam7"); }

	 if (Input.GetKeyDown("i")) {
    ChangeCameraColor("Cam8"); }

	 if (Input.GetKeyDown("o")) {
    ChangeCameraColor("Cam9"); }

	 // Keys a to g set right-wall pictures and h to l set left-wall pictures.
	 if (Input.GetKeyDown("a")) {
    ChangeRightColor("Pic1"); }

	 if (Input.GetKeyDown("s")) {
    ChangeRightColor("Pic11"); }

	 if (Input.GetKeyDown("d")) {
    ChangeRightColor("Pic12"); }

	 if (Input.GetKeyDown("f")) {
    ChangeRightColor("Pic13"); }

	 if (Input.GetKeyDown("g")) {
    ChangeRightColor("Pic14"); }

	 if (Input.GetKeyDown("h")) {
    ChangeLeftColor("Pic16"); }

	 if (Input.GetKeyDown("j")) {
    ChangeLeftColor("Pic17"); }

	 if (Input.GetKeyDown("k")) {
    ChangeLeftColor("Pic18"); }

	 if (Input.GetKeyDown("l")) {
    ChangeLeftColor("Pic19"); }

	 // Keys z to v set the wall texture, b and n the floor, and p and m the bed.
	 if (Input.GetKeyDown("z")) {
    ChangeWallColor("Blue"); }

	 if (Input.GetKeyDown("x")) {
    ChangeWallColor("Red"); }

	 if (Input.GetKeyDown("c")) {
    ChangeWallColor("Grey"); }

	 if (Input.GetKeyDown("v")) {
    ChangeWallColor("Green"); }

	 if (Input.GetKeyDown("b")) {
    ChangeFloorColor("Check1"); }

	 if (Input.GetKeyDown("n")) {
    ChangeFloorColor("Check2"); }

	 if (Input.GetKeyDown("p")) {
    ChangeBedColor("Bed2"); }

	 if (Input.GetKeyDown("m")) {
    ChangeBedColor("Bed3"); }

    }


    /// <summary>
    /// LateUpdate runs after every Update in the frame, so an offset set during this frame already
    /// moves the camera in the same frame.
    /// </summary>
    private void LateUpdate() {
		// Only x follows the offset; y and z keep their current values.
		newPosition = new Vector3((camOffsetFactor - 0.5f) * scaleFactor, transform.position.y, transform.position.z);
		// Example: going from x = 0 toward 2 with camSpeed 0.1 gives x = 0.2 after one frame and
		// 0.38 after two. The gap shrinks but never reaches exactly zero.
		transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
    }

	/// <summary>
	/// Takes a string so it can be called by message. float.TryParse sets camOffsetFactor to 0 when
	/// parsing fails, which puts the camera at the far left (x = -2). Parsing takes a dot as the
	/// decimal mark whatever the device's culture.
	/// </summary>
	public void SetCamOffset(string offset) {
		float.TryParse(offset, NumberStyles.Float, CultureInfo.InvariantCulture, out camOffsetFactor);
	}

	/// <summary>
	/// Steps between three positions: RIGHT moves 1.0 to 0.5 to 0.0, and LEFT moves 0.0 to 0.5 to
	/// 1.0. A swipe toward an edge the camera already sits at leaves it there. Values outside 0 to
	/// 1 and any other swipe string change nothing.
	/// </summary>
	public void SetSimulateCamOffset(string swipe) {
		if (swipe == "RIGHT") {
			// A window of 0.49 to 0.51 stands for the centre so that a value parsed from a string
			// still matches.
			if (camOffsetFactor > 0.49f && camOffsetFactor < 0.51f) {
				SetCamOffset("0.0");
			}
			// This check comes after the centre check and does not match the 0.0 just set, so one
			// swipe moves only one step. In the other order, RIGHT from 1.0 would go to 0.5 and
			// then on to 0.0.
			if (0.51f <= camOffsetFactor && camOffsetFactor <= 1.0f) { // handle overlimit situations
				SetCamOffset("0.5");
			}
		} else if (swipe == "LEFT") {
			if (camOffsetFactor > 0.49f && camOffsetFactor < 0.51f) {
				SetCamOffset("1.0");
			}
			// Mirrors the RIGHT branch. After a move from centre to 1.0 this range no longer
			// matches, so the camera moves one step only.
			if (0.0f <= camOffsetFactor && camOffsetFactor <= 0.49f) { // handle overlimit situations
				SetCamOffset("0.5");
			}
		}
	}

	/// <summary>
	/// Only the exact string "yes" turns rotation on; any other string, including "Yes", turns it
	/// off for every object tagged CubeTag.
	/// </summary>
	public void SetRotation(string opt) {
		bool opt2;
		if(opt == "yes") opt2 = true;
		else opt2 = false;
		GameObject[] cube = GameObject.FindGameObjectsWithTag("CubeTag");
		foreach (GameObject CubeObj in cube) {
			// The result is used without a null check, so every CubeTag object needs a Rotate
			// component.
			Rotate rotateObj = CubeObj.GetComponent<Rotate>();
			rotateObj.SetRotation(opt2);
			
		}
	}

	/// <summary>
	/// The mapping is inverted compared with the other toggles: "yes" disables Accel and any other
	/// string enables it.
	/// </summary>
	public void SetAccel(string opt) {
		if(opt == "yes")
		{
			accamera1.GetComponent<Accel>().enabled = false;
		}
		else
		{
			accamera1.GetComponent<Accel>().enabled = true;
		}
	}

	/// <summary>
	/// "Cam1" activates Camera2 and "Cam2" activates Camera1; "Cam3" to "Cam9" activate the camera
	/// with the same number. The assignments repeat once for each object tagged CameraTag, so no
	/// camera changes when no object carries that tag. Unknown options change nothing.
	/// </summary>
	public void ChangeCameraColor(string opt) {
	if(opt == "Cam1") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
        Camera2.active = true;
		Camera1.active = false;
		Camera3.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera6.active = false;
		Camera7.active = false;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam2") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
        Camera1.active = true;
		Camera2.active = false;
		Camera3.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera6.active = false;
		Camera7.active = false;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam3") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
        Camera3.active = true;
		Camera2.active = false;
		Camera1.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera6.active = false;
		Camera7.active = false;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam4") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
		Camera3.active = false;
        Camera4.active = true;
		Camera2.active = false;
		Camera1.active = false;
		Camera5.active = false;
		Camera6.active = false;
		Camera7.active = false;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam5") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
		Camera3.active = false;
		Camera4.active = false;
        Camera5.active = true;
		Camera2.active = false;
		Camera1.active = false;
		Camera6.active = false;
		Camera7.active = false;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam6") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
		Camera3.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera2.active = false;
		Camera1.active = false;
        Camera6.active = true;
		Camera7.active = false;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam7") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
		Camera3.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera2.active = false;
		Camera1.active = false;
		Camera6.active = false;
        Camera7.active = true;
		Camera8.active = false;
		Camera9.active = false;
	}
	}
	if(opt == "Cam8") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
		Camera3.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera2.active = false;
		Camera1.active = false;
		Camera6.active = false;
		Camera7.active = false;
        Camera8.active = true;
		Camera9.active = false;
	}
	}
	if(opt == "Cam9") {
		GameObject[] camera = GameObject.FindGameObjectsWithTag("CameraTag");
	    foreach (GameObject cameraObj in camera) { 
		Camera3.active = false;
		Camera4.active = false;
		Camera5.active = false;
		Camera2.active = false;
		Camera1.active = false;
		Camera6.active = false;
		Camera7.active = false;
		Camera8.active = false;
        Camera9.active = true;
	}
	}
	}

	/// <summary>
	/// Only the renderer is switched, so hidden asteroids stay active and keep running their
	/// scripts.
	/// </summary>
	public void SetAster(string opt) {
		bool opt2;
		if(opt == "yes") opt2 = true;
		else opt2 = false;
		GameObject[] asteroid = GameObject.FindGameObjectsWithTag("AsterTag");
		foreach (GameObject asteroidObj in asteroid) {
			asteroidObj.renderer.enabled = opt2;
			
		}
	}

	/// <summary>
	/// Same as SetAster, but for objects tagged SparkTag.
	/// </summary>
	public void SetSpark(string opt) {
		bool opt2;
		if(opt == "yes") opt2 = true;
		else opt2 = false;
		GameObject[] spark = GameObject.FindGameObjectsWithTag("SparkTag");
		foreach (GameObject sparkObj in spark) {
			sparkObj.renderer.enabled = opt2;
			
		}
	}

	/// <summary>
	/// Every branch sets the texture on the single right object. The tagged objects only decide how
	/// many times the assignment repeats, and none when no RightTag object exists.
	/// </summary>
	public void ChangeRightColor(string opt) {
	if(opt == "Pic1") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic1texture;
			
	}
	}
	if(opt == "Pic2") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic2texture;
}
}
	if(opt == "Pic3") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic3texture;
			}
}
	if(opt == "Pic4") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic4texture;
			
}
}
	if(opt == "Pic5") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic5texture;
		}
}
	if(opt == "Pic11") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic11texture;
	}
	}
	if(opt == "Pic12") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic12texture;
			
	}
	}

	if(opt == "Pic13") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic13texture;
			
}
}
	if(opt == "Pic14") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic14texture;

}
}
	if(opt == "Pic15") {
		GameObject[] rightwall = GameObject.FindGameObjectsWithTag("RightTag");
	    foreach (GameObject rightwallObj in rightwall) {
        right.renderer.material.mainTexture = pic15texture;

}
}
	}

	/// <summary>
	/// Works the same way as ChangeRightColor, using LeftTag and the left object.
	/// </summary>
	public void ChangeLeftColor(string opt) {
	if(opt == "Pic6") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic6texture;
			
	}
	}
	if(opt == "Pic7") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic7texture;
			
	}
	}
	if(opt == "Pic8") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic8texture;
			
	}
	}
	if(opt == "Pic9") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic9texture;
			
	}
	}
	if(opt == "Pic10") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic10texture;
			
	}
	}
	if(opt == "Pic16") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic16texture;
			
	}
	}
	if(opt == "Pic17") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic17texture;
			
}
}
	if(opt == "Pic18") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic18texture;
			
	}
	}
	if(opt == "Pic19") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic19texture;
			
}
}
	// The option name "Pic5" applies pic20texture here.
	if(opt == "Pic5") {
		GameObject[] leftwall = GameObject.FindGameObjectsWithTag("LeftTag");
	    foreach (GameObject leftwallObj in leftwall) {
        left.renderer.material.mainTexture = pic20texture;
			
	}
	}
	}

	 /// <summary>
	 /// Only "Blue", "Grey", "Red" and "Green" match; the wall texture changes only when at least
	 /// one WallTag object exists.
	 /// </summary>
	 public void ChangeWallColor(string opt) {
	if(opt == "Blue") {
		GameObject[] wallcolor = GameObject.FindGameObjectsWithTag("WallTag");
	    foreach (GameObject wallcolorObj in wallcolor) {
        wall.renderer.material.mainTexture = bluetexture;
			
	}
	}
	if(opt == "Grey") {
		GameObject[] wallcolor = GameObject.FindGameObjectsWithTag("WallTag");
	    foreach (GameObject wallcolorObj in wallcolor) {
        wall.renderer.material.mainTexture = greytexture;
			
	}
	}
	if(opt == "Red") {
		GameObject[] wallcolor = GameObject.FindGameObjectsWithTag("WallTag");
	    foreach (GameObject wallcolorObj in wallcolor) {
        wall.renderer.material.mainTexture = redtexture;
			
	}
	}
	if(opt == "Green") {
		GameObject[] wallcolor = GameObject.FindGameObjectsWithTag("WallTag");
	    foreach (GameObject wallcolorObj in wallcolor) {
        wall.renderer.material.mainTexture = greentexture;
			
	}
	}
}

/// <summary>
/// "Wood" has no key in Update, so it applies only when the method is called directly.
/// </summary>
public void ChangeFloorColor(string opt) {
	if(opt == "Wood") {
		GameObject[] floortile = GameObject.FindGameObjectsWithTag("FloorTag");
	    foreach (GameObject floortileObj in floortile) {
        floor.renderer.material.mainTexture = woodtexture;
			
	}
	}
	if(opt == "Check1") {
		GameObject[] floortile = GameObject.FindGameObjectsWithTag("FloorTag");
	    foreach (GameObject floortileObj in floortile) {
        floor.renderer.material.mainTexture = check1texture;
			
	}
	}
	if(opt == "Check2") {
		GameObject[] floortile = GameObject.FindGameObjectsWithTag("FloorTag");
	    foreach (GameObject floortileObj in floortile) {
        floor.renderer.material.mainTexture = check2texture;
			
	}
	}
}

/// <summary>
/// "Bed1" has no key in Update; only "Bed2" and "Bed3" are reachable from the keyboard.
/// </summary>
public void ChangeBedColor(string opt) {
	if(opt == "Bed1") {
		GameObject[] bedcolor = GameObject.FindGameObjectsWithTag("BedTag");
	    foreach (GameObject bedcolorObj in bedcolor) {
        bed.renderer.material.mainTexture = bed1texture;
			
	}
	}
	if(opt == "Bed2") {
		GameObject[] bedcolor = GameObject.FindGameObjectsWithTag("BedTag");
	    foreach (GameObject bedcolorObj in bedcolor) {
        bed.renderer.material.mainTexture = bed2texture;
			
	}
	}
	if(opt == "Bed3") {
		GameObject[] bedcolor = GameObject.FindGameObjectsWithTag("BedTag");
	    foreach (GameObject bedcolorObj in bedcolor) {
        bed.renderer.material.mainTexture = bed3texture;
			
	}
	}
}

/// <summary>
/// No key in Update calls this method; chair textures change only through direct calls.
/// </summary>
public void ChangeChairColor(string opt) {
	if(opt == "Chair1") {
		GameObject[] chaircolor = GameObject.FindGameObjectsWithTag("ChairTag");
	    foreach (GameObject chaircolorObj in chaircolor) {
        chair.renderer.material.mainTexture = chair1texture;
			
	}
	}
	if(opt == "Chair2") {
		GameObject[] chaircolor = GameObject.FindGameObjectsWithTag("ChairTag");
	    foreach (GameObject chaircolorObj in chaircolor) {
        chair.renderer.material.mainTexture = chair2texture;
			
	}
	}
}
/// <summary>
/// Like ChangeChairColor, this is reached only through direct calls, using DoorTag and the door
/// object.
/// </summary>
public void ChangeDoorColor(string opt) {
	if(opt == "Door1") {
		GameObject[] doorcolor = GameObject.FindGameObjectsWithTag("DoorTag");
	    foreach (GameObject doorcolorObj in doorcolor) {
        door.renderer.material.mainTexture = door1texture;
			
	}
	}
	if(opt == "Door2") {
		GameObject[] doorcolor = GameObject.FindGameObjectsWithTag("DoorTag");
	    foreach (GameObject doorcolorObj in doorcolor) {
        door.renderer.material.mainTexture = door2texture;
			
	}
	}
}

	/// <summary>
	/// Expects "x,y" with a dot as the decimal mark. Input with no comma or with text that is not a
	/// number makes float.Parse or the index throw.
	/// </summary>
	private void SendTouchXY(string xy) {
		string[] arr = xy.Split(',');
		// y is flipped against the screen height. Example: on a 1920-pixel-high screen, "100,300"
		// gives (100, 1620).
		Vector3 xyvalue = new Vector3(float.Parse(arr[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(arr[1], CultureInfo.InvariantCulture), 0);
		if (touchCoord != null) {
		    touchCoord.text = "(" + xyvalue.x + "," + xyvalue.y + ")";
		}
	}
}
