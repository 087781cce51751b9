using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the Unity host's part for the room: loads it as the scene would, delivers input lines and
/// runs the frames, and tells what a viewer would see.
/// </summary>
public static class Room
{
	static readonly string[] surfaces = { "wall", "bed", "floor", "chair", "door", "right", "left" };

	public static HomeSwitch Load()
	{
		Player.NewScene();
		Screen.height = 1920;
		Input.acceleration = new Vector3(0, 0, 0);
		var rig = new GameObject("accamera1");
		var home = rig.AddComponent<HomeSwitch>();
		rig.AddComponent<Accel>();
		foreach (var field in typeof(HomeSwitch).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(Texture)) field.SetValue(home, new Texture { name = field.Name });
			if (field.FieldType != typeof(GameObject) || field.Name == rig.name) continue;
			var obj = new GameObject(field.Name);
			if (field.Name.StartsWith("Camera")) obj.tag = "CameraTag";
			if (surfaces.Contains(field.Name))
			{
				obj.tag = char.ToUpper(field.Name[0]) + field.Name.Substring(1) + "Tag";
				obj.AddComponent<Renderer>();
			}
			field.SetValue(home, obj);
		}
		home.accamera1 = rig;
		home.touchCoord = new GameObject("touchCoord").AddComponent<TextMesh>();
		for (int i = 1; i <= 2; i++)
		{
			new GameObject("cube" + i) { tag = "CubeTag" }.AddComponent<Rotate>();
			new GameObject("aster" + i) { tag = "AsterTag" }.AddComponent<Renderer>();
			new GameObject("spark" + i) { tag = "SparkTag" }.AddComponent<Renderer>();
		}
		return home;
	}

	/// <summary>
	/// Delivers one line at the start of a frame, then runs one second of frames: one character is a
	/// key pressed in the first frame, "tilt X Y Z" sets the device's acceleration, and any other
	/// line is "Method argument", sent as a message to the HomeSwitch object.
	/// </summary>
	public static void Deliver(HomeSwitch home, string line)
	{
		string[] words = line.Split(' ', 2);
		string key = line.Length == 1 ? line : null;
		if (words[0] == "tilt")
		{
			float[] xyz = words[1].Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			Input.acceleration = new Vector3(xyz[0], xyz[1], xyz[2]);
		}
		else if (key == null) home.gameObject.SendMessage(words[0], words.ElementAtOrDefault(1));
		for (int frame = 0; frame < 30; frame++) Player.Frame(frame == 0 ? key : null, 1f / 30);
	}

	public static string Describe(HomeSwitch home)
	{
		var rig = home.transform;
		var cube = GameObject.FindGameObjectsWithTag("CubeTag")[0].transform;
		return $"camera {string.Join("+", GameObject.FindGameObjectsWithTag("CameraTag").Select(c => c.name))}" +
			$" | wall {Skin(home.wall)} right {Skin(home.right)} left {Skin(home.left)} floor {Skin(home.floor)}" +
			$" bed {Skin(home.bed)} chair {Skin(home.chair)} door {Skin(home.door)}" +
			$" | rig x {Number(rig.position.x)} turn ({Number(rig.eulerAngles.x)},{Number(rig.eulerAngles.y)})" +
			$" accel {(home.accamera1.GetComponent<Accel>().enabled ? "on" : "off")} | cubes turn {Number(cube.eulerAngles.y)}" +
			$" | asteroids {Shown("AsterTag")} sparks {Shown("SparkTag")} | touch {home.touchCoord.text ?? "-"}";
	}

	static string Number(float value) => value.ToString("0.00", CultureInfo.InvariantCulture);

	public static string Skin(GameObject obj) => obj.renderer.material.mainTexture?.name ?? "-";

	static string Shown(string tag) => GameObject.FindGameObjectsWithTag(tag).All(o => o.renderer.enabled) ? "shown" : "hidden";
}
