using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds the game scene and plays it at 60 frames a second from pointer events on standard
/// input, one a line, "seconds x y [down|up]" in screen pixels from the bottom left, in time order.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Play(Console.In, args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 30);
	}

	// Prints what a player sees each time it changes; ends when a level loads or the time is up.
	public static GameScene Play(TextReader input, float seconds)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		List<string[]> events = new List<string[]>();
		for (string line; (line = input.ReadLine()) != null;)
		{
			if (line.Trim() != "")
				events.Add(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		GameScene scene = GameScene.Build();
		string[] shown = new string[9];
		int next = 0;
		for (int frame = 1; frame <= seconds * 60 && Application.loadedLevelName == "Game"; frame++)
		{
			float now = frame / 60f;
			for (; next < events.Count && float.Parse(events[next][0]) <= now; next++)
			{
				string[] e = events[next];
				Input.mousePosition = new Vector3(float.Parse(e[1]), float.Parse(e[2]), 0);
				Input.pressed |= e.Length > 3 && e[3] == "down";
				Input.released |= e.Length > 3 && e[3] == "up";
			}
			Engine.Frame(1 / 60f);
			string[] seen = {
				scene.score.scoreText.text,
				"lives " + scene.lives.lifes.Count(life => life.activeSelf),
				"time scale " + Time.timeScale,
				"popup " + (scene.pause.popup.activeSelf ? "shown" : "hidden"),
				"resume scale " + scene.resume.transform.localScale.x.ToString("0.00"),
				"home scale " + scene.home.transform.localScale.x.ToString("0.00"),
				"snow " + (scene.pause.snowFall.GetComponent<ParticleSystem>().enableEmission ? "falling" : "stopped"),
				"basket x " + scene.score.basket.transform.position.x.ToString("0.00"),
				"level " + Application.loadedLevelName
			};
			for (int i = 0; i < seen.Length; i++)
			{
				if (seen[i] != shown[i])
					Console.WriteLine(now.ToString("0.00") + "s " + (shown[i] = seen[i]));
			}
		}
		Console.WriteLine("objects by tag:" + string.Concat(Engine.objects.GroupBy(o => o.tag).Select(tag => " " + tag.Key + " " + tag.Count())));
		return scene;
	}
}
