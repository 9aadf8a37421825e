using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using N = System.Numerics;

// Each test loads one of the start's levels and runs the engine stand-in's frames.
public class GameTests
{
	/// <summary>
	/// xUnit builds an instance for each test, so the levels are registered again each time,
	/// overwriting the same entries.
	/// </summary>
	public GameTests() => Levels.Register();

	/// <summary>
	/// Every call sets all three axes, so Run(1) alone also releases any earlier input.
	/// </summary>
	static void Run(int frames, float horizontal = 0, float vertical = 0, float jump = 0)
	{
		Input.axes["Horizontal"] = horizontal;
		Input.axes["Vertical"] = vertical;
		Input.axes["Jump"] = jump;
		for (int i = 0; i < frames; i++)
			Engine.Frame();
	}

	// Runs frames with no input until the condition holds; gives the seconds it took.
	static float Until(System.Func<bool> condition)
	{
		float start = Time.time;
		// 3600 frames are 60 engine seconds; past that the assertion fails rather than looping.
		// The check comes before each frame, so a condition that already holds gives 0.
		for (int i = 0; i < 3600 && !condition(); i++)
			Run(1);
		Assert.True(condition());
		return Time.time - start;
	}

	// Runs the frames and gives each new value of the reading, to two decimals.
	static List<double> Steps(int frames, System.Func<float> read, float horizontal = 0, float vertical = 0)
	{
		var seen = new List<double> { System.Math.Round(read(), 2) };
		for (int i = 0; i < frames; i++)
		{
			Run(1, horizontal, vertical);
			// Only changes from the last kept value are added: readings 0, 0, 0.6, 0.6, 0 give 0,
			// 0.6, 0.
			if (System.Math.Round(read(), 2) != seen[^1])
				seen.Add(System.Math.Round(read(), 2));
		}
		return seen;
	}

	static GameObject[] With(string script) => Engine.Objects.Where(g => g.GetComponent(script) != null).ToArray();

	/// <summary>
	/// Single fails when no running object, or more than one, carries the script.
	/// </summary>
	static T One<T>() where T : Component => (T)With(typeof(T).Name).Single().GetComponent(typeof(T).Name);

	static GameObject Player => GameObject.FindGameObjectWithTag("Player");

	[Fact]
	public void Intro_plays_its_movie_then_loads_the_menu()
	{
		Engine.Load("Intro");
		Run(1);
		Assert.Same(One<Intro>().movTexture, One<Intro>().renderer.material.mainTexture);
		Assert.Equal(3, Until(() => Application.loadedLevelName == "Menu"), 1);
	}

	[Theory]
	[InlineData("Menu", "Level1")]
	[InlineData("GameOver", "Menu")]
	public void Jump_leaves_the_menu_and_the_game_over(string level, string next)
	{
		Engine.Load(level);
		Run(30);
		Assert.Equal(level, Application.loadedLevelName);
		Run(1, jump: -1);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, 0, 0.25f, -15, 0)]
	[InlineData(-1, 0, 0.5f, 15, 0)]
	[InlineData(0, -1, 0.75f, -1, -8)]
	[InlineData(0, 1, 0f, 3, 8)]
	public void Player_walks_on_its_row_and_attacks_that_way(float horizontal, float vertical, float row, float meleeX, float meleeY)
	{
		Engine.Load("Level1");
		var player = Player;
		Assert.Equal(new[] { 0, 0.6, 0.4, 0.2, 0, 0.6 }, Steps(36, () => player.renderer.material.mainTextureOffset.x, horizontal, vertical));
		Assert.Equal(row, player.renderer.material.mainTextureOffset.y);
		// 36 frames are 0.6 seconds, so 60 units is 100 units a second, with a positive Horizontal
		// axis moving toward negative x.
		Assert.Equal(-horizontal * 60, player.transform.position.x, 1);
		Assert.Equal(vertical * 60, player.transform.position.y, 1);
		Run(1, jump: 1);
		Assert.Equal(new Vector2(0.8f, row), player.renderer.material.mainTextureOffset);
		var melee = GameObject.FindGameObjectWithTag("Melee").transform.position;
		Assert.Equal((meleeX, meleeY), (melee.x - player.transform.position.x, melee.y - player.transform.position.y));
	}

	[Fact]
	public void Attack_before_any_move_faces_up_and_comes_every_three_tenths_of_a_second()
	{
		Engine.Load("Level1");
		var hits = new List<GameObject>();
		for (int i = 0; i < 50; i++)
		{
			Run(1, jump: 1);
			hits = hits.Union(Engine.Objects.Where(g => g.tag == "Melee")).ToList();
		}
		Assert.Equal(new Vector2(0.8f, 0), Player.renderer.material.mainTextureOffset);
		Assert.Equal(2, hits.Count);
		// (3, 8) from the player at the origin is the Vertical 1 case's offset, so a player that
		// never moved faces up.
		Assert.Equal(new Vector3(3, 8, 10), hits[0].transform.position);
	}

	[Fact]
	public void Aimed_bullet_touching_the_player_ends_the_run()
	{
		Engine.Load("Level1B");
		Assert.InRange(Until(() => Application.loadedLevelName == "GameOver"), 2, 3);
	}

	[Theory]
	[InlineData("Level1", 8, "Has vivido 0 dias.|Has vivido: 0 dias")]
	[InlineData("Level2", 5, "")]
	public void Waves_of_three_steered_enemies_then_Level1B(string level, float every, string texts)
	{
		Engine.Load(level);
		// The first wave comes after 8 seconds in Level1 and 5 in Level2, and Level1B follows 30
		// seconds from the load, for example 8 + 22.
		Assert.Equal(every, Until(() => With("ManejoScript").Length > 0), 1);
		Assert.Equal(texts, string.Join("|", GUI.texts));
		var points = new[] { (1.5f, 78f), (-130f, 3f), (2f, -73f), (126f, 7f) };
		Assert.Equal(3, With("ManejoScript").Length);
		Assert.All(With("ManejoScript"), g => Assert.Contains((g.transform.position.x, g.transform.position.y), points));
		Assert.Equal(30 - every, Until(() => Application.loadedLevelName == "Level1B"), 1);
	}

	static (GameObject, GameObject) Steered()
	{
		Engine.Load("Level1");
		// Copied straight into Level1 at (-100, 50), about 112 units from the player at the
		// origin; one frame runs the copy's Start, since CopyTo clears started.
		var steering = (Transform)Object.Instantiate(One<ManagerScript>().Manejo, new Vector3(-100, 50, 10), Quaternion.identity);
		Run(1);
		return (steering.gameObject, GameObject.FindGameObjectWithTag("Enemy"));
	}

	[Fact]
	public void Steered_enemy_flies_at_the_player_with_its_enemy_until_a_melee_hit()
	{
		var (steering, enemy) = Steered();
		Assert.Equal(new[] { 0, 0.5, 0, 0.5 }, Steps(60, () => enemy.renderer.material.mainTextureOffset.x).Take(4));
		Assert.InRange(N.Vector3.Distance(steering.transform.position, Player.transform.position), 70, 80);
		Assert.InRange(N.Vector3.Distance(steering.transform.position, enemy.transform.position), 0, 2);
		// Placed on the steering object, 0 apart against radii 5 + 8; a Destroy with no delay made
		// during a frame already meets that frame's removal step, since dieAt then equals
		// Time.time.
		Object.Instantiate(One<PlayerScript>().Particulas, steering.transform.position, Quaternion.identity);
		Run(1);
		Assert.True(steering == null && enemy == null);
	}

	[Fact]
	public void Controller_removes_itself_once_its_enemy_is_gone()
	{
		var (steering, enemy) = Steered();
		// The enemy goes at the end of the first frame; the second lets the controller find it
		// equal to null.
		Object.Destroy(enemy);
		Run(2);
		Assert.True(enemy == null && steering == null);
	}

	[Fact]
	public void Melee_hit_destroys_the_enemy_it_touches_and_is_gone_after_a_tenth_of_a_second()
	{
		Engine.Load("Level2");
		var ranged = GameObject.FindGameObjectWithTag("Enemy");
		// 8 units from the ranged enemy at (50, 50), under the 5 + 8 contact distance, so the
		// first frame hits it.
		var melee = (GameObject)Object.Instantiate(One<PlayerScript>().Particulas, new Vector3(50, 42, 10), Quaternion.identity);
		Run(1);
		Assert.True(ranged == null);
		Assert.Equal(0.1, Until(() => melee == null), 1);
	}

	[Fact]
	public void Boss_chases_the_player_and_falls_to_the_fifth_bullet()
	{
		Engine.Load("Level1B");
		var boss = One<BKScript>();
		Run(60);
		// One second takes the boss from (-60, 40) to (-50, 30), 10 units along each axis.
		Assert.Equal(-50, boss.transform.position.x, 1);
		Assert.Equal(30, boss.transform.position.y, 1);
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal("Level1B", Application.loadedLevelName);
			// Each copy starts on the boss, inside the 10 + 2 contact distance.
			Object.Instantiate(One<MiraScript>().Bullet, boss.transform.position, Quaternion.identity);
			Run(1);
		}
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1000, 0.75f)]
	[InlineData(-1000, 0.5f)]
	public void Boss_faces_the_players_side_and_stands_still_a_frame_when_its_move_timer_runs_out(float playerX, float row)
	{
		Engine.Load("Level1B");
		Player.transform.position = new Vector3(playerX, -1000, 10);
		var boss = One<BKScript>();
		Assert.Equal(new[] { 0, 0.67, 0.33, 0, 0.67 }, Steps(150, () => boss.renderer.material.mainTextureOffset.x));
		Assert.Equal(row, boss.renderer.material.mainTextureOffset.y);
		Until(() => boss.CoolDownMove == 0);
		var x = boss.transform.position.x;
		Run(1);
		Assert.Equal(x, boss.transform.position.x);
		Run(1);
		// The boss's step is 10/60 of a unit toward the player's side, checked to three decimals.
		Assert.Equal(System.Math.Sign(playerX) * 10f / 60, boss.transform.position.x - x, 3);
	}

	[Fact]
	public void Ring_turret_sends_eight_bullets_out_every_twelve_seconds()
	{
		Engine.Load("Level1B");
		Object.Destroy(One<BKScript>().gameObject);
		Object.Destroy(One<MiraScript>().gameObject);
		Assert.Equal(12, Until(() => With("SB0").Length > 0), 1);
		var turret = One<FullTorretScript>().transform.position;
		Run(60);
		// SB0 to SB7 point up, then round through the left: up-left, left, down-left, down,
		// down-right, right, up-right.
		var dx = new[] { 0, -1, -1, -1, 0, 1, 1, 1 };
		var dy = new[] { 1, 1, 0, -1, -1, -1, 0, 1 };
		for (int i = 0; i < 8; i++)
		{
			var bullet = With("SB" + i).Single().transform.position;
			Assert.Equal(turret.x + 40 * dx[i], bullet.x, 1);
			// One second out, each bullet is 40 units along its direction, SB0 another 5 further
			// up.
			Assert.Equal(turret.y + 40 * dy[i] + (i == 0 ? 5 : 0), bullet.y, 1);
		}
		// Timed from after the 60 frames above, so the bullets last about five seconds in all.
		Assert.Equal(4, Until(() => With("SB0").Length == 0), 1);
	}

	[Fact]
	public void Aiming_turret_fires_at_the_player_every_two_seconds()
	{
		Engine.Load("Level1B");
		Object.Destroy(One<BKScript>().gameObject);
		var turret = One<MiraScript>().transform;
		Assert.Equal(2, Until(() => With("EnemyBulletScript").Length > 0), 1);
		var aim = N.Vector3.Normalize(Player.transform.position - turret.position);
		Assert.Equal(1, N.Vector3.Dot(aim, turret.forward), 3);
		var bullet = With("EnemyBulletScript").Single();
		var start = bullet.transform.position;
		Run(1);
		// One frame moves the bullet 100/60 units along the aim, a speed of 100 units a second.
		Assert.True(N.Vector3.Distance(aim * 100f / 60, bullet.transform.position - start) < 0.01f);
		Player.transform.position = new Vector3(0, 1000, 10);
		Assert.Equal(4, Until(() => bullet == null), 1);
	}

	[Fact]
	public void Ranged_enemy_steps_four_frames_on_row_three_quarters()
	{
		Engine.Load("Level2");
		var ranged = One<RangedScript>();
		Run(1);
		// The frame counts down from 0.75 in quarters and wraps back.
		Assert.Equal(new[] { 0.75, 0.5, 0.25, 0, 0.75 }, Steps(30, () => ranged.renderer.material.mainTextureOffset.x));
		Assert.Equal(0.75f, ranged.renderer.material.mainTextureOffset.y);
	}
}
