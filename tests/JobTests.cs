/*
 * Drives the game frame by frame through the shared helpers and asserts what the level holds and
 * how the hero, circles, monster and gems act. Expected places follow from the hero moving 2 units
 * and turning 320 degrees per second of 60 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class StartTests {
	[Fact]
	public void StartBuildsTheLevel() {
		var game = start();
		var tiles = all<Tile>();
		// 441 tiles are a 21 x 21 grid from -10 to 10.
		Assert.Equal(441, tiles.Length);
		foreach (var tile in tiles) {
			var p = tile.transform.position;
			var border = System.Math.Abs(p.x) == 10 || System.Math.Abs(p.y) == 10;
			Assert.Equal(border, !tile.box.isTrigger);
			Assert.Equal(border, tile.modelObject.GetComponent(typeof(TileWallModel)) != null);
			Assert.Equal(p, tile.modelObject.transform.position);
		}
		// The border holds 21 * 4 - 4 = 80 tiles, since each corner counts once.
		Assert.Equal(80, tiles.Count(t => !t.box.isTrigger));

		near(new Vector3(0, 0, 0), game.character.model.transform.position);
		near(new Vector3(4, 3, 0), find("Monster1").transform.position, 1);
		foreach (var name in new[] { "Blue", "Red", "Yellow" }) {
			Assert.NotNull(find(name).GetComponent(typeof(ColorCircle)));
			Assert.True(find(name).collider.isTrigger);
		}
		Assert.Same(game.transform, game.camera.transform.parent);
		Assert.NotNull(game.camera.GetComponent(typeof(CameraMovement)));
		Assert.Equal(-10, game.camera.transform.position.z);
	}
}

public class HeroTests {
	[Fact]
	public void WalksAndTurnsWithTheCameraOverItUntilStopped() {
		var game = start();
		var hero = game.character.model.transform;
		var camera = game.camera.transform;
		run(60, "w");
		// 60 frames at 2 units a second take the hero from the origin to y = 2.
		near(new Vector3(0, 2, 0), hero.position);
		run(30, "q");
		// 30 frames at 320 degrees a second give 160 degrees.
		Assert.Equal(160, hero.eulerAngles.z, 2);
		run(30, "d");
		// At 160 degrees the right vector is about (-0.94, 0.34), and half a second at 2 units a
		// second adds it once to (0, 2).
		near(new Vector3(-0.94f, 2.34f, 0), hero.position);
		near(new Vector3(hero.position.x, hero.position.y, -10), camera.position);

		// Without a release, a stays down in the first frame only.
		Input.press("a");
		run(10);
		game.character.model.stopMovement();
		var place = hero.position;
		run(10);
		// After stopMovement the hero must not drift in the frames that follow.
		Assert.Equal(place, hero.position);
		near(new Vector3(place.x, place.y, -10), camera.position);
	}

	[Fact]
	public void QAndENeverTurnAtOnce() {
		var game = start();
		Input.press("q");
		run(1);
		run(5, "e");
		Assert.False(game.character.model.rotateL);
		// Six frames at 320 degrees a second give 32 degrees.
		Assert.Equal(6 * 320 / 60f, game.character.model.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void JumpTintsTheHeroForOneSecond() {
		var game = start();
		var hero = game.character.model;
		run(1, "space");
		Assert.True(hero.jumping);
		Assert.Equal(new Color(2, 2, 2), hero.renderer.material.color);
		// 1 + 58 frames is just under a second, so the jump still lasts; after 3 more it has
		// ended.
		run(58);
		Assert.True(hero.jumping);
		run(3);
		Assert.False(hero.jumping);
		Assert.Equal(new Color(1, 1, 1), hero.renderer.material.color);
	}
}

public class CircleTests {
	[Fact]
	public void EachCircleTogglesOnceAnEntry() {
		var hero = start().character.model;
		var box = (BoxCollider)hero.GetComponent(typeof(BoxCollider));
		// 80 frames of s carry the hero about 2.67 units down, into the red circle.
		run(80, "s");
		Assert.True(hero.red);
		Assert.Equal(new Vector3(2, 2, 2), hero.transform.localScale);
		Assert.Equal(new Vector3(0.5f, 1, 10), box.size);
		run(60, "w");
		run(30, "s");
		Assert.False(hero.red);
		Assert.Equal(new Vector3(1, 1, 1), hero.transform.localScale);
		// The box size halves along with the scale, from (0.5, 1, 10).
		Assert.Equal(new Vector3(0.25f, 0.5f, 10), box.size);

		run(40, "w");
		run(90, "a");
		run(80, "s");
		// Staying inside the blue circle for more frames must not toggle it again.
		for (var i = 0; i < 3; i++) {
			run(1);
			Assert.True(hero.blue);
		}
		run(90, "w");
		run(90, "s");
		Assert.False(hero.blue);

		run(180, "d");
		Assert.True(hero.yellow);
	}

	[Fact]
	public void SpaceRollsOnceBlue() {
		var game = start();
		var hero = game.character.model;
		run(90, "a");
		run(90, "s");
		run(1, "space");
		Assert.True(hero.rolling);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), hero.renderer.material.color);
		run(30);
		Assert.False(hero.rolling);
		Assert.Equal(2, hero.speed);
		// The roll takes the hero from about (-3, -3), where 90 frames each of a and s leave it, 5
		// units up in 30 frames.
		near(new Vector3(-3, 2, 0), hero.transform.position, 1);
		near(new Vector3(-3, 2, -10), game.camera.transform.position, 1);
	}
}

public class MonsterTests {
	[Fact]
	public void ClosesInAndCirclesTheHero() {
		start();
		var monster = (Monster)find("Monster1").GetComponent(typeof(Monster));
		// 300 frames give the monster 5 s to close in before its distance is checked on each
		// frame.
		run(300);
		for (var i = 0; i < 120; i++) {
			run(1);
			Assert.InRange(monster.distanceToHero(), 1.9f, 2.1f);
		}
	}

	[Fact]
	public void TurnsTowardTheHeroFromEitherSide() {
		start();
		var monster = (Monster)find("Monster1").GetComponent(typeof(Monster));
		var model = monster.model.transform;
		monster.transform.position = new Vector3(4, 3, 0);
		model.eulerAngles = new Vector3(0, 0, -30);
		monster.turnToHero();
		// With the monster at (4, 3), its up vector points at the origin at about 126.87 degrees;
		// from 330 the shorter way is up, so one call gives 333.
		Assert.Equal(333, model.eulerAngles.z, 2);
		model.eulerAngles = new Vector3(0, 0, 150);
		monster.turnToHero();
		// From 150 the shorter way to 126.87 is down, giving 147.
		Assert.Equal(147, model.eulerAngles.z, 2);
	}

	[Fact]
	public void MovesAndTurnsInItsModelsFrame() {
		start();
		var monster = (Monster)find("Monster1").GetComponent(typeof(Monster));
		var place = monster.transform.position;
		monster.model.transform.eulerAngles = new Vector3(0, 0, 90);
		monster.move();
		// At 90 degrees the model's up vector is (-1, 0), so one step moves 0.025 along -x.
		near(place + new Vector3(-0.025f, 0, 0), monster.transform.position, 4);
		monster.moveRight(2);
		// The right vector at 90 degrees is (0, 1), and two steps add 0.05.
		near(place + new Vector3(-0.025f, 0.05f, 0), monster.transform.position, 4);
		monster.moveBack();
		monster.moveLeft(2);
		near(place, monster.transform.position, 4);
		monster.turnLeft();
		monster.turnRight(2);
		// One left turn and two right turns of 3 degrees each take 90 to 87.
		Assert.Equal(87, monster.model.transform.eulerAngles.z, 2);
	}
}

public class GemTests {
	[Fact]
	public void EachGemMovesOnlyAsItsTypeSays() {
		start();
		// After 20 frames each gem has moved on, so its one changing property differs from the
		// start.
		run(20);
		var gems = all<gem>();
		Assert.Equal(new[] { 1, 2, 3, 4 }, gems.Select(g => g.model.gemType).OrderBy(t => t));
		foreach (var g in gems) {
			var type = g.model.gemType;
			var t = g.model.transform;
			Assert.Equal(type == 1, t.eulerAngles.z != 0);
			Assert.Equal(type == 2, t.localPosition.y != 0);
			Assert.Equal(type == 3, t.localScale.x != 1);
			Assert.Equal(type == 4, g.model.renderer.material.color.r != 1);
		}
	}
}
