/*
 * xUnit tests that reload the game scene for each test and drive it frame by frame through
 * Engine.Frame, checking the ball's push, shape changes, the crash and timed restart, segment
 * spawning and removal, and scoring.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	public GameTests() => SceneManager.LoadScene("game");

	static Transform Ball => Program.ball.transform;
	static T Find<T>() => Object.FindObjectOfType<T>();
	static float[] Segments => Engine.scene.Where(o => o.tag == "base_prefabs").Select(o => o.transform.position.z).ToArray();

	static void Run(int frames, float z = 0, string key = null)
	{
		// A z of 0 or less leaves the ball where it is; any other z first moves it to x 0, y 2.5
		// at that depth.
		if (z > 0)
			Ball.position = new(0, 2.5f, z);
		for (int i = 0; i < frames; i++)
			Engine.Frame(key);
	}

	[Fact]
	public void BallIsPushedHarderEach950()
	{
		Run(5, 950);
		Assert.Equal(1.8f, Find<mvmnt>().rb.velocity.z, 4);
	}

	[Fact]
	public void WStretchesAndSSquashesOnItsSide()
	{
		Run(2, 0, "w");
		// W gives scale (1,5,3) and lifts the centre from 2.5 to 3.5, which is half the height
		// gained from 3 to 5.
		Assert.Equal((new(1, 5, 3), 3.5f), (Ball.localScale, Ball.position.y));
		Run(2, 0, "s");
		Assert.Equal(new(3, 3, 3), Ball.localScale);
	}

	[Fact]
	public void HittingAPipeStopsTheBallAndRestartsTheGame5sLater()
	{
		for (int i = 0; i < 5000 && Find<mvmnt>().enabled; i++)
			Engine.Frame();
		var ball = Program.ball;
		Assert.Equal((false, 0f, true), (Find<shapeshift>().enabled, Find<mvmnt>().rb.velocity.z, Program.endText.gameObject.active));
		// At 0.02 s a frame, 240 frames is 4.8 s after the crash, still before the 5 s restart; 20
		// more frames pass it.
		Run(240);
		Assert.Same(ball, Program.ball);
		Run(20);
		Assert.NotSame(ball, Program.ball);
	}

	[Fact]
	public void SegmentsSpawn18ApartWhileTheGapIsUnder34()
	{
		Run(5, 37.9f);
		Assert.Equal(new float[] { 36, 54 }, Segments);
	}

	[Fact]
	public void CameraAndTriggerFollowTheBallAndTriggerDestroysSegments()
	{
		Run(5, 20);
		Assert.Equal(Ball.position + new Vector3(0, 5, -10), Find<follow>().transform.position);
		Assert.Equal(Ball.position.z - 30, Find<destroy_trigger>().transform.position.z);
		Assert.Equal(new float[] { 18, 36 }, Segments);
	}

	[Fact]
	public void ScoreAndEndScoreCountOnePointPer18PastZ38()
	{
		Run(5, 56);
		Assert.Equal("2", Program.scoreText.text);
		Find<game_master>().gameEnd();
		Run(1);
		Assert.Equal("1", Program.endText.text);
	}
}
