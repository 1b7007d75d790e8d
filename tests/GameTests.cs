/*
 * xUnit tests that play the scene GameScene builds and check what a player sees: apples, basket,
 * score, lives, clearing and the pause menu. Some feed Program.Play text pointer events and read
 * its printed lines; others drive Engine.Frame through Start, Run and Drop.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in keep static state: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Half the visible width in world units, about 6.67.
	/// </summary>
	const float HalfWidth = 5f * 800 / 600;

	// Plays the start's own scene from pointer events as the start reads them, and gives what it printed.
	static string Play(string input, float seconds, out GameScene scene)
	{
		// The console is restored in finally, so a throwing play still leaves later output on the
		// real console.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			scene = Program.Play(new StringReader(input), seconds);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static GameScene Start()
	{
		GameScene scene = GameScene.Build();
		// One frame sends each behaviour its Start before the test acts.
		Engine.Frame(1 / 60f);
		return scene;
	}

	// Holds the pointer at a screen x, or under the lowest object with the tag still above the basket.
	static void Run(float seconds, float x, string chase = null)
	{
		for (int frame = 0; frame < seconds * 60; frame++)
		{
			// Chases the lowest match still above the basket's y of -4; a world x of 3.33 maps
			// back to pixel (3.33 / 6.67 + 1) * 400 = 600.
			GameObject target = Engine.objects.Where(o => o.tag == chase && o.transform.position.y > -4)
				.OrderBy(o => o.transform.position.y).FirstOrDefault();
			if (target != null)
				x = (target.transform.position.x / HalfWidth + 1) * 400;
			Input.mousePosition = new Vector3(x, 300, 0);
			Engine.Frame(1 / 60f);
		}
	}

	static void Drop(GameObject thing, GameScene scene)
	{
		// Placed on the basket, the copy overlaps it, and the next frame's trigger pass sends
		// OnTriggerEnter2D to both objects.
		GameObject.Instantiate(thing, scene.score.basket.transform.position, Quaternion.identity);
		Engine.Frame(1 / 60f);
	}

	static int LivesShown(GameScene scene)
	{
		return scene.lives.lifes.Count(life => life.activeSelf);
	}

	static void InOrder(string output, params string[] lines)
	{
		int at = 0;
		foreach (string line in lines)
		{
			// Searching from the start of the previous match makes the lines count only in this
			// order.
			at = output.IndexOf(line, at);
			Assert.True(at >= 0, "missing in order: " + line + "\n" + output);
		}
	}

	[Fact]
	public void ApplesFallAcrossTheScreen()
	{
		// A new scene keeps the time scale, so this starts from 0, as a pause or a game over
		// leaves it.
		Time.timeScale = 0;
		string output = Play("", 15.2f, out GameScene scene);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains(Engine.objects, o => o.tag == "RedApple");
		Assert.Contains(Engine.objects, o => o.tag == "Apple2");
		GameObject golden = Assert.Single(Engine.objects, o => o.tag == "GoldenApple");
		float gravity = golden.GetComponent<Rigidbody2D>().gravityScale;
		Assert.InRange(gravity, 0.5f, 5f);
		Assert.Contains("Random value of gravity: " + gravity, output);
		foreach (GameObject apple in Engine.objects.Where(o => o.name.EndsWith("(Clone)")))
			Assert.InRange(apple.transform.position.x, -HalfWidth + 0.3f, HalfWidth - 0.3f);
	}

	[Fact]
	public void BasketFollowsThePointer()
	{
		// Pixel (600, 450) is world x (600 / 400 - 1) * 6.67 = 3.33, half of HalfWidth.
		Play("0.1 600 450", 0.5f, out GameScene scene);
		Vector3 at = scene.score.basket.transform.position;
		Assert.Equal(HalfWidth / 2, at.x, 0.01f);
		Assert.Equal(-4, at.y);
	}

	[Fact]
	public void BasketStopsAtTheScreenEdges()
	{
		GameScene scene = Start();
		Run(0.1f, 800);
		Assert.Equal(HalfWidth - 0.4f, scene.score.basket.transform.position.x, 0.01f);
		Run(0.1f, 0);
		Assert.Equal(0.4f - HalfWidth, scene.score.basket.transform.position.x, 0.01f);
	}

	[Fact]
	public void CatchingApplesScores()
	{
		GameScene scene = Start();
		Run(4, 400, "RedApple");
		Assert.True(Score.score > 0);
		Assert.Equal("Score : " + Score.score, scene.score.scoreText.text);
	}

	[Fact]
	public void EachAppleAddsItsValue()
	{
		GameScene scene = Start();
		scene.score.appleValue = 2;
		scene.score.apple2Value = 3;
		Drop(scene.spawner.apple, scene);
		Drop(scene.spawner.apple2, scene);
		Assert.Equal(5, Score.score);
	}

	[Fact]
	public void ApplesFallFasterPastTheLastThresholdReached()
	{
		GameScene scene = Start();
		Score.score = 120;
		Engine.Frame(1 / 60f);
		Assert.Equal(1.5f, scene.spawner.apple.GetComponent<Rigidbody2D>().gravityScale);
		Assert.Equal(2.1f, scene.spawner.apple2.GetComponent<Rigidbody2D>().gravityScale);
	}

	[Fact]
	public void StonesTakeTheLivesThenEndTheGame()
	{
		// Pixel x 160 is world x -4, under the stone column.
		string output = Play("0.1 160 300", 5, out GameScene scene);
		InOrder(output, "lives 4", "lives 3", "lives 2", "lives 1", "lives 0", "Gameplay music stops",
			"Failure sound plays", "time scale 0", "level GUI");
		Assert.Equal(0, LivesShown(scene));
	}

	[Fact]
	public void OnlyTheSixthStoneEndsTheGame()
	{
		GameScene scene = Start();
		// A stone hits within 0.55 of the basket's y, so the first hits after falling 9.45 units.
		// With g = 9.81, the fifth arrives near 2.6 s and the sixth near 2.84 s, so 2.72 s falls
		// between them.
		Run(2.72f, 160);
		Assert.Equal(0, LivesShown(scene));
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Run(0.3f, 160);
		Assert.Equal("GUI", Application.loadedLevelName);
	}

	[Fact]
	public void GoldenAppleWinsALifeBack()
	{
		GameScene scene = Start();
		Run(1.6f, 160);
		Assert.Equal(4, LivesShown(scene));
		Run(13.3f, 400);
		Run(4, 400, "GoldenApple");
		Assert.Equal(5, LivesShown(scene));
	}

	[Fact]
	public void GoldenAppleScoresOnlyWithNoLifeToWinBack()
	{
		GameScene scene = Start();
		// With five lives, a golden apple scores 10. Once a stone copy takes a life, the next
		// golden apple leaves the score at 10 and brings back five lives.
		Drop(scene.spawner.goldenApple, scene);
		Assert.Equal(10, Score.score);
		Assert.Equal(5, LivesShown(scene));
		Assert.Equal(-1, SubtractLife.trueNumber);
		Drop(Engine.objects.First(o => o.tag == "Stone"), scene);
		Assert.False(scene.lives.lifes[0].activeSelf);
		Drop(scene.spawner.goldenApple, scene);
		Assert.Equal(10, Score.score);
		Assert.Equal(5, LivesShown(scene));
	}

	[Fact]
	public void WhatTheBasketMissesIsCleared()
	{
		// Pixel x 400 is world x 0, clear of the stones at -4, so they fall on to the floor at -7.
		Play("0.1 400 300", 5, out GameScene scene);
		Assert.DoesNotContain(Engine.objects, o => o.tag == "Stone");
		Assert.DoesNotContain(Engine.objects, o => o.transform.position.y < -7.5f);
	}

	[Fact]
	public void PauseMenuPausesResumesAndGoesHome()
	{
		// Pause is at pixel (760, 540), resume at (400, 330) and home at (400, 270); the lone
		// release over pause at 1.5 s pauses again.
		string moves = "0.5 760 540 down\n0.6 760 540 up\n1 400 330 down\n1.1 400 330 up\n"
			+ "1.5 760 540 up\n2 400 270 down\n2.1 400 270 up";
		// The second run starts after a level load with what the first run kept; at its end, only
		// its own snow object remains.
		Play(moves, 3, out _);
		string output = Play(moves, 3, out GameScene scene);
		InOrder(output, "Click plays", "time scale 0", "popup shown", "Click plays", "resume scale 0.96",
			"time scale 1", "popup hidden", "resume scale 1.00", "time scale 0", "popup shown",
			"Click plays", "home scale 0.96", "home scale 1.00", "level GUI");
		Assert.Equal(1, Time.timeScale);
		Assert.Same(scene.pause.snowFall, Assert.Single(Engine.objects));
	}

	[Fact]
	public void ButtonsInTheHiddenPopupDoNothing()
	{
		string output = Play("0.1 400 330 down\n0.2 400 330 up\n0.3 400 270 down\n0.4 400 270 up", 1, out GameScene scene);
		Assert.DoesNotContain("Click plays", output);
		Assert.Equal(1, scene.resume.transform.localScale.x);
		Assert.Equal(1, scene.home.transform.localScale.x);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void SnowFalls()
	{
		Play("", 0.1f, out GameScene scene);
		Assert.True(scene.pause.snowFall.GetComponent<ParticleSystem>().enableEmission);
	}
}
