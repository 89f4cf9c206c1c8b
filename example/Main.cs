// The start: builds the scene and plays FRAMES [FRAME:KEY ...]
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.LoadScene("game");
for (int frame = 1; frame <= int.Parse(args[0]); frame++)
{
	// For each frame, every argument shaped FRAME:KEY whose frame matches gives its key, so "12:w"
	// presses w on frame 12 only; "112:w" does not start with "12:" and is not picked up.
	var keys = args.Where(a => a.StartsWith(frame + ":")).Select(a => a.Split(':')[1]).ToArray();
	Engine.Frame(keys);
	// Prints a status line every 50th frame and on any frame with a key pressed; the end text is
	// added only while its object is active.
	if (frame % 50 == 0 || keys.Any())
		System.Console.WriteLine($"t {Time.time:0.00} ball {ball.transform.position} scale {ball.transform.localScale} score {scoreText.text}"
			+ (endText.gameObject.active ? " end " + endText.text : ""));
}

public partial class Program
{
	public static GameObject ball;
	public static Text scoreText, endText;

	/// <summary>
	/// Position and scale are local, relative to parent when one is given; every box gets a
	/// collider, which is a trigger only when asked.
	/// </summary>
	static GameObject Box(string tag, Vector3 position, Vector3 scale, GameObject parent = null, bool trigger = false)
	{
		var o = new GameObject(parent) { tag = tag };
		o.transform.localPosition = position;
		o.transform.localScale = scale;
		o.Add(new Collider { isTrigger = trigger });
		return o;
	}

	public static void Build()
	{
		ball = Box("", new(0, 2.5f, 0), new(3, 3, 3));
		var player = ball.transform;
		var movement = ball.Add(new mvmnt { rb = ball.Add(new Rigidbody()), player = player, pushforce = 10 });
		ball.Add(new collision { movement = movement, shapeinput = ball.Add(new shapeshift()) });
		new GameObject().Add(new follow { player = player, offset = new(0, 5, -10) });
		Box("", new(0, 2.5f, -30), new(10, 10, 3), null, true).Add(new destroy_trigger { player = player, offset = new(0, 0, -30) });
		new GameObject().Add(new score { player = player, scoreText = scoreText = new GameObject().Add(new Text()) });
		// The end screen starts inactive, so its finalscore and text stay out of the active scene
		// until something activates it.
		var end = new GameObject { active = false };
		end.Add(new finalscore { player = player, scoreText = endText = end.Add(new Text()) });

		// Prefabs, kept out of the scene.
		var plain = Box("base_prefabs", default, new(10, 2, 18));
		var pipes = Box("base_prefabs", default, new(10, 2, 18));
		Box("pipes", new(-2, 4, 0), new(2, 6, 3), pipes);
		Box("pipes", new(2, 4, 0), new(2, 6, 3), pipes);
		// Two plain segments 18 long are laid at z 0 and 18, so 36 is the next free position; the
		// originals leave the scene but stay referenced as base_prefabs for game_master.
		Object.Instantiate(plain);
		Object.Instantiate(plain).transform.position = new(0, 0, 18);
		Object.Destroy(plain);
		Object.Destroy(pipes);
		new GameObject().Add(new game_master { player = player, max_pos = new(0, 0, 36), endScoreUi = end, base_prefabs = new[] { plain, pipes } });
	}
}
