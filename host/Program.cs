// The host: does the engine's part that Unity's scene file and event system would. It builds the
// scene, plays the frames and routes button clicks, under commands typed one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every frame the host plays is this long. Wait rounds seconds to whole frames, so wait 0.1 plays
/// 6 frames and wait 6 plays 360.
/// </summary>
public static class Game {
	public const float FrameTime = 1f / 60;
	/// <summary>
	/// Same order as the scripts array in Build: entry i names the bullet built with scripts[i] and
	/// the sihaisyacanvas field that receives it.
	/// </summary>
	static readonly string[] Bullets = { "akanaihu", "aokunai", "kinaihu", "midorimaru", "tamahuda", "tamaonmyo", "tamamurasakiuroko" };
	static readonly string[] Panels = { "title", "GameOver", "stageclear" };
	/// <summary>
	/// Filled by Build, so Click and Screen need Build to have run first.
	/// </summary>
	static Dictionary<string, Action> clicks;
	static GameObject player;

	/// <summary>Builds the scene under the names that the scripts look up, then plays its first frame.</summary>
	public static void Build() {
		// Emptying the scene first lets Build run again for a fresh start, as test restarts do.
		Engine.Clear();
		foreach (var name in new[] { "poo", "titlebgm", "playbgm", "clearbgm" })
			new GameObject(name, typeof(AudioSource), typeof(saiseiScript));
		new GameObject("Main Camera");
		foreach (var name in new[] { "serihuText", "pageText", "lifeText", "kaihiText" })
			new GameObject(name, typeof(Text));
		new GameObject("timeText", typeof(Text), typeof(timeScript));
		var start = new GameObject("startButton", typeof(startbutton));
		new GameObject("Text", typeof(Text)).transform.parent = start.transform;
		foreach (var name in Panels)
			new GameObject(name);

		// The Rigidbody makes the player count in contact checks. The bullets carry none, so two
		// bullets touching send each other nothing.
		player = new GameObject("霧雨魔理沙1", typeof(marisa), typeof(Rigidbody));
		player.AddComponent<Collider>().radius = 0.3f;
		player.transform.position = new Vector3(0.09f, 0.97f, 0);
		new GameObject("hantei").transform.parent = player.transform;

		var canvas = new GameObject("Canvas", typeof(noUpdate), typeof(sihaisyacanvas));
		var sihaisya = canvas.GetComponent<sihaisyacanvas>();
		var scripts = new[] { typeof(akanaihutama), typeof(aokunaitama), typeof(kinaihutama), typeof(midorimarutama), typeof(hudatama), typeof(onmyotama), typeof(murasakiurokotama) };
		for (int i = 0; i < Bullets.Length; i++) {
			var bullet = new GameObject(Bullets[i], scripts[i]);
			bullet.AddComponent<Collider>().radius = 0.1f;
			// Engine.Prefab takes the bullet out of the scene, so only its copies update and
			// collide. The field is looked up by the same name.
			typeof(sihaisyacanvas).GetField(Bullets[i]).SetValue(sihaisya, Engine.Prefab(bullet));
		}

		var no = canvas.GetComponent<noUpdate>();
		clicks = new Dictionary<string, Action> {
			["startButton"] = start.GetComponent<startbutton>().startPush, ["migibutton"] = no.migiPush,
			["hidaributton"] = no.hidariPush, ["gotitleButton"] = no.gotitlePush, ["saikaiButton"] = no.saikaiPush,
			["hanteiButton"] = no.hanteiPush, ["galleryButton"] = sihaisya.gallaryPush,
			["migigalleryButton"] = no.gallarymigiPush, ["hidarigalleryButton"] = no.gallaryhidariPush,
			["serihuonoff"] = sihaisya.serihukirikae, ["seiseiRaw"] = sihaisya.gohokirikae,
		};
		// Each button without an object gets an empty one, so Click's Find check and Screen see it
		// until a script hides it.
		foreach (var name in clicks.Keys.Where(n => GameObject.Find(n) == null))
			new GameObject(name);
		// This first frame runs every Awake and Start, which is where marisa reads the saved
		// stage.
		Engine.Frame(FrameTime);
	}

	/// <summary>Clicks a shown button, then plays the frame that follows.</summary>
	public static string Click(string name) {
		if (!clicks.ContainsKey(name)) return "no button " + name + "\n";
		if (GameObject.Find(name) == null) return name + " is hidden\n";
		clicks[name]();
		Engine.Frame(FrameTime);
		return "";
	}

	public static void Wait(float seconds) {
		// Rounding makes the count exact: 0.1 seconds is 6 frames even if the float quotient lands
		// a hair off 6.
		for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Engine.Frame(FrameTime);
	}

	public static string Screen() {
		var shown = Engine.scene.Where(o => o.activeInHierarchy).ToList();
		var lines = shown.Where(o => o.GetComponent<Text>() != null).Select(o => o.name + ": " + o.GetComponent<Text>().text.Replace("\n", " ")).ToList();
		lines.Add("shown: " + string.Join(" ", shown.Where(o => clicks.ContainsKey(o.name) || Panels.Contains(o.name)).Select(o => o.name)));
		// Music counts as playing when its object is active and its AudioSource is not muted.
		lines.Add("bgm: " + string.Join(" ", shown.Where(o => o.name.EndsWith("bgm") && !o.GetComponent<AudioSource>().mute).Select(o => o.name)));
		lines.Add("camera: " + string.Join(" ", GameObject.Find("Main Camera").transform.Cast<Transform>().Select(t => t.gameObject.name)));
		lines.Add("hitbox: " + (player.transform.FindChild("hantei").gameObject.activeInHierarchy ? "shown" : "hidden"));
		// Counts top-level clones by kind, so three aokunai copies give "aokunai 3". Clones placed
		// under a parent, such as under the camera, are left out.
		lines.Add("bullets: " + string.Join(" ", shown.Where(o => o.name.EndsWith("(Clone)") && o.transform.parent == null).GroupBy(o => o.name.Replace("(Clone)", "")).Select(g => g.Key + " " + g.Count())));
		return string.Join("\n", lines);
	}

	static void Main() {
		Build();
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null) {
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Both commands need exactly two words. Wait parses its seconds with the invariant
			// culture, so a decimal point reads the same in any locale. Anything else prints the
			// usage line.
			if (words.Length == 2 && words[0] == "click") {
				Console.WriteLine("> " + line + "\n" + Click(words[1]) + Screen());
			} else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var seconds)) {
				Wait(seconds);
				Console.WriteLine("> " + line + "\n" + Screen());
			} else {
				Console.WriteLine("commands: click NAME, wait SECONDS");
			}
		}
	}
}
