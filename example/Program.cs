// The start: does the host's part for the game's scripts on the engine stand-in. It builds the levels
// (the scene files' part), reads the axes from standard input and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Registration must come first: Engine.Load calls the builder under the given name, and an unknown
// name, a mistyped first argument included, throws at the dictionary lookup.
Levels.Register();
Engine.Load(args.Length > 0 ? args[0] : "Intro");
string line;
while ((line = Console.ReadLine()) != null)
{
	// FRAMES [HORIZONTAL [VERTICAL [JUMP]]], missing axes 0.
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Zero-filled so axes a line leaves out stay 0; the length check comes before parsing, keeping
	// the index within the four slots. "30 1" runs 30 frames with Horizontal 1.
	var n = new float[4];
	if (words.Length == 0 || words.Length > 4 ||
		!words.Select((w, i) => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])).All(ok => ok))
	{
		// Blank lines land here too; a skipped line leaves the axes as the last good line set
		// them.
		Console.WriteLine($"not numbers (FRAMES [HORIZONTAL [VERTICAL [JUMP]]]), skipped: {line}");
		continue;
	}
	Input.axes["Horizontal"] = n[1];
	Input.axes["Vertical"] = n[2];
	Input.axes["Jump"] = n[3];
	// The count is compared as a float, so "2.5" runs three frames, and 0 or a negative count runs
	// none yet still prints.
	for (int f = 0; f < n[0]; f++)
		Engine.Frame();
	Console.WriteLine(FormattableString.Invariant($"time {Time.time:F2}, level {Application.loadedLevelName}"));
	// Frame clears the GUI texts before calling OnGUI, so only the last frame's labels show.
	foreach (var text in GUI.texts)
		Console.WriteLine($"  gui: {text}");
	foreach (var g in Engine.Objects)
	{
		var p = g.transform.position;
		var o = g.renderer.material.mainTextureOffset;
		Console.WriteLine(FormattableString.Invariant($"  {g.name} [{g.tag}] at ({p.x:F2}, {p.y:F2}, {p.z:F2}), frame ({o.x:F2}, {o.y:F2})"));
	}
}

// The six levels, as the game's scene files lay them out: all at z 10, apart, with blank art.
public static class Levels
{
	public static void Register()
	{
		Application.levels["Intro"] = () => Add("Intro", 0, 0, 0).AddComponent<Intro>().movTexture = new MovieTexture(3);
		Application.levels["Menu"] = () => Add("Menu", 0, 0, 0).AddComponent<MenuScript>().aTexture = new Texture();
		Application.levels["GameOver"] = () => Add("GameOver", 0, 0, 0).AddComponent<GOScript>();
		Application.levels["Level1"] = () =>
		{
			Player();
			Add("Manager", 0, -40, 0).AddComponent<ManagerScript>().Manejo = Steering();
		};
		Application.levels["Level2"] = () =>
		{
			Player();
			Add("Manager", 0, -40, 0).AddComponent<ManagerScriptL2>().Manejo = Steering();
			// Radius 5 plus a melee's 8 makes any melee copy within 13 units of this point a
			// contact.
			Add("Ranged", 50, 50, 5, "Enemy").AddComponent<RangedScript>();
		};
		Application.levels["Level1B"] = () =>
		{
			Player();
			Add("Boss", -60, 40, 10, "Boss").AddComponent<BKScript>();
			var ring = Add("RingTurret", 60, 40, 0).AddComponent<FullTorretScript>();
			(ring.B0, ring.B1, ring.B2, ring.B3) = (Bullet<SB0>(), Bullet<SB1>(), Bullet<SB2>(), Bullet<SB3>());
			(ring.B4, ring.B5, ring.B6, ring.B7) = (Bullet<SB4>(), Bullet<SB5>(), Bullet<SB6>(), Bullet<SB7>());
			var aiming = Add("AimingTurret", 60, -40, 0).AddComponent<MiraScript>();
			aiming.Bullet = Bullet<EnemyBulletScript>();
			aiming.Salida = aiming.transform;
		};
	}

	// A template is kept out of the running level until instantiated.
	static GameObject Add(string name, float x, float y, float radius, string tag = "Untagged", bool template = false)
	{
		var g = new GameObject(name) { tag = tag, radius = radius };
		g.transform.position = new Vector3(x, y, 10);
		g.renderer.material.mainTexture = new Texture();
		// Left out of Engine.Objects, a template's scripts never run and it touches nothing; only
		// its copies take part.
		if (!template)
			Engine.Objects.Add(g);
		return g;
	}

	static void Player()
	{
		var melee = Add("Melee", 0, 0, 8, "Melee", true);
		melee.AddComponent<MeleeScript>();
		melee.AddComponent<ParticleScript>();
		Add("Player", 0, 0, 5, "Player").AddComponent<PlayerScript>().Particulas = melee;
	}

	static Transform Steering()
	{
		var enemy = Add("Enemy", 0, 0, 5, "Enemy", true);
		enemy.AddComponent<EnemyControl>();
		var steering = Add("Steering", 0, 0, 5, "Untagged", true);
		// A copy made by Instantiate keeps this EnemyT, still the enemy template's transform,
		// since CopyTo clones the script's fields memberwise.
		steering.AddComponent<ManejoScript>().EnemyT = enemy.transform;
		return steering.transform;
	}

	static Transform Bullet<T>() where T : MonoBehaviour, new()
	{
		// Named after its script's type, which is also the name GetComponent and the tests look it
		// up by.
		var bullet = Add(typeof(T).Name, 0, 0, 2, "Bullet", true);
		bullet.AddComponent<T>();
		return bullet.transform;
	}
}
