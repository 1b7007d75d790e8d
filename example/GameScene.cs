/*
 * Builds the "Game" scene on an 800 by 600 screen and returns the scripts it wired, so the host
 * and the tests can read them. Build starts with Engine.NewScene, so only objects kept across
 * loads survive from before. Body makes boxed bodies with gravity, and Button makes the 1 by 1 3D
 * boxes that Physics.Raycast hits.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene, built in code as the editor would have laid it out and wired it (world units).
/// </summary>
public class GameScene
{
	public GameController spawner;
	public Score score;
	public SubtractLife lives;
	public Pause pause;
	public GameObject resume;
	public GameObject home;

	public static GameScene Build()
	{
		Engine.NewScene("Game");
		// With orthographic size 5, the view spans 5 * 800 / 600 ≈ 6.67 units on each side of x =
		// 0, so pixel x 0..800 maps to world x -6.67..6.67.
		Screen.width = 800;
		Screen.height = 600;
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>().orthographicSize = 5;

		GameScene scene = new GameScene();
		GameObject spawner = new GameObject("Spawner");
		spawner.transform.position = new Vector3(0, 6, 0);
		scene.spawner = spawner.AddComponent<GameController>();
		// Made with inScene false, the apples stay out of Engine.objects and get no messages or
		// gravity; Instantiate puts copies of them into the scene.
		scene.spawner.apple = Body("Apple", "RedApple", 0, 0, 0.6f, 0.6f, false);
		scene.spawner.apple2 = Body("Apple2", "Apple2", 0, 0, 0.6f, 0.6f, false);
		scene.spawner.goldenApple = Body("GoldenApple", "GoldenApple", 0, 0, 0.6f, 0.6f, false);

		GameObject basket = Body("Basket", "Player", 0, -4, 2, 0.5f, true);
		// Gravity 0 keeps the basket at y = -4, while its box still meets falling boxes.
		basket.GetComponent<Rigidbody2D>().gravityScale = 0;
		basket.AddComponent<MovementController>();
		scene.score = basket.AddComponent<Score>();
		scene.score.scoreText = new GameObject("Score").AddComponent<Text>();
		scene.score.basket = basket;
		scene.score.apple = scene.spawner.apple;
		scene.score.apple2 = scene.spawner.apple2;
		scene.lives = basket.AddComponent<SubtractLife>();
		scene.lives.lifes = new GameObject[5];
		for (int i = 0; i < 5; i++)
			scene.lives.lifes[i] = new GameObject("Life " + (i + 1));
		AudioSource click = new GameObject("Click").AddComponent<AudioSource>();
		scene.lives.ClickSound = click;
		scene.lives.stopGameplaySound = new GameObject("Gameplay music").AddComponent<AudioSource>();
		scene.lives.failerSoundEffect = new GameObject("Failure sound").AddComponent<AudioSource>();

		// Six stones above the screen at x = -4, spaced so that they arrive one after another.
		for (int i = 0; i < 6; i++)
			Body("Stone", "Stone", -4, 6 + 6 * i, 0.6f, 0.6f, true);

		GameObject floor = new GameObject("Out of screen");
		// This is two units below the screen's bottom edge at -5; a 0.6 box overlaps this 1-high
		// box once its centre is within 0.8 of -7.
		floor.transform.position = new Vector3(0, -7, 0);
		floor.AddComponent<Collider2D>().size = new Vector3(40, 1, 0);
		floor.AddComponent<OutScreenDestroyer>();

		GameObject snow = new GameObject("SnowFall");
		snow.AddComponent<ParticleSystem>();
		snow.AddComponent<dontdestroy>();

		scene.pause = new GameObject("Menu").AddComponent<Pause>();
		scene.pause.popup = new GameObject("Popup");
		scene.pause.snowFall = snow;
		scene.pause.sound = click;
		// World (6, 4) is pixel ((6 / 6.67 + 1) * 400, (4 / 5 + 1) * 300) = (760, 540); resume and
		// home land at (400, 330) and (400, 270).
		Button("pause", 6, 4, null);
		// While the popup is inactive, its children are not active in the hierarchy, so the
		// raycast skips them.
		scene.resume = Button("resume", 0, 1, scene.pause.popup);
		scene.home = Button("home", 0, -1, scene.pause.popup);
		return scene;
	}

	static GameObject Body(string name, string tag, float x, float y, float width, float height, bool inScene)
	{
		GameObject body = new GameObject(name, inScene);
		body.tag = tag;
		body.transform.position = new Vector3(x, y, 0);
		body.AddComponent<Renderer>().size = new Vector3(width, height, 0);
		body.AddComponent<Collider2D>().size = new Vector3(width, height, 0);
		body.AddComponent<Rigidbody2D>();
		return body;
	}

	static GameObject Button(string name, float x, float y, GameObject parent)
	{
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		button.transform.parent = parent == null ? null : parent.transform;
		button.AddComponent<Collider>().size = new Vector3(1, 1, 1);
		return button;
	}
}
