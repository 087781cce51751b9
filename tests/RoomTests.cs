/*
 * Each test drives the room the way the host does: it loads the scene, feeds lines through
 * Room.Deliver, then reads names, textures, positions and text back from the scene objects.
 * Room.Load clears the static scene and sets Screen.height and Input.acceleration again. Static
 * state such as the current culture can still outlive a test.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, through the room that the start loads, then the rules they rest on. The scene is
// shared, so these run one at a time in this one class.
public class RoomTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this initializer reloads the scene before
	/// every test.
	/// </summary>
	readonly HomeSwitch home = Room.Load();

	/// <summary>
	/// FindGameObjectsWithTag skips inactive objects, so this lists only the objects that are
	/// switched on.
	/// </summary>
	static string[] ActiveNames(string tag) => GameObject.FindGameObjectsWithTag(tag).Select(o => o.name).ToArray();

	void Deliver(params string[] lines)
	{
		// Each line is followed by 30 frames of 1/30 s, so one second passes before the next line
		// is delivered.
		foreach (var line in lines) Room.Deliver(home, line);
	}

	// A device whose culture takes a comma as the decimal mark and a dot as the group separator.
	void DeliverOnCommaDevice(params string[] lines)
	{
		var culture = CultureInfo.CurrentCulture;
		// The old culture goes back in the finally block, so later number parsing in this process
		// is not left on the comma culture.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try { Deliver(lines); }
		finally { CultureInfo.CurrentCulture = culture; }
	}

	[Fact]
	public void SwitchCamera()
	{
		// A one-character line is pressed as a key in the first frame rather than sent as a
		// message.
		Deliver("e");
		Assert.Equal(new[] { "Camera3" }, ActiveNames("CameraTag"));
		Deliver("ChangeCameraColor Cam9");
		Assert.Equal(new[] { "Camera9" }, ActiveNames("CameraTag"));
	}

	[Fact]
	public void Pictures()
	{
		Deliver("a", "ChangeLeftColor Pic7");
		Assert.Equal("pic1texture", Room.Skin(home.right));
		Assert.Equal("pic7texture", Room.Skin(home.left));
	}

	[Fact]
	public void RoomSurfaces()
	{
		Deliver("z", "b", "m", "ChangeChairColor Chair2", "ChangeDoorColor Door1");
		Assert.Equal(new[] { "bluetexture", "check1texture", "bed3texture", "chair2texture", "door1texture" },
			new[] { home.wall, home.floor, home.bed, home.chair, home.door }.Select(Room.Skin));
		Deliver("ChangeFloorColor Wood");
		Assert.Equal("woodtexture", Room.Skin(home.floor));
	}

	[Fact]
	public void CameraGlide()
	{
		home.transform.position = new Vector3(0, 1.5f, -4);
		Deliver("SetCamOffset 1.0");
		var position = home.transform.position;
		Assert.InRange(position.x, 1.5f, 2.0f);
		Assert.Equal((1.5f, -4f), (position.y, position.z));
	}

	[Fact]
	public void Swipe()
	{
		Deliver("SetSimulateCamOffset RIGHT");
		Assert.InRange(home.transform.position.x, -2.0f, -1.5f);
		Deliver("SetSimulateCamOffset LEFT");
		Assert.InRange(home.transform.position.x, -0.2f, 0);
		DeliverOnCommaDevice("SetSimulateCamOffset LEFT");
		Assert.InRange(home.transform.position.x, 1.5f, 2.0f);
	}

	[Fact]
	public void Cubes()
	{
		Deliver("SetRotation yes");
		Assert.All(GameObject.FindGameObjectsWithTag("CubeTag"), c => Assert.Equal(-10f, c.transform.eulerAngles.y, 0.01f));
		Deliver("SetRotation off");
		// Rotate adds to eulerAngles without wrapping, so a value still at -10 means the cubes did
		// not turn during the second after "off".
		Assert.All(GameObject.FindGameObjectsWithTag("CubeTag"), c => Assert.Equal(-10f, c.transform.eulerAngles.y, 0.01f));
	}

	[Fact]
	public void Effects()
	{
		var effects = GameObject.FindGameObjectsWithTag("AsterTag").Concat(GameObject.FindGameObjectsWithTag("SparkTag")).ToArray();
		Deliver("SetAster no", "SetSpark no");
		Assert.All(effects, o => Assert.False(o.renderer.enabled));
		Deliver("SetAster yes", "SetSpark yes");
		Assert.All(effects, o => Assert.True(o.renderer.enabled));
	}

	[Fact]
	public void Touch()
	{
		Deliver("SendTouchXY 100,200");
		// 1720 is Screen.height (1920, set in Room.Load) minus 200.
		Assert.Equal("(100,1720)", home.touchCoord.text);
		DeliverOnCommaDevice("SendTouchXY 100.5,200");
		Assert.Equal("(100,5,1720)", home.touchCoord.text);
	}

	[Fact]
	public void AccelerometerCamera()
	{
		// During the tilt line's second, the enabled Accel turns the rig by (-0.2, 0.5) × 10
		// degrees, about (-2, 5).
		Deliver("tilt 0.5 0.2 0", "SetAccel no");
		var turned = home.transform.eulerAngles;
		Assert.True(turned.x < 0 && turned.y > 0);
		Deliver("SetAccel yes", "tilt 0.5 0.2 0");
		Assert.Equal(turned, home.transform.eulerAngles);
	}

	[Fact]
	public void UnknownNamesChangeNothing()
	{
		// Describe gathers cameras, skins, rig, cubes, effects and touch text into one string, so
		// comparing it catches any visible change.
		string before = Room.Describe(home);
		Deliver("ChangeCameraColor Cam10", "ChangeRightColor Pic99", "ChangeWallColor Purple");
		Assert.Equal(before, Room.Describe(home));
	}

	[Fact]
	public void NoObjectOfTheTagNoChange()
	{
		// With the tag changed, a search for "WallTag" no longer finds the wall, and a new
		// renderer has no texture, which Skin shows as "-".
		home.wall.tag = "Untagged";
		Deliver("z");
		Assert.Equal("-", Room.Skin(home.wall));
	}

	[Fact]
	public void CamOffsetThatIsNoNumberGoesFarLeft()
	{
		Deliver("SetCamOffset abc");
		Assert.InRange(home.transform.position.x, -2.0f, -1.5f);
	}

	[Fact]
	public void SwipeTowardTheSideAlreadyOnDoesNothing()
	{
		Deliver("SetSimulateCamOffset RIGHT", "SetSimulateCamOffset RIGHT");
		Assert.InRange(home.transform.position.x, -2.0f, -1.9f);
		Deliver("SetSimulateCamOffset LEFT", "SetSimulateCamOffset LEFT", "SetSimulateCamOffset LEFT");
		Assert.InRange(home.transform.position.x, 1.9f, 2.0f);
	}

	[Fact]
	public void TouchWithoutCommaThrows()
	{
		// SendMessage invokes with DoNotWrapExceptions, so the receiver's own exception reaches
		// the test unwrapped.
		Assert.Throws<IndexOutOfRangeException>(() => Deliver("SendTouchXY 100"));
	}
}
