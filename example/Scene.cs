// Plays the engine's part: loads the scene, runs a frame a line of input and prints it.
using System;
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Returns the first object with that name, or null, so a move or send line that names no
	/// object throws.
	/// </summary>
	public static GameObject Find(string name) => GameObject.all.Find(g => g.name == name);
	/// <summary>
	/// Every object starts at x 0 because only y and z are set here, and the GameObject constructor
	/// adds it to GameObject.all.
	/// </summary>
	static GameObject New(string name, string tag = null, float y = 0, float z = 0) => new(name) { tag = tag, transform = { position = new(0, y, z) } };
	/// <summary>
	/// Calls the method on each component of each object in creation order and skips components
	/// that lack it.
	/// </summary>
	static void Send(string message) => GameObject.all.ForEach(g => g.SendMessage(message));
	public static void Load()
	{
		// The world, the clock and the quit flag are static, so Load clears them to give every
		// call a fresh scene.
		GameObject.all.Clear(); Time.time = 0; Application.quitAsked = false;
		// Layer 8 matches the 1 << 8 masks given to both ground checkers below, and the ground
		// sits at the origin.
		New("ground").AddComponent<Collider2D>().gameObject.layer = 8;
		GameObject hero = New("hero", "Player"); hero.AddComponent<Rigidbody2D>(); hero.AddComponent<Animator>();
		ControladorPersonaje c = hero.AddComponent<ControladorPersonaje>(); c.comprobadorSuelo = hero.transform; c.mascaraSuelo = 1 << 8;
		GameObject bird = New("bird"); bird.AddComponent<Rigidbody2D>();
		jump j = bird.AddComponent<jump>(); j.suelo = bird.transform; j.sueloLayer = 1 << 8;
		GameObject camera = New("camera", "MainCamera", 0, -10); camera.AddComponent<Camera>(); camera.AddComponent<exit>(); camera.AddComponent<PresionarMouse>();
		cameraFollow f = camera.AddComponent<cameraFollow>(); f.target = hero.transform; f.useSmoothing = true; f.maximum = 20;
		New("tracker", null, 2, -10).AddComponent<CameraTracksPlayer>();
		GameObject button = New("button"); button.AddComponent<clicking>().animator = button.AddComponent<Animator>();
		GameObject spring = New("spring"); spring.AddComponent<Rigidbody2D>(); spring.AddComponent<Animator>(); spring.AddComponent<collisionPlay>().force = 50;
		GameObject platform = New("platform"); platform.AddComponent<Collider2D>().isTrigger = true; platform.AddComponent<FallCollisionScript>();
		// All Awake calls finish before any Start call.
		Send("Awake"); Send("Start");
	}
	public static void Frame(string line)
	{
		string[] w = line.Split(' ');
		if (w[0] == "click") Input.pressed.Add(KeyCode.Mouse0);
		if (w[0] == "esc") Input.pressed.Add(KeyCode.Escape);
		if (w[0] == "move") { Transform t = Find(w[1]).transform; t.position = new(float.Parse(w[2]), float.Parse(w[3]), t.position.z); }
		if (w[0] == "send") Find(w[1]).SendMessage(w[2]);
		Send("FixedUpdate"); Send("Update"); Send("LateUpdate");
		// Clearing the pressed set makes a click or escape count as down for exactly one frame,
		// and the clock moves 0.02 per frame.
		Time.time += Time.deltaTime; Input.pressed.Clear();
	}
	static void Main()
	{
		Load();
		// Stops at the end of input or once a script has called Application.Quit.
		for (string line; !Application.quitAsked && (line = Console.ReadLine()) != null;)
		{
			Frame(line);
			foreach (GameObject g in GameObject.all)
			{
				Transform t = g.transform; Rigidbody2D r = g.GetComponent<Rigidbody2D>(); Animator a = g.GetComponent<Animator>();
				// Prints one line per object in the form name (x, y) velocity (vx, vy) roll z,
				// then any animator bools as key=value and the word trigger.
				Console.WriteLine($"{g.name} ({t.position.x}, {t.position.y})" + (r ? $" velocity ({r.velocity.x}, {r.velocity.y})" : "") + $" roll {t.rotation.eulerAngles.z}"
					+ (a ? string.Concat(a.bools.Select(b => $" {b.Key}={b.Value}")) : "") + (g.GetComponent<Collider2D>() is { isTrigger: true } ? " trigger" : ""));
			}
		}
		if (Application.quitAsked) Console.WriteLine("quit");
	}
}
