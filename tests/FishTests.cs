// The fish game components as Lua and the engine drive them: pools, fish movement and triggers,
// catches and coins, the gun, bullets and nets, the lock-on bubble and the frame effects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Garledor.GameLib.Audio;
using Com.Garledor.Huanle.MJ;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test calls StartWorld, which starts the game and builds fresh pools into spawn and
/// fishPool. The Lua side records events as strings, and Calls returns them joined with semicolons,
/// as in "remove 11;remove 12".
/// </summary>
public class FishTests
{
	/// <summary>
	/// spawn holds the pools for bullets, nets, coins and score labels; fishPool holds the single
	/// fish prefab.
	/// </summary>
	LYPYGameSpawnManager spawn;
	LYPYGame3DFishSpawnManager fishPool;

	/// <summary>
	/// Calls a global Lua function by name with the given arguments and returns all its results.
	/// </summary>
	static object[] Lua(string function, params object[] args) { return GameHarness.Lua.CallLuaFunction(function, args); }
	/// <summary>
	/// Takes the first result of the Lua function Calls as a string.
	/// </summary>
	static string Calls() { return (string)Lua("Calls")[0]; }
	static void Trigger(Component target, GameObject other, string message = "OnTriggerEnter")
	{
		// The other object's Collider is sent as the message argument, so other must carry a
		// Collider; the fish, walls and nets here all have a BoxCollider.
		target.gameObject.SendMessage(message, other.GetComponent<Collider>());
	}
	/// <summary>
	/// A named material with no shader, enough for checks on the material's name, texture scale and
	/// offset.
	/// </summary>
	static Material Mat(string name) { return new Material((Shader)null) { name = name }; }

	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		// Prefabs are made inactive so the templates get no frame updates of their own; pooled
		// copies are expected to be active once fetched, as the first test checks.
		go.SetActive(false);
		return go;
	}
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		// SetParent with false keeps the local transform, so a new child sits at its parent's
		// origin.
		go.transform.SetParent(parent.transform, false);
		return go;
	}
	/// <summary>
	/// Wraps a prefab in the CacheObject record that the pool managers take in their caches arrays.
	/// </summary>
	static CacheObject Cache(GameObject prefab) { return new CacheObject { prefab = prefab }; }

	// Starts the game on tests/data/fish and builds the two pools with the game's prefabs.
	void StartWorld()
	{
		GameHarness.Start(GameHarness.Folder("fish"));

		// The bullet is a container holding a move controller, plus a child Bullet with the
		// renderer, the collider and BulletController; the container's fields are wired to both.
		GameObject bullet = Prefab("BulletContainer", typeof(BulletContainer), typeof(BulletMoveController));
		GameObject body = Child(bullet, "Bullet", typeof(BulletController), typeof(MeshRenderer), typeof(BoxCollider));
		BulletContainer container = bullet.GetComponent<BulletContainer>();
		container.bullet = body;
		container.moveController = bullet.GetComponent<BulletMoveController>();
		container.bulletController = body.GetComponent<BulletController>();

		GameObject net = Prefab("BulletNet", typeof(NetController), typeof(NetAnimation), typeof(BoxCollider));
		NetAnimation netAnimation = net.GetComponent<NetAnimation>();
		// Three one-second, non-looping particle systems, so the net's animation can come to an
		// end.
		ParticleSystem[] particles = new[] { "p2", "p3", "p4" }.Select(n => Child(net, n, typeof(ParticleSystem)).GetComponent<ParticleSystem>()).ToArray();
		foreach (ParticleSystem p in particles) { p.duration = 1f; p.loop = false; }
		netAnimation.netParticle_2 = particles[0];
		netAnimation.netParticle_3 = particles[1];
		netAnimation.netParticle_4 = particles[2];

		GameObject coin = Prefab("NewCoin", typeof(NewCoinController), typeof(Animation));
		coin.GetComponent<NewCoinController>().coinAnimation = coin.GetComponent<Animation>();
		GameObject score = Prefab("CatchFishScore", typeof(CatchFishScoreInfo));

		// Fetches ask for prefabs by name, as with FishKind3 below, so the names given to Prefab
		// matter.
		GameObject fish = Prefab("FishKind3", typeof(FishContainer), typeof(FishMoveController), typeof(FishPlayerController), typeof(BoxCollider));
		FishContainer fc = fish.GetComponent<FishContainer>();
		fc.moveController = fish.GetComponent<FishMoveController>();
		fc.fishPlayerController = fish.GetComponent<FishPlayerController>();
		fc.gameFish = Child(fish, "fish");

		spawn = new GameObject("SpawnManager").AddComponent<LYPYGameSpawnManager>();
		spawn.caches = new[] { Cache(bullet), Cache(net), Cache(coin), Cache(score) };
		fishPool = new GameObject("FishSpawnManager").AddComponent<LYPYGame3DFishSpawnManager>();
		fishPool.caches = new[] { Cache(fish) };
	}

	FishContainer Fish(int id, int kind)
	{
		// Kind goes first in InitSwitchSceenFish but id first here, so Fish(21, 3) yields a fish
		// of kind 3 with id 21.
		FishContainer fish = fishPool.Fetch("FishKind3").GetComponent<FishContainer>();
		fish.InitSwitchSceenFish(kind, id);
		return fish;
	}

	[Fact]
	public void PoolsFetchAndRecycleFromCodeLuaAndSpawnMangerTest()
	{
		StartWorld();
		BulletContainer bullet = LYPYGameSpawnManager.OnSpwanBullet();
		Assert.True(bullet.gameObject.activeSelf);
		// A fetched net is expected at local scale (36, 1, 36).
		Assert.Equal(new Vector3(36, 1, 36), LYPYGameSpawnManager.OnSpwanBulletNet().transform.localScale);
		GameObject coin = LYPYGameSpawnManager.OnSpwanCoin();
		spawn.OnRecycle(coin);
		Assert.False(coin.activeSelf);
		// The recycled coin is deactivated and kept in its pool, so the next coin fetch returns
		// the same object.
		Assert.Same(coin, LYPYGameSpawnManager.OnSpwanCoin());

		LYPYGameUISpawnManager ui = new GameObject("UISpawn").AddComponent<LYPYGameUISpawnManager>();
		// The four results are checked in order: a true flag, a NewCoin object, null, and an
		// object scaled to 0.1.
		object[] r = Lua("PoolFromLua");
		Assert.Equal(true, r[0]);
		Assert.Equal("NewCoin", ((GameObject)r[1]).name);
		Assert.Null(r[2]);
		Assert.Equal(new Vector3(0.1f, 0.1f, 0.1f), ((GameObject)r[3]).transform.localScale);
		Assert.Equal(Vector3.one, LYPYGameUISpawnManager.OnSpwanCatchFishScore().transform.localScale);

		UISpawnManager uiSpawn = new GameObject("UISpawnManager").AddComponent<UISpawnManager>();
		uiSpawn.caches = new[] { Cache(Prefab("TempPrefab")) };
		Transform parent = new GameObject("Parent").transform;
		// OnSpwanUI places the new instance under the given parent.
		Assert.Same(parent, uiSpawn.OnSpwanUI("TempPrefab", parent).transform.parent);

		SpawnMangerTest test = new GameObject("Test").AddComponent<SpawnMangerTest>();
		test.manager = uiSpawn;
		// SpawnMangerTest drives the manager on its own; the test waits up to five seconds for
		// temp and twelve children, then steps sixty more frames so that the count is seen to
		// hold.
		GameHarness.Until(() => test.temp != null && uiSpawn.transform.childCount == 12, 5f);
		GameHarness.Frames(60);
		// 1 at start + 10 + 1 reused for the four fetch-and-recycle rounds; the recycled one waits.
		Assert.Equal(12, uiSpawn.transform.childCount);
		Assert.Equal(11, uiSpawn.transform.Cast<Transform>().Count(t => t.gameObject.activeSelf));
		Assert.Equal(new Vector3(7.2f, 0, 0), test.temp.transform.position);
	}

	[Fact]
	public void FishMovesAlongItsPathFreezesResumesAndIsRecycledAtTheEnd()
	{
		StartWorld();
		FishContainer fish = fishPool.Fetch("FishKind3").GetComponent<FishContainer>();
		// SetupFish with path 3 is expected to return a value and to give the move controller fish
		// id 11.
		Assert.NotNull(Lua("SetupFish", fish, 3)[0]);
		Assert.Equal(11, fish.moveController.fishID);
		// After thirty frames (one second) the fish is past x = 20; freezing it for fifteen frames
		// must leave its position unchanged.
		GameHarness.Frames(30);
		Vector3 frozen = fish.transform.position;
		Assert.True(frozen.x > 20);
		Lua("Freeze", fish, true);
		GameHarness.Frames(15);
		Assert.Equal(frozen, fish.transform.position);
		Lua("Freeze", fish, false);
		// Once unfrozen, the fish runs to its path end at (180, 30, 0), where it is recycled and
		// Lua records "remove 11".
		GameHarness.Until(() => !fish.gameObject.activeSelf);
		Assert.Equal(new Vector3(180, 30, 0), fish.transform.position);
		Assert.Equal("remove 11", Calls());

		// LineFish is expected to fetch the same recycled object from the pool and run it to (0,
		// 90, 0), where it is reported as fish 12.
		Assert.Same(fish, Lua("LineFish")[0]);
		GameHarness.Until(() => !fish.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 90, 0), fish.transform.position);
		Assert.Equal("remove 11;remove 12", Calls());
	}

	[Fact]
	public void FishTriggersRecycleOnScreenWallsAndCallLuaForBigFishAndBoss()
	{
		StartWorld();
		GameObject bulletWall = new GameObject("BulletTopWall", typeof(BoxCollider));
		FishContainer big = Fish(21, 3), boss = Fish(22, 3), plain = Fish(23, 3);
		// Only big and boss go through LookFish; plain does not, so its wall enter and exit add
		// nothing to calls.
		Lua("LookFish", big, 21, 15);
		Lua("LookFish", boss, 22, 20);
		foreach (FishContainer f in new[] { big, boss, plain })
		{
			Trigger(f, bulletWall);
			Trigger(f, bulletWall, "OnTriggerExit");
		}
		Assert.Equal("bigEnter 21;bigExit 21;bossEnter 22;bossExit 22", Calls());

		// Recycled by a wall in mid-move, then fetched again and moved: only the new move runs.
		Lua("SetupFish", plain, 3);
		GameHarness.Frames(60);
		// An enter from LeftFishWall in mid-path is expected to recycle the fish at once.
		Trigger(plain, new GameObject("LeftFishWall", typeof(BoxCollider)));
		Assert.False(plain.gameObject.activeSelf);
		Assert.Same(plain, Lua("LineFish")[0]);
		GameHarness.Until(() => !plain.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 90, 0), plain.transform.position);
		Assert.EndsWith("bossExit 22;remove 12", Calls());
	}

	[Fact]
	public void CaughtFishDropsCoinsThatFlyToTheSeatAndShowsTheScore()
	{
		StartWorld();
		// Registers a clip named sound_coin so that AudioManager can play it when the coins drop.
		new GameObject("Sounds").AddComponent<AudioResourceList>().AudioList = new List<AudioClip> { new AudioClip { name = "sound_coin" } };
		FishContainer fish = Fish(31, 3);
		fish.transform.position = new Vector3(10, 20, 0);
		// Catching for seat 2 is expected to recycle the fish, fetch seven coins and one score
		// label under spawn, and place the label showing 100 at the fish's position with z set to
		// -30.
		Lua("Catch", fish, 2);
		Assert.False(fish.gameObject.activeSelf);
		NewCoinController[] coins = spawn.GetComponentsInChildren<NewCoinController>();
		Assert.Equal(7, coins.Length);
		CatchFishScoreInfo score = spawn.GetComponentInChildren<CatchFishScoreInfo>();
		Assert.Equal(100UL, score.fishScore);
		Assert.Equal(new Vector3(10, 20, -30), score.transform.position);
		AudioSource music = AudioManager.Instance.GetComponent<AudioSource>();
		Assert.True(music.isPlaying && music.clip.name == "sound_coin");

		// The coins fly to (300, -200, 4) and are recycled within five seconds; Lua then holds
		// "coinzhu 2 100 10" and the score label is hidden.
		GameHarness.Until(() => coins.All(c => !c.gameObject.activeSelf), 5f);
		Assert.Equal(new Vector3(300, -200, 4), coins[0].transform.position);
		Assert.Equal("coinzhu 2 100 10", Calls());
		Assert.False(score.gameObject.activeSelf);
	}

	[Fact]
	public void GunTurnsRecoilsAndPlaysItsFireAnimation()
	{
		StartWorld();
		GunMoveController gun = new GameObject("Gun").AddComponent<GunMoveController>();
		// (5, 0, 0) is the gun's rest position, checked again after the recoil ends.
		gun.transform.localPosition = new Vector3(5, 0, 0);
		GameObject fireRoot = Child(gun.gameObject, "FireRoot");
		GameObject fire = Child(fireRoot, "Fire", typeof(GunFireController), typeof(AnimationSprite), typeof(MeshRenderer));
		fire.GetComponent<MeshRenderer>().sharedMaterial = Mat("fire");
		AnimationSprite sprite = fire.GetComponent<AnimationSprite>();
		sprite.columnXSize = 4;
		gun.fireController = fire.GetComponent<GunFireController>();
		gun.fireController.aniPlay = sprite;
		// fireRoot starts inactive, and Fire is expected to switch it on together with
		// palyAnimation.
		fireRoot.SetActive(false);
		GameHarness.Frames(1);

		Lua("Fire", gun, 30);
		// Fire with 30 turns the gun to z = 30 at once.
		Assert.Equal(30f, gun.transform.localEulerAngles.z, 3);
		Assert.True(fireRoot.activeSelf && gun.fireController.palyAnimation);
		GameHarness.Frames(7);
		// Seven frames in, the gun has recoiled to y = -16.8 and the fire effect is off again;
		// nine frames later it is back at rest.
		Assert.Equal(-16.8f, gun.transform.localPosition.y, 3);
		Assert.False(fireRoot.activeSelf);
		Assert.False(gun.fireController.palyAnimation);
		GameHarness.Frames(9);
		Assert.Equal(new Vector3(5, 0, 0), gun.transform.localPosition);
	}

	[Fact]
	public void BulletFliesSpawnsANetOnAFishAndTheNetSendsItsCatchAndIsRecycled()
	{
		StartWorld();
		// SetupBullet returns a normal kind 3 bullet, which after ten frames (a third of a second)
		// is at y = -80.
		BulletContainer bullet = (BulletContainer)Lua("SetupBullet")[0];
		Assert.Equal(BulletKind.BULLET_KIND_3_NORMAL, bullet.bullet_kind);
		GameHarness.Frames(10);
		Assert.Equal(-80f, bullet.transform.position.y, 3);

		FishContainer hit = Fish(11, 3), other = Fish(12, 2);
		// A bullet touching a fish is recycled, and a net is fetched at the bullet's last position
		// with a 1.5 × 1 × 1.5 collider.
		Trigger(bullet.bulletController, hit.gameObject);
		Assert.False(bullet.gameObject.activeSelf);
		NetController net = spawn.GetComponentInChildren<NetController>();
		Assert.Equal(bullet.transform.position, net.transform.position);
		Assert.Equal(new Vector3(1.5f, 1f, 1.5f), net.GetComponent<BoxCollider>().size);
		// The second fish touching the net joins its list; seven frames later Lua receives "net 7
		// 2 10 2" and netList "11,12", with the hit fish first.
		Trigger(net, other.gameObject);
		GameHarness.Frames(7);
		Assert.Equal("net 7 2 10 2", Calls());
		Assert.Equal("11,12", GameHarness.Lua.lua["netList"]);
		// The net is expected to be recycled within two seconds.
		GameHarness.Until(() => !net.gameObject.activeSelf, 2f);
	}

	[Fact]
	public void LockBubbleSpansStartToEndAndHides()
	{
		StartWorld();
		LockFishQipaoController qipao = new GameObject("Qipao").AddComponent<LockFishQipaoController>();
		Lua("Qipao", qipao, true);
		// Qipao with true places, scales and turns the bubble: position (26, 26, 0), x scale √2
		// and z angle 315°; with false it is hidden.
		Assert.Equal(new Vector3(26, 26, 0), qipao.transform.position);
		Assert.Equal(Mathf.Sqrt(2f), qipao.transform.localScale.x, 4);
		Assert.Equal(315f, qipao.transform.localEulerAngles.z, 3);
		Lua("Qipao", qipao, false);
		Assert.False(qipao.gameObject.activeSelf);
	}

	[Fact]
	public void EffectsPlayFramesOnTheirMaterialAndTheGroupStartsAndStopsSix()
	{
		StartWorld();
		LKPYMaterialResourceManager materials = new GameObject("Materials").AddComponent<LKPYMaterialResourceManager>();
		// The effect is checked through the first material of the LKPYMaterialResourceManager
		// list, whose texture scale and offset show the frame.
		materials.meirenyuMaterialList = new[] { Mat("meirenyu") };
		FishSpecialEffectAnimation effect = new GameObject("Effect").AddComponent<FishSpecialEffectAnimation>();
		DingEffectGroup group = new GameObject("Ding").AddComponent<DingEffectGroup>();
		// Six inactive children are set into the group's fields animation1 to animation6 by
		// reflection, one field per effect.
		FishSpecialEffectAnimation[] six = Enumerable.Range(1, 6).Select(i =>
		{
			FishSpecialEffectAnimation a = Child(group.gameObject, "ding" + i, typeof(FishSpecialEffectAnimation)).GetComponent<FishSpecialEffectAnimation>();
			a.effectMaterial = Mat("ding" + i);
			a.gameObject.SetActive(false);
			typeof(DingEffectGroup).GetField("animation" + i).SetValue(group, a);
			return a;
		}).ToArray();

		Lua("Effect", effect, group);
		Assert.All(six, a => Assert.True(a.gameObject.activeSelf && a.DoWork));
		GameHarness.Frames(8);
		// After eight frames the effect is on frame 2; scale (0.25, 0.5) means four columns and
		// two rows, and offset x 0.5 is 2 × 0.25, the column of frame 2.
		Assert.Equal(2, effect.lastFrameNo);
		Assert.Equal(new Vector2(0.25f, 0.5f), materials.meirenyuMaterialList[0].mainTextureScale);
		Assert.Equal(new Vector2(0.5f, 0.5f), materials.meirenyuMaterialList[0].mainTextureOffset);
		Lua("StopGroup", group);
		// StopGroup must deactivate all six and stop their work.
		Assert.All(six, a => Assert.False(a.gameObject.activeSelf || a.DoWork));
	}

	[Fact]
	public void NetKeepsOnlyQualifyingFishUpToItsLimitAndSendsOnlyForThisSeatOrAnAndroid()
	{
		StartWorld();
		// seed is kind 10, big kind 12, dead kind 5 and marked not active, and the three small
		// fish are kind 4 with ids 4 to 6.
		FishContainer seed = Fish(1, 10), big = Fish(2, 12), dead = Fish(3, 5);
		FishContainer[] small = Enumerable.Range(4, 3).Select(i => Fish(i, 4)).ToArray();
		dead.FishActive = false;
		NetController net = LYPYGameSpawnManager.OnSpwanBulletNet().GetComponent<NetController>();
		net.InitNetData(2, 8, 3, 5, 180, 2);
		// With these settings the net's collider is 1 × 1 × 1, not the 1.5 × 1 × 1.5 of a
		// bullet-made net.
		Assert.Equal(new Vector3(1f, 1f, 1f), net.GetComponent<BoxCollider>().size);
		// Starting from the seed puts fish 1 first in the list.
		net.StartBigFishNetCatchFish(seed.fish_id, seed.fish_kind);
		foreach (FishContainer f in new[] { seed, big, dead }.Concat(small)) Trigger(net, f.gameObject);
		GameHarness.Frames(7);
		// A higher kind and a caught fish are left out; the limit of 1 lets two in besides the seed.
		Assert.Equal("1,4,5", GameHarness.Lua.lua["netList"]);

		// Another seat's bullet: no net list, unless this client sends for that seat's android.
		BulletContainer shot = LYPYGameSpawnManager.OnSpwanBullet();
		shot.bulletController.char_id = 5;
		Trigger(shot.bulletController, seed.gameObject);
		// The second shot also helps an android and locks on fish 4: it passes through the seed
		// fish still active, and only hitting small[0], id 4, makes its net.
		shot = LYPYGameSpawnManager.OnSpwanBullet();
		shot.bulletController.char_id = 5;
		shot.bulletController.helpAndroidSendCatchFish = true;
		shot.bulletController.LockFish = true;
		shot.bulletController.LockFish_id = 4;
		Trigger(shot.bulletController, seed.gameObject);
		Assert.True(shot.gameObject.activeSelf);
		Trigger(shot.bulletController, small[0].gameObject);
		GameHarness.Frames(7);
		// The first net's list arrives as "net 8 3 5 2"; the plain other-seat shot adds nothing,
		// and the android shot adds "net 0 0 0 5".
		Assert.Equal("net 8 3 5 2;net 0 0 0 5", Calls());
	}

	[Fact]
	public void MissingPoolsAndShortPathsAreReportedAndOtherSeatsGetNoScore()
	{
		StartWorld();
		var errors = new List<string>();
		Application.LogCallback log = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
		Application.logMessageReceived += log;
		spawn.caches = new CacheObject[0];
		// With the caches emptied, a bullet fetch returns null and logs an error; SetupFish with
		// path 2 then fails, logs its own error and leaves no iTween on the fish.
		Assert.Null(LYPYGameSpawnManager.OnSpwanBullet());
		FishContainer fish = Fish(41, 3);
		Assert.Null(Lua("SetupFish", fish, 2)[0]);
		Application.logMessageReceived -= log;
		Assert.Equal(new[] { "Spwan BulletContainer Error !!", "StartBEZIERMove Error" }, errors);
		Assert.Null(fish.GetComponent<iTween>());

		// In a fresh world, catching for seat 3 shows no score label, yet within sixty frames Lua
		// still records the coin report for seat 3.
		StartWorld();
		Lua("Catch", Fish(42, 3), 3);
		Assert.Empty(spawn.GetComponentsInChildren<CatchFishScoreInfo>());
		GameHarness.Frames(60);
		Assert.Equal("coinzhu 3 100 10", Calls());
	}
}
