// The typed commands of the host: what a person does to the phone (touches, keyboard, sensors) and
// what the screen shows.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public class Phone
{
	/// <summary>
	/// The object taken by press or tap; drag sends its messages here, and Release clears it, so a
	/// later drag only moves the mouse position.
	/// </summary>
	private GameObject pressed;

	/// <summary>Carries out one command; false for quit. wait is the time to let pass first.</summary>
	public bool Execute(string line, out float wait)
	{
		wait = 0f;
		// Splitting with a count of 2 keeps the command word apart from the rest, e.g. "gps 45.5
		// 9.2" gives "gps" and "45.5 9.2"; a blank line yields no words and does nothing.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
		// drag, enter and gps read args[0] and args[1], so they need two words after the command.
		string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			// tap sends the whole sequence in one call: OnMouseEnter, OnMouseDown, OnMouseOver,
			// then OnMouseUp and OnMouseExit.
			case "tap": Press(rest); Release(); break;
			case "press": Press(rest); break;
			case "release": Release(); break;
			case "drag":
				// The position is set before the messages so the pressed object's handlers see the
				// new point.
				Input.mousePosition = new Vector3(Number(args[0]), Number(args[1]), 0f);
				if (pressed != null)
				{
					Player.SendMessage(pressed, "OnMouseDrag");
					Player.SendMessage(pressed, "OnMouseOver");
				}
				break;
			case "enter":
				GameObject zone = Find(args[1]);
				// The first word names the object that enters, the second the zone whose collider
				// it is handed; the message goes out only when both are found.
				if (Find(args[0]) is GameObject target && zone != null) Player.SendMessage(target, "OnTriggerEnter", zone.collider);
				break;
			case "type": TouchScreenKeyboard.Type(rest); break;
			case "orient":
				// Parsing ignores case, so "portrait" matches Portrait; a name that is not a
				// DeviceOrientation throws.
				Input.deviceOrientation = (DeviceOrientation)Enum.Parse(typeof(DeviceOrientation), rest, true);
				break;
			case "gps":
				Input.location.SetPosition(new LocationInfo { latitude = Number(args[0]), longitude = Number(args[1]) });
				break;
			case "gui": GUI.Click(rest); break;
			// Seconds; the caller holds back further commands until they pass, while frames keep
			// running.
			case "wait": wait = Number(rest); break;
			case "screen": Console.Write(Screen()); break;
			case "quit": return false;
			default: Console.WriteLine("unknown command: " + line); break;
		}
		return true;
	}

	private static float Number(string text)
	{
		// Invariant culture, so "0.5" reads as one half whatever the machine's locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	private static GameObject Find(string name)
	{
		GameObject go = Player.Find(name);
		// An inactive object is still returned after the note, so commands act on it anyway.
		if (go == null) Console.WriteLine("no object " + name);
		else if (!go.activeInHierarchy) Console.WriteLine(name + " is not shown");
		return go;
	}

	private void Press(string name)
	{
		pressed = Find(name);
		if (pressed == null) return;
		Input.mouseDownFrame = Player.frameCount + 1;
		Player.SendMessage(pressed, "OnMouseEnter");
		Player.SendMessage(pressed, "OnMouseDown");
		Player.SendMessage(pressed, "OnMouseOver");
	}

	private void Release()
	{
		if (pressed == null) return;
		Player.SendMessage(pressed, "OnMouseUp");
		Player.SendMessage(pressed, "OnMouseExit");
		pressed = null;
	}

	/// <summary>Each shown object that shows something: its path, position, text, texture, playing
	/// clip and enabled blur.</summary>
	public static string Screen()
	{
		var screen = new StringBuilder("--- screen\n");
		foreach (GameObject go in Player.Objects)
		{
			if (!go.activeInHierarchy) continue;
			var shows = new StringBuilder();
			if (go.GetComponent<TextMesh>() is TextMesh mesh && mesh.text.Length > 0) shows.Append(" \"" + mesh.text + "\"");
			if (go.GetComponent<GUIText>() is GUIText text && text.enabled && text.text.Length > 0) shows.Append(" \"" + text.text + "\"");
			if (go.renderer?.material.mainTexture is Texture texture) shows.Append(" texture=" + texture.name);
			if (go.guiTexture is GUITexture gt && gt.enabled && gt.texture != null) shows.Append(" texture=" + gt.texture.name);
			if (go.audio is AudioSource audio && audio.isPlaying) shows.Append(" playing=" + audio.clip.name);
			if (go.GetComponent<Blur>() is Blur blur && blur.enabled) shows.Append(" blur");
			if (shows.Length > 0) screen.Append(Player.Path(go) + " " + go.transform.position + shows + "\n");
		}
		return screen.ToString();
	}
}
