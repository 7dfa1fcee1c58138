/*
 * xUnit tests that play the game through the host's Game class. They cover the title and saved
 * progress, stage select limits, play, clear, game over, resume with ads, the hitbox marker, the
 * gallery, the click sound and every bullet kind. The constructor resets the ad statics and calls
 * Restart, which puts each settable static of the game's assembly back to its launch value.
 * Restart also points PlayerPrefs at this instance's temp file and rebuilds the scene. Tests run
 * one at a time because they share these statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game played through the host's scene, as the program joins it.</summary>
public class GameTests : IDisposable {
	/// <summary>
	/// Each test instance gets its own saves file, so progress never carries over; Dispose deletes
	/// it.
	/// </summary>
	readonly string prefs = Path.Combine(Path.GetTempPath(), "PlayerPrefs-" + Guid.NewGuid() + ".txt");

	public GameTests() {
		Advertisement.ready = false;
		Advertisement.shown = 0;
		Restart();
	}

	public void Dispose() { File.Delete(prefs); }

	/// <summary>The game's statics as the program starts, read before any of its code runs.</summary>
	static readonly System.Collections.Generic.Dictionary<FieldInfo, object> atLaunch = typeof(marisa).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	/// <summary>A new run of the program: the game's statics as at launch, saved progress read again, the scene built anew.</summary>
	void Restart() {
		foreach (var field in atLaunch) field.Key.SetValue(null, field.Value);
		// Setting the path also drops the cached values, so the file is read again, as on a new
		// launch.
		PlayerPrefs.path = prefs;
		Game.Build();
	}

	void Saved(int toutatustage) {
		PlayerPrefs.SetInt("toutatustage", toutatustage);
		PlayerPrefs.Save();
		Restart();
	}

	static bool Shown(string name) { return GameObject.Find(name) != null; }
	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static AudioSource Audio(string name) { return GameObject.Find(name).GetComponent<AudioSource>(); }
	static int Count(string clone) { return Engine.scene.Count(o => o.name == clone); }
	static GameObject Spawn(string kind, Vector3 at) {
		var prefab = (GameObject)typeof(sihaisyacanvas).GetField(kind).GetValue(GameObject.Find("Canvas").GetComponent<sihaisyacanvas>());
		// An all-zero rotation, which Transform takes as no rotation, so the bullet faces +z.
		return (GameObject)UnityEngine.Object.Instantiate(prefab, at, new Quaternion(0, 0, 0, 0));
	}
	static Vector3 PlayerAt { get { return GameObject.Find("霧雨魔理沙1").transform.position; } }

	/// <summary>The one bgm heard; fails when not exactly one is unmuted.</summary>
	static string Bgm() { return new[] { "titlebgm", "playbgm", "clearbgm" }.Single(n => !Audio(n).mute); }

	/// <summary>
	/// Starts play from a fresh launch with that stage reached, on whatever stage the title
	/// selects.
	/// </summary>
	void Play(int toutatustage) {
		Saved(toutatustage);
		Game.Click("startButton");
	}

	[Fact]
	public void Launch_ShowsTitleAndLoadsProgress() {
		Assert.All(new[] { "title", "galleryButton", "migibutton", "hidaributton", "startButton" }, n => Assert.True(Shown(n), n));
		Assert.All(new[] { "lifeText", "timeText", "kaihiText", "hanteiButton" }, n => Assert.False(Shown(n), n));
		Assert.Equal("titlebgm", Bgm());
		Assert.Equal(1, marisa.toutatustage);
		Assert.Equal("Stage 1", Text("Text"));

		Saved(5);
		Assert.Equal(5, marisa.toutatustage);
		// With 5 reached, the title opens on Stage 4, one below the reached stage.
		Assert.Equal("Stage 4", Text("Text"));
	}

	[Fact]
	public void StageSelect_StaysBetweenOneAndReachedAndTwoHundred() {
		Saved(3);
		Game.Click("migibutton");
		Game.Click("migibutton");
		// With 3 reached, the title opens on Stage 2, and the second right click stays at 3.
		Assert.Equal("Stage 3", Text("Text"));
		for (int i = 0; i < 4; i++) Game.Click("hidaributton");
		Assert.Equal("Stage 1", Text("Text"));

		Saved(250);
		Game.Click("migibutton");
		Assert.Equal("Stage 200", Text("Text"));
	}

	[Fact]
	public void StartButton_PlaysTheSelectedStage() {
		Play(3);
		Assert.Equal(2, marisa.gamestate);
		// Stage 3 is expected to start with 24 on the clock.
		Assert.Equal(24, marisa.jikan);
		Assert.All(new[] { "lifeText", "timeText", "kaihiText", "hanteiButton" }, n => Assert.True(Shown(n), n));
		Assert.All(new[] { "title", "galleryButton", "migibutton", "hidaributton", "startButton" }, n => Assert.False(Shown(n), n));
		Assert.Equal("playbgm", Bgm());
	}

	[Fact]
	public void Playing_CountsDownAndFiresTheStagesBullets() {
		Play(1);
		Game.Wait(6);
		// Six seconds is 360 frames; allowing 14 or 15 left covers where the countdown's whole
		// seconds fall.
		Assert.InRange(marisa.jikan, 14, 15);
		Assert.Equal("time:" + marisa.jikan, Text("timeText"));
		Assert.True(Count("aokunai(Clone)") > 0);
		Assert.Equal(Count("aokunai(Clone)"), Engine.scene.Count(o => o.name.EndsWith("(Clone)")));
		Assert.True(marisa.saketatama > 0 || marisa.life < 100);
		Assert.Equal("これまでに避けた弾数:" + marisa.saketatama, Text("kaihiText"));
		Assert.Equal("life:" + marisa.life, Text("lifeText"));
	}

	[Fact]
	public void TimeRunningOut_ClearsTheStage() {
		Play(1);
		marisa.jikan = 2;
		Game.Wait(3);
		Assert.Equal(4, marisa.gamestate);
		Assert.True(Shown("stageclear") && Shown("gotitleButton"));
		Assert.False(Shown("saikaiButton") || Shown("GameOver"));
		Assert.Equal("clearbgm", Bgm());
		// A position of 1.5 to 2.1 s shows the clear music started partway through the 3 s wait,
		// when time ran out.
		Assert.InRange(Audio("clearbgm").time, 1.5f, 2.1f);
		Assert.Equal(0, Engine.scene.Count(o => o.name.EndsWith("(Clone)")));
	}

	[Fact]
	public void LosingAllLife_EndsInGameOver() {
		Play(1);
		marisa.life = 20;
		// A bullet placed on the player hits in the very next frame and takes the last 20 life.
		Spawn("aokunai", PlayerAt);
		Game.Wait(0.1f);
		Assert.Equal(3, marisa.gamestate);
		Assert.True(Shown("GameOver") && Shown("saikaiButton") && Shown("gotitleButton"));
		Assert.False(Shown("stageclear"));
		Assert.Equal(0, Engine.scene.Count(o => o.name.EndsWith("(Clone)")));

		Play(1);
		// With life and time out together, game over wins, since marisa.Update checks life first.
		marisa.life = 0;
		marisa.jikan = 0;
		Game.Wait(0.1f);
		Assert.Equal(3, marisa.gamestate);
	}

	[Fact]
	public void BackToTitle_UnlocksAfterTheHighestStageAndSaves() {
		Play(1);
		marisa.jikan = 0;
		Game.Wait(0.1f);
		Game.Click("gotitleButton");
		Assert.Equal(1, marisa.gamestate);
		Assert.Equal(100, marisa.life);
		Assert.Equal("titlebgm", Bgm());
		Assert.True(Audio("titlebgm").time < 0.1f);
		Restart();
		// Clearing the highest reached stage unlocks the next one and saves it.
		Assert.Equal(2, marisa.toutatustage);

		Saved(3);
		// With 3 reached, the title opens on Stage 2. One left click plays Stage 1, which is below
		// the highest, so reached stays 3 after the restart.
		Game.Click("hidaributton");
		Game.Click("startButton");
		marisa.jikan = 0;
		Game.Wait(0.1f);
		Game.Click("gotitleButton");
		Restart();
		Assert.Equal(3, marisa.toutatustage);
	}

	[Fact]
	public void Resume_RefillsLifeAndShowsAnAdOnlyWhenReady() {
		Play(1);
		marisa.life = 0;
		Game.Wait(0.1f);
		var left = marisa.jikan;
		Game.Click("saikaiButton");
		Assert.Equal(2, marisa.gamestate);
		Assert.Equal(100, marisa.life);
		// Resume refills life but keeps the time that was left.
		Assert.Equal(left, marisa.jikan);
		Assert.Equal(0, Advertisement.shown);

		Advertisement.ready = true;
		marisa.life = 0;
		Game.Wait(0.1f);
		Game.Click("saikaiButton");
		Assert.Equal(1, Advertisement.shown);
	}

	[Fact]
	public void HitboxButton_TogglesTheMarker() {
		Play(1);
		var marker = GameObject.Find("霧雨魔理沙1").transform.FindChild("hantei").gameObject;
		Assert.False(marker.activeInHierarchy);
		Game.Click("hanteiButton");
		Assert.True(marker.activeInHierarchy);
		Game.Click("hanteiButton");
		Assert.False(marker.activeInHierarchy);
	}

	[Fact]
	public void Gallery_ShowsUnlockedPagesAndLocksTheRest() {
		var camera = GameObject.Find("Main Camera").transform;
		Game.Click("galleryButton");
		Assert.False(Shown("startButton"));
		// With only stage 1 reached, the gallery shows its lock message.
		Assert.Equal("このギャラリーは、10ステージを\nクリアで解禁されます", Text("serihuText"));
		Game.Click("seiseiRaw");
		Assert.Empty(camera.Cast<Transform>());

		Saved(12);
		camera = GameObject.Find("Main Camera").transform;
		Game.Click("galleryButton");
		Assert.Equal("【あざとい魔理沙ちゃん】", Text("serihuText"));
		Game.Click("serihuonoff");
		Assert.Equal("", Text("serihuText"));
		Game.Click("serihuonoff");
		Game.Click("seiseiRaw");
		// Page 1's picture appears as a single clone under the camera.
		Assert.Equal("toitoi106(Clone)", camera.Cast<Transform>().Single().gameObject.name);
		Game.Click("migigalleryButton");
		Assert.Equal("Page:2", Text("pageText"));
		Assert.Empty(camera.Cast<Transform>());
		for (int i = 0; i < 15; i++) Game.Click("migigalleryButton");
		Assert.Equal("Page:15", Text("pageText"));
		for (int i = 0; i < 15; i++) Game.Click("hidarigalleryButton");
		Assert.Equal("Page:1", Text("pageText"));
		Game.Click("seiseiRaw");
		Game.Click("galleryButton");
		// Closing the gallery clears the camera, hides its controls and brings back the start
		// button.
		Assert.Empty(camera.Cast<Transform>());
		Assert.False(Shown("serihuText") || Shown("seiseiRaw"));
		Assert.True(Shown("startButton"));
	}

	[Fact]
	public void Clicks_PlayTheClickSound() {
		Game.Wait(1);
		Assert.False(Audio("poo").isPlaying);
		Game.Click("migibutton");
		// The click restarted the sound: it is playing, with less than a tenth of a second
		// elapsed.
		Assert.True(Audio("poo").isPlaying && Audio("poo").time < 0.1f);
	}

	/// <summary>Each kind flies at its own noUpdate speed, hurts by its own damage plus 3 a stage, and counts a dodge past z 5.</summary>
	[Theory]
	[InlineData("akanaihu", 4f, 16f)]
	[InlineData("aokunai", 5f, 20f)]
	[InlineData("kinaihu", 3.5f, 18f)]
	[InlineData("midorimaru", 3f, 17f)]
	[InlineData("tamahuda", 10f, 19f)]
	[InlineData("tamaonmyo", 3f, 18f)]
	[InlineData("tamamurasakiuroko", 3f, 19f)]
	public void Bullets_FlyHitAndPassByTheirKind(string kind, float speed, float damage) {
		Play(3);
		// Placed far from the player at y 10, so it touches nothing while it moves.
		var flying = Spawn(kind, new Vector3(0, 10, -12));
		var hitting = Spawn(kind, PlayerAt);
		// Already past z 5, so its first Update counts a dodge and removes it.
		var passing = Spawn(kind, new Vector3(0, 10, 6));
		Engine.Frame(Game.FrameTime);
		// Steering changes only direction, so the distance moved is speed times one frame, to 4
		// decimal places.
		Assert.Equal(speed * Game.FrameTime, (flying.transform.position - new Vector3(0, 10, -12)).magnitude, 4);
		// Worked example: aokunai at stage 3 takes 100 - (20 + 6) = 74.
		Assert.Equal(100 - (damage + 2 * 3), marisa.life);
		Assert.Equal(1, marisa.saketatama);
		Assert.DoesNotContain(hitting, Engine.scene);
		Assert.DoesNotContain(passing, Engine.scene);
	}
}
