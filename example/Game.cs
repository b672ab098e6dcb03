// The host's part: loads the boot scene, then reads commands, one a line, until the input ends or the
// game quits:
//   tap NAME       a finger on the centre of the GUITexture named NAME: Began, then Ended next frame
//   hold NAME N    a finger on it for N frames (Began, Stationary, ..., Ended)
//   key Escape     the key down for one frame
//   frames N       N frames with no input
//   show NAME      the named object's state
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Game
{
	// The clips of the scene on screen; each scene's builder sets its own.
	public static List<Clip> clips = new List<Clip>();

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	// Loads the boot scene and runs the frames that it takes to forward to the first screen.
	public static void Start()
	{
		Engine.BuildScene = Scenes.Build;
		Engine.Load(0);
		Settle();
	}

	// A scene that has just loaded runs its first frame before the next command.
	static void Settle()
	{
		while (Engine.frame == 0 && !Engine.quit)
			Frames(1);
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.quit; i++)
		{
			Engine.Frame();
			foreach (var clip in clips.ToArray())
				clip.Step();
		}
	}

	public static void Run(string line)
	{
		var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		int n = 0;
		if (words.Length == 3 && words[0] == "hold" && int.TryParse(words[2], out n))
			Hold(words[1], n);
		else if (words.Length == 2 && words[0] == "tap")
			Hold(words[1], 2);
		else if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out n))
			Frames(n);
		else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
		{
			Engine.keys.Add(key);
			Frames(1);
			Engine.keys.Clear();
		}
		else if (words.Length == 2 && words[0] == "show")
			Show(words[1]);
		else if (words.Length > 0)
			Console.WriteLine("commands: tap NAME, hold NAME N, key Escape, frames N, show NAME");
		Settle();
	}

	// A finger on the centre of the named GUITexture for n frames; it stays at that point when the
	// scene changes under it.
	static void Hold(string name, int n)
	{
		var target = Engine.objects.FirstOrDefault(o => o.name == name && o.GetComponent<GUITexture>() != null);
		if (target == null)
		{
			Console.WriteLine("no GUITexture named " + name);
			return;
		}
		var point = new Vector2(target.transform.position.x * Screen.width, target.transform.position.y * Screen.height);
		for (int i = 0; i < Math.Max(n, 2) && !Engine.quit; i++)
		{
			Engine.touches.Add(new Touch { position = point, phase = i == 0 ? TouchPhase.Began : i == Math.Max(n, 2) - 1 ? TouchPhase.Ended : TouchPhase.Stationary });
			Frames(1);
			Engine.touches.Clear();
		}
	}

	static void Show(string name)
	{
		var o = Engine.objects.FirstOrDefault(g => g.name == name);
		if (o == null)
		{
			Console.WriteLine("no object named " + name);
			return;
		}
		Console.WriteLine(o.name + ": " + (o.activeSelf ? "active" : "inactive") + ", position " + o.transform.position + ", scale " + o.transform.localScale + ", angles " + o.transform.eulerAngles);
		foreach (var c in o.GetComponents<Component>().Skip(1))
		{
			var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => f.Name != "gameObject");
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + Format(f.GetValue(c)))));
		}
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object)
			return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
		if (value is float)
			return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
		if (value is IDictionary)
			return "{" + string.Join(", ", ((IDictionary)value).Keys.Cast<object>().Select(k => k + "=" + Format(((IDictionary)value)[k]))) + "}";
		return value == null ? "null" : value.ToString();
	}
}

// One of the game's animation clips, played as the engine would: it starts when its Animator's
// parameter turns to `on` (a looping clip starts again while it stays so; a clip with no parameter
// starts with the scene; one that holds stops when the parameter turns back), sends each event to `target` on its frame, and keeps `collider` on while
// it plays.
public class Clip
{
	public Animator animator;
	public string parameter;
	public bool on = true;
	public bool loop;
	public bool holds;
	public int length;
	public GameObject target;
	public Collider2D collider;
	public Dictionary<int, string> events = new Dictionary<int, string>();
	int frame = -1;
	bool? was;

	public void Step()
	{
		bool now = parameter == null || animator.GetBool(parameter) == on;
		if (frame < 0 && now && (parameter == null ? was == null : loop || was == false))
			frame = 0;
		was = now;
		if (holds && !now)
			frame = -1;
		if (frame < 0)
			return;
		if (collider != null)
			collider.enabled = true;
		string method;
		if (events.TryGetValue(frame, out method))
			target.SendMessage(method);
		if (frame++ == length)
		{
			frame = -1;
			if (collider != null)
				collider.enabled = false;
		}
	}
}
