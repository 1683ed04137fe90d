/*
 * Drives ArrowScript through the stub scene: tests spawn arrows with Scene.Arrow, push them by
 * messages or FingerGestures handlers, and check Main's statics and whether an "Arrow" object
 * remains; since those statics persist across tests, tests reset them or compare against earlier
 * values.
 */
using UnityEngine;
using Xunit;

public class ArrowScriptTests {
	static void AssertGone(int state){
		Assert.Equal(state, Main.player_state);
		Assert.Null(GameObject.Find("Arrow"));
	}

	[Fact]
	public void Start(){
		Main.global_game_time = 0;
		for(int i = 0; i < 4; i++){
			GameObject arrow = Scene.Arrow("Down", 0);
			// Speed is read before each Update, so game time is 0, 15.5, 60.5 and 300.5 for the
			// four expected speeds.
			Assert.Equal(new[]{0.25f, 0.33f, 0.4f, 0.5f}[i], ArrowScript.enemy_speed);
			Assert.Contains(arrow.transform.position.x, new[]{0.2473879f, 0.345293f, 0.4375805f, 0.5106081f});
			MonoBehaviour.Destroy(arrow);
			Time.deltaTime = new[]{15.5f, 45, 240, 0}[i];
			Scene.main.SendMessage("Update");
		}
	}

	[Fact]
	public void Update(){
		GameObject arrow = Scene.Arrow("Up", 0);
		Time.deltaTime = 0.1f;
		arrow.SendMessage("Update");
		// One 0.1 s step should move the arrow down by a tenth of enemy_speed.
		Assert.Equal(-0.1f * ArrowScript.enemy_speed, arrow.transform.position.y, 5);
		Time.deltaTime = 10;
		arrow.SendMessage("Update");
		AssertGone(2);
	}

	[Fact]
	public void Tap(){
		foreach(string tag in new[]{"Down", "Up", "Left", "Right"}){
			Vector2 button = Scene.Button("Arrow" + tag[0]);
			GameObject arrow = Scene.Arrow(tag, -0.2f);
			Main.player_state = 0;
			FingerGestures.OnFingerDown(0, button);
			arrow.transform.Translate(0, -0.1f, 0);
			// Button("none") gives x -1, so this tap hits no button and must leave player_state at
			// 0.
			FingerGestures.OnFingerDown(0, Scene.Button("none"));
			Assert.Equal(0, Main.player_state);
			int before = Main.score;
			FingerGestures.OnFingerDown(0, button);
			Assert.InRange(Main.score - before, 100, 200);
			Assert.Equal("PLAYER1 " + Main.score, Scene.score.text);
			AssertGone(1);
		}
	}

	[Fact]
	public void Hold(){
		Scene.Arrow("Right", -0.3f);
		Main.player_state = 0;
		int before = Main.score;
		FingerGestures.OnFingerStationary(0, Scene.Button("ArrowR"), 1);
		Assert.Equal(before, Main.score);
		AssertGone(1);
	}

	[Fact]
	public void Collide(){
		GameObject arrow = Scene.Arrow("Left", 0);
		System.IO.StringWriter log = new();
		System.Console.SetOut(log);
		arrow.SendMessage("OnCollisionEnter", Scene.coll);
		Assert.Equal("colide!", log.ToString().Trim());
		MonoBehaviour.Destroy(arrow);
	}
}
