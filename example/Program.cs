using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine host's part, on the stand-in: it loads level 0, runs frames, and reads a player's
/// commands, one a line. Run: dotnet run --project example -- [--screen WxH] [--seed N] [--save DIR]
/// </summary>
public class Host
{
	readonly TextWriter output;
	GameObject lastBall, lastBallHoop, lastCarried;

	public Host(TextWriter output, int width = 1920, int height = 1080, int seed = 0, string save = "save")
	{
		this.output = output;
		Engine.Reset(width, height, seed);
		Engine.Print = output.WriteLine;
		Application.persistentDataPath = Path.GetFullPath(save);
		Levels.Register();
		Engine.LoadLevel(0);
		Frame();
		Frame();
	}

	public static int Main(string[] args)
	{
		int width = 1920, height = 1080, seed = Environment.TickCount;
		string save = "save";
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--screen") {
				var wh = args[i + 1].Split('x');
				width = int.Parse(wh[0]); height = int.Parse(wh[1]);
			}
			else if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
			else if (args[i] == "--save") save = args[i + 1];
			else { Console.Error.WriteLine($"unknown option {args[i]}"); return 2; }
		}
		new Host(Console.Out, width, height, seed, save).Run(Console.In);
		return 0;
	}

	public void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null && Do(line)) { }
	}

	/// <summary>Carries out one command; false once the player quits.</summary>
	public bool Do(string line)
	{
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		output.WriteLine("> " + line.Trim());
		switch (words[0]) {
			case "click" when words.Length == 2: Click(words[1]); break;
			case "tap" when words.Length == 3:
				Engine.Click(float.Parse(words[1]), Screen.height - float.Parse(words[2]));
				Frame();
				Frame();
				break;
			case "wait" when words.Length == 2:
				for (int i = (int)Math.Round(double.Parse(words[1]) / Engine.step); i > 0; i--) Frame();
				break;
			case "in": In(); break;
			case "show" when words.Length == 1: Show(); break;
			case "show" when words.Length == 2: Show(words[1]); break;
			case "quit": return false;
			default: output.WriteLine("commands: click NAME, tap X Y, wait S, in, show, show NAME, quit"); break;
		}
		return true;
	}

	static GameObject Find(string name) => Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();

	/// <summary>
	/// The mouse goes down for one frame at the object's point on the screen of a camera that sees
	/// it; a second frame then shows what the click did, as tap's does.
	/// </summary>
	void Click(string name)
	{
		var go = Find(name);
		var point = go == null || !go.activeInHierarchy ? (Vector3?)null : Engine.Objects.Where(o => o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>()).Where(c => c != null && c.enabled)
			.Select(c => c.WorldToScreenPoint(go.transform.position))
			.Where(p => p.z > 0 && p.x >= 0 && p.x < Screen.width && p.y >= 0 && p.y < Screen.height)
			.Select(p => (Vector3?)p).FirstOrDefault();
		if (point is Vector3 p) {
			Engine.Click(p.x, p.y);
			output.WriteLine($"click at {p.x:0},{Screen.height - p.y:0}");
		}
		else output.WriteLine($"no {name} on the screen");
		Frame();
		Frame();
	}

	/// <summary>Runs a frame, and notes a newly thrown ball with the hoop the game camera faces as it leaves.</summary>
	void Frame()
	{
		Engine.Frame();
		var ball = Engine.Objects.LastOrDefault(o => o.name == "Ball(Clone)");
		var cam = GameObject.FindWithTag("CameraInGame");
		if (ball == null || ball == lastBall || cam == null) return;
		lastBall = ball;
		lastBallHoop = new[] { GameObject.FindWithTag("Hoop1"), GameObject.FindWithTag("Hoop2") }.Where(h => h != null)
			.OrderByDescending(h => Vector3.Dot(cam.transform.forward, (h.transform.position - cam.transform.position).normalized)).FirstOrDefault();
	}

	/// <summary>Physics is not rebuilt: the last ball thrown goes through the hoop the game camera faced as it left.</summary>
	void In()
	{
		var ball = lastBall;
		var hoop = lastBallHoop;
		if (ball == null || hoop == null || ball == lastCarried) {
			output.WriteLine("no ball in the air");
			return;
		}
		lastCarried = ball;
		output.WriteLine($"the ball goes through {hoop.name}");
		foreach (var part in Engine.Objects.Where(o => o.transform.parent == hoop.transform && o.collider != null && o.collider.enabled)) {
			if (part.GetComponent<HoopTrigger>() != null) Engine.Send(part, "OnTriggerEnter", ball.collider);
			if (part.GetComponent<SoundHoop>() != null) Engine.Send(part, "OnCollisionEnter", new Collision(ball.collider));
		}
		Frame();
	}

	void Show()
	{
		output.WriteLine($"screen {Screen.width}x{Screen.height}");
		foreach (var (kind, rect, text) in Engine.Drawn)
			output.WriteLine(kind == "label" ? $"label \"{text}\" at {rect.x:0},{rect.y:0}" : $"{kind} {text} at {rect.x:0},{rect.y:0}");
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<TextMesh>() != null))
			output.WriteLine($"text {o.name}: \"{o.GetComponent<TextMesh>().text}\"");
	}

	void Show(string name)
	{
		var go = Find(name);
		if (go == null) { output.WriteLine($"nothing named {name}"); return; }
		var r = go.renderer;
		var c = go.collider;
		output.WriteLine($"{go.name}: {(go.activeInHierarchy ? "active" : "inactive")}, renderer {(r == null ? "none" : r.enabled ? "on" : "off")}"
			+ $", material {r?.material?.name ?? "none"}, texture {r?.material?.mainTexture?.name ?? "none"}"
			+ $", collider {(c == null ? "none" : c.enabled ? "on" : "off")}, position {go.transform.position}");
	}
}
