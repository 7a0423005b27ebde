using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A player at the example host: commands in, what the host prints out.</summary>
public class Play
{
	readonly StringWriter output = new StringWriter();
	public readonly Host Host;
	public readonly string Save;

	public Play(string prefs = null, int width = 1920, int height = 1080, int seed = 1, string folder = null)
	{
		Save = folder ?? NewSave(prefs);
		Host = new Host(output, width, height, seed, Save);
	}

	/// <summary>A fresh save folder, holding the given PlayerPrefs lines if any.</summary>
	public static string NewSave(string prefs)
	{
		var dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		if (prefs != null) File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), prefs.Replace(' ', '\n'));
		return dir;
	}

	public string Printed => output.ToString();

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var c in commands) Host.Do(c);
		return output.ToString().Substring(from);
	}

	public string Show(string name) => Do("show " + name).Split('\n', 2)[1];
	public string Text(string name) => Do("show").Split('\n').First(l => l.StartsWith($"text {name}:")).Split('"')[1];

	public ButtonManipulator Buttons => GameObject.FindWithTag("ButtonsManipulator").GetComponent<ButtonManipulator>();
	public Hud Hud => GameObject.FindWithTag("CameraInGame").GetComponent<Hud>();

	/// <summary>Where the accuracy bar's marker stands, from the centre, as the last frame drew it.</summary>
	public float Bar => Engine.Drawn.Last(d => d.text == "accuracyBar").rect.x - Screen.width / 2;

	/// <summary>Chooses a challenge from the menu and plays through the countdown.</summary>
	public string Start(params string[] picks)
	{
		return Do(new[] { "click Challenges" }.Concat(picks.Select(p => "click " + p)).Concat(new[] { "wait 5.2" }).ToArray());
	}

	/// <summary>Waits for the bar to stand in [lo, hi], then throws and waits out the second.</summary>
	public string Throw(float lo = -20, float hi = 10, bool scores = true)
	{
		for (int i = 0; i < 200 && !(Bar >= lo && Bar <= hi); i++) Do("wait 0.02");
		return Do("click ShootZone") + Do(scores ? "in" : "wait 0", "wait 1.02");
	}

	/// <summary>
	/// Throws the round's 25 balls, all perfect, sending in those that keep the score within the
	/// target (every fifth ball is worth 2), then waits for the score to be saved and the menu.
	/// </summary>
	public string Round(int target)
	{
		int score = 0;
		for (int i = 0; i < 25; i++) {
			int worth = i % 5 == 4 ? 2 : 1;
			bool scores = score + worth <= target;
			Throw(scores: scores);
			if (scores) score += worth;
		}
		return Do("wait 7");
	}

	public string Position(string name) => Show(name).Split("position ")[1].Trim();

	/// <summary>Runs the example program as a child process.</summary>
	public static (string output, int exit) Child(string save, string input)
	{
		var dll = Path.Combine(AppContext.BaseDirectory, "Example.dll");
		var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		foreach (var a in new[] { dll, "--seed", "1", "--save", save }) info.ArgumentList.Add(a);
		using var p = Process.Start(info);
		p.StandardInput.Write(input);
		p.StandardInput.Close();
		var text = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return (text, p.ExitCode);
	}
}
