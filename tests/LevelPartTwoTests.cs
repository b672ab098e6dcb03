/*
 * Checks enemy chasing, background parallax and tiling, the walking sound and the kill effects in
 * world 1 level 1. Each test enters the level through ToLevel, then reads component fields,
 * transforms and the captured console output after typed commands. The frame counts passed to Run
 * fix the moments at which state is read, so they carry the timings under test, such as effect
 * lifetimes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 11-14: enemies, parallax, walk sound, effects.
public class LevelPartTwoTests : GameTest
{
	/// <summary>
	/// Both enemies start still. With the hero at about 5, only Dusman1 moves, left at 0.1 and
	/// flipped by a negative x scale, while DusmanDev waits. After 200 more frames Dusman1 is
	/// walled, stopped, and its Animator has attack set. DusmanDev only starts when the hero nears
	/// 10.
	/// </summary>
	[Fact]
	public void EnemiesWaitUntilTheHeroIsNearThenWalkToItAndTheFatOneStopsAtTheWall()
	{
		ToLevel();
		Assert.Equal(0f, Get<Rigidbody2D>("Dusman1").velocity.x);
		Assert.Equal(0f, Get<Rigidbody2D>("DusmanDev").velocity.x);
		WalkTo(5);
		Assert.Equal(-0.1f, Get<Rigidbody2D>("Dusman1").velocity.x, 4);
		Assert.Equal(-1f, Find("Dusman1").transform.localScale.x);
		Assert.Equal(0f, Get<Rigidbody2D>("DusmanDev").velocity.x);
		Run("frames 200");
		Assert.True(Get<sisko1_move>("Dusman1").walled);
		Assert.Equal(0f, Get<Rigidbody2D>("Dusman1").velocity.x);
		Assert.True(Get<Animator>("Dusman1").GetBool("attack"));
		WalkTo(10);
		Assert.Equal(-0.1f, Get<Rigidbody2D>("DusmanDev").velocity.x, 4);
		Assert.False(Get<tehlikel_yuruyen>("DusmanDev").facingRigth);
	}

	// The hero must be less than 22 units right of the enemy and less than 20 left of it.
	[Fact]
	public void ChaseWindowEdges()
	{
		ToLevel();
		var enemy = Find("DusmanDev");
		// Each pair is the hero's lead over the enemy and whether it should chase. 22 to the right
		// is outside and 21.9 inside. -20 puts the hero 20 to the left, outside, and -19.9 inside,
		// so both bounds are strict.
		foreach (var edge in new[] { (22f, false), (21.9f, true), (-20f, false), (-19.9f, true) })
		{
			enemy.transform.position = new Vector3(HeroX - edge.Item1, 1, 0);
			// One frame lets the enemy's script react to the new position before hareket_zamani is
			// read.
			Run("frames 1");
			Assert.Equal(edge.Item2, Get<tehlikel_yuruyen>("DusmanDev").hareket_zamani);
		}
	}

	// Layers move half the hero's travel the other way; the maker adds a tile each 19.195 units ahead,
	// every other one mirrored.
	[Fact]
	public void BackgroundShiftsAgainstTheHeroAndTilesAreAddedAhead()
	{
		ToLevel();
		var tiles = Engine.objects.Where(o => o.name == "back_tile(Clone)").ToArray();
		// Three tiles exist at the start, mirrored -1, 1, -1, and the second sits at twice 19.195,
		// which is 38.39, in local x.
		Assert.Equal(3, tiles.Length);
		Assert.Equal(new[] { -1f, 1f, -1f }, tiles.Select(t => t.transform.localScale.x));
		Assert.Equal(19.195f * 2, tiles[1].transform.localPosition.x, 3);
		WalkTo(38);
		// The sum is near zero when the layer is at minus half the hero's x. A hero at 38 puts the
		// layer near -19, within 0.05.
		Assert.InRange(Find("back_layer").transform.position.x + 0.5f * HeroX, -0.05f, 0.05f);
		Assert.Equal(Find("back_layer").transform.position.x, Find("back_tiles").transform.position.x, 3);
		Assert.Equal(4, Engine.objects.Count(o => o.name == "back_tile(Clone)"));
	}

	// Steps play while the hero moves; once it turns left and right and comes to rest, they stop.
	[Fact]
	public void StepsPlayWhileTheHeroWalksAndStopWhenItStands()
	{
		// Holding right for 25 frames starts the steps. A quick left-right turn and 20 still
		// frames must leave walk false, the Animator's walk flag off and the stop message as the
		// last output.
		ToLevel();
		Run("hold guiRight 25");
		Assert.True(Get<soundWalk>("walk_sound").walk);
		Assert.Contains("walk_sound plays a2", output.ToString());
		Run("hold guiLeft 5", "hold guiRight 5", "frames 20");
		Assert.False(Get<soundWalk>("walk_sound").walk);
		Assert.False(Get<Animator>("walk_sound").GetBool("walk"));
		Assert.EndsWith("walk_sound stops its sounds", output.ToString().Trim());
		// Clearing the writer's buffer leaves only output from the following 50 frames, so any new
		// step sound would show.
		output.GetStringBuilder().Clear();
		Run("frames 50");
		Assert.DoesNotContain("walk_sound plays", output.ToString());
	}

	[Fact]
	public void KillEffectsStartAFrameLateTurnAndGoWhenDone()
	{
		// The demo camera must have moved in x and z while the hero walked. After the kill the
		// blood clone exists with emission off and only turns it on a frame later. Counting from
		// that frame, the skull still exists at 49 frames and is gone by 51. The blood is gone 25
		// frames after that.
		ToLevel();
		var camera = Find("demo_camera").transform;
		var before = camera.position;
		WalkTo(Find("Dusman1").transform.position.x - 2.6f);
		Assert.NotEqual(before.x, camera.position.x);
		Assert.NotEqual(before.z, camera.position.z);
		Run("tap Ztus");
		var blood = Find("blood_red(Clone)");
		var skull = Find("skull_red(Clone)");
		Assert.False(blood.GetComponent<ParticleSystem>().enableEmission);
		Run("frames 1");
		Assert.True(blood.GetComponent<ParticleSystem>().enableEmission);
		float turned = skull.transform.eulerAngles.y;
		Run("frames 10");
		Assert.NotEqual(turned, skull.transform.eulerAngles.y);
		Run("frames 38");
		// Assert.True on a destroyed object relies on the object's bool conversion, which becomes
		// false once it is destroyed.
		Assert.True(skull);
		Run("frames 2");
		Assert.False(skull);
		Assert.True(blood);
		Run("frames 25");
		Assert.False(blood);

		// With the static rotating flag off the camera holds still for ten frames. It is set back
		// because static state outlives the test, and tests run one at a time.
		CFX_Demo_RotateCamera.rotating = false;
		before = camera.position;
		Run("frames 10");
		CFX_Demo_RotateCamera.rotating = true;
		Assert.Equal(before.x, camera.position.x);
	}

	// OnlyDeactivate keeps the object, inactive.
	[Fact]
	public void OnlyDeactivateKeepsTheSpentEffect()
	{
		ToLevel();
		WalkTo(Find("Dusman1").transform.position.x - 2.6f);
		Run("tap Ztus");
		var blood = Find("blood_red(Clone)");
		// Set straight after the kill, so the 100 frames run past the 76 frames after which the
		// kill effects test found the blood gone.
		blood.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		Run("frames 100");
		Assert.True(blood);
		Assert.False(blood.activeSelf);
	}
}
