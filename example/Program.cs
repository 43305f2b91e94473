// Plays Unity's part.
using UnityEngine;

// Builds the named objects once, then treats each console line as one frame until input ends or
// Application.Quit sets quit, and prints the saved level, gravity setting and time scale after
// every frame.
var all = Host.Build();
for (string line; !Application.quit && (line = Console.ReadLine()) != null; ) {
	Host.Line(all, line.Trim());
	Console.WriteLine($"level {PlayerPrefs.GetInt("level")}, isGravity {PlayerPrefs.GetString("isGravity")}, timeScale {Time.timeScale}");
}

public static class Host {
	public static Dictionary<string, GameObject> Build() {
		var all = "StartGame setting back Level1 Level2 tilt touch Start Pause Back Restart More Website Reviews box Menu"
			.Split(' ').ToDictionary(name => name, name => new GameObject(name));
		foreach (var button in all.Values.SkipLast(2)) {
			var gui = button.AddComponent<AllGUI>();
			gui.StartButton = all["Start"];
			gui.PauseButton = all["Pause"];
			gui.box = all["box"];
			gui.startbutton = all["StartGame"];
			gui.settingbutton = all["setting"];
		}
		all["Menu"].AddComponent<AdMobPlugin>();
		all["Menu"].AddComponent<Menu>();
		// Three separate passes make every Awake run before any OnEnable, and every OnEnable
		// before any Start.
		foreach (var message in "Awake OnEnable Start".Split(' '))
			foreach (var o in all.Values) o.SendMessage(message);
		return all;
	}

	public static void Line(Dictionary<string, GameObject> all, string line) {
		Input.held = line == "C" ? KeyCode.C : null;
		// Non-numeric lines leave seconds at 0, so only numbers advance coroutine waits.
		float.TryParse(line, out var seconds);
		foreach (var o in all.Values) {
			o.SendMessage("Update");
			o.components.ForEach(c => c.Pass(seconds));
		}
		all.GetValueOrDefault(line)?.SendMessage("OnMouseDown");
	}
}
