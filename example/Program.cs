// The start: does the engine's part and no more. It builds MenuScene, then reads one command a line from its
// standard input, hands it to the scripts as the engine and NGUI would, and prints what a player would see.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Commands
{
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public static void Main()
	{
		Scenes.Register();
		Host.LoadScene("MenuScene");
		Host.Frame();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Run(line);
		if (Host.quit) Host.output.WriteLine("the game quit");
	}

	/// <summary>Plays one command; an unknown command or object is reported, and nothing else happens.</summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		Host.output.WriteLine("> " + line.Trim());
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "load": Application.LoadLevel(rest); Host.Frame(); break;
			case "wait": Host.RunSeconds(float.Parse(rest, Invariant)); break;
			case "click": Send(Target(rest), "OnClick"); Host.Frame(); break;
			case "drag": Drag(words.Skip(1).ToArray()); break;
			case "key": Input.HostKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), rest)); Host.Frame(); break;
			case "shake":
				Input.HostShake(new Vector3(float.Parse(words[1], Invariant), float.Parse(words[2], Invariant), float.Parse(words[3], Invariant)));
				Host.Frame();
				break;
			case "slide": Find(words[1]).GetComponent<UIScrollBar>().value = float.Parse(words[2], Invariant); Host.Frame(); break;
			case "pref": Pref(words[1], string.Join(" ", words.Skip(2))); break;
			case "show": Show(); break;
			default: Host.output.WriteLine("unknown command: " + words[0]); break;
		}
	}

	static GameObject Find(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) Host.output.WriteLine("no active object named " + name);
		return g;
	}

	static void Send(GameObject g, string message, object arg = null)
	{
		if (g != null) g.SendMessage(message, arg);
	}

	// The named object, or for a ball, the object that holds the ball script: the named object or its child.
	static GameObject Target(string name)
	{
		GameObject g = Find(name);
		if (g == null) return null;
		Component ball = (Component)g.GetComponentInChildren<HexObject>() ?? g.GetComponentInChildren<TutorialHexObject>();
		return ball == null ? g : ball.gameObject;
	}

	static void Drag(string[] names)
	{
		Input.HostMouseButton(true);
		Host.Frame();
		foreach (string name in names)
		{
			GameObject ball = Target(name);
			Send(ball, "OnDragOver", ball);
			Host.Frame();
		}
		Input.HostMouseButton(false);
		for (int i = 0; i < 3; i++) Host.Frame();
	}

	static void Pref(string key, string value)
	{
		int i;
		float f;
		if (int.TryParse(value, NumberStyles.Integer, Invariant, out i)) PlayerPrefs.SetInt(key, i);
		else if (float.TryParse(value, NumberStyles.Float, Invariant, out f)) PlayerPrefs.SetFloat(key, f);
		else PlayerPrefs.SetString(key, value);
	}

	static T[] Live<T>() where T : Behaviour { return Host.Components<T>().Where(b => b.enabled).ToArray(); }

	static bool IsBall(GameObject g)
	{
		return g.GetComponentInChildren<HexObject>() != null || g.GetComponentInChildren<TutorialHexObject>() != null;
	}

	public static void Show()
	{
		TextWriter o = Host.output;
		o.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale.ToString(Invariant));
		foreach (UILabel label in Live<UILabel>())
			o.WriteLine("label " + label.name + ": " + label.text);
		foreach (var group in Live<UISprite>().Where(s => !IsBall(s.gameObject)).GroupBy(s => s.spriteName))
			o.WriteLine("sprite " + group.Key + ": " + string.Join(" ", group.Select(s => s.name)));
		foreach (MonoBehaviour ball in Live<MonoBehaviour>().Where(b => b is HexObject || b is TutorialHexObject))
		{
			Transform root = ball.transform.parent;
			UISprite rootSprite = root.GetComponent<UISprite>(), own = ball.GetComponent<UISprite>();
			int type = ball is HexObject h ? h.type : ((TutorialHexObject)ball).type;
			o.WriteLine("ball " + root.name + " type " + type + " sprite " + (rootSprite.enabled ? rootSprite.spriteName : "-")
				+ (own.enabled ? " +" + own.spriteName : "") + " at " + root.position + " velocity " + root.GetComponent<Rigidbody2D>().velocity);
		}
		BallGenerator generator = UnityEngine.Object.FindObjectOfType<BallGenerator>();
		o.WriteLine("score " + (generator == null ? "-" : generator.score.ToString()) + ", bangs left " + GlobalVariables.bangCount
			+ (GlobalVariables.bangClicked ? " (armed)" : ""));
		SoundPlayer player = GlobalVariables.player;
		if (player != null)
			o.WriteLine("music " + (player.music.isPlaying ? "playing at " + player.mVolume.ToString(Invariant) : "off")
				+ ", sound volume " + player.sVolume.ToString(Invariant) + ", last sound " + (player.sound.lastPlayed == null ? "-" : player.sound.lastPlayed.name));
		o.WriteLine("last picture " + (ImagePickerInterface.lastScreenshot ?? "-"));
		o.WriteLine("quit " + (Host.quit ? "yes" : "no"));
	}
}
