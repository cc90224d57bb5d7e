/*
 * Drives the level scripts one at a time on hand-built objects. Each test fills in the fields a
 * scene would set, then fires the trigger, collision or button call itself with SendMessage or a
 * direct call. It then steps Engine.Frame by chosen seconds, so that Start, timers and deferred
 * Destroy calls run at known times. Results are read from object activity and health, the stub
 * rigidbodies and audio records, and Probe, whose Awake list shows which objects were cloned.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void CctvSightsThePlayerOnlyWithAClearLine ()
	{
		LastPlayerSighting sighting = Make ("GameController", "GameController").AddComponent<LastPlayerSighting> ();
		GameObject player = Player ();
		player.transform.position = new Vector3 (5, 0, 0);
		GameObject cctv = Make ("CCTV");
		cctv.AddComponent<Collider> ().radius = 10f;
		cctv.AddComponent<CCTVPlayerDetection> ();
		// The trigger message is sent by hand with the player's collider, since the physics stub
		// raises no trigger events.
		cctv.SendMessage ("OnTriggerStay", player.GetComponent<Collider> ());
		Assert.Equal (new Vector3 (5, 0, 0), sighting.position);
		// Under the stub Raycast, a ray from the origin toward x=6 skips the camera's own
		// radius-10 sphere, which holds its start, and meets the wall at distance 2.0 before the
		// player at 5.5, so the sighting stays at x=5.
		Make ("Wall").AddComponent<Collider> ().transform.position = new Vector3 (2.5f, 0, 0);
		player.transform.position = new Vector3 (6, 0, 0);
		cctv.SendMessage ("OnTriggerStay", player.GetComponent<Collider> ());
		Assert.Equal (new Vector3 (5, 0, 0), sighting.position);
	}

	[Fact]
	public void EachCameraStateShowsOneCamera ()
	{
		CameraController cc = Make ("Cameras").AddComponent<CameraController> ();
		GameObject[] cams = { cc.camer1 = Make ("1"), cc.camer2 = Make ("2"), cc.camer3 = Make ("3"), cc.camer4 = Make ("4"), cc.camer5 = Make ("5") };
		AudioSource[] sounds = {
			cc.cameraaudio1 = cc.gameObject.AddComponent<AudioSource> (), cc.cameraaudio2 = cc.gameObject.AddComponent<AudioSource> (),
			cc.cameraaudio3 = cc.gameObject.AddComponent<AudioSource> (), cc.cameraaudio4 = cc.gameObject.AddComponent<AudioSource> (),
			cc.cameraaudio5 = cc.gameObject.AddComponent<AudioSource> ()
		};
		cc.map = Make ("map");
		cc.mapup = Make ("mapup");
		cc.mapdown = Make ("mapdown");
		cc.exit = Make ("exit");
		cc.panel = Make ("panel");
		cc.ETplayer = Make ("ETplayer");
		// State 1 comes last, so the map, panel and ETplayer objects are checked turning back on
		// after four states that hid them.
		foreach (int state in new[] { 2, 3, 4, 5, 1 }) {
			// If the built name had no receiver, SendMessage would only log an error, so it is the
			// asserts below that catch a wrong name.
			cc.gameObject.SendMessage ("UpdateCamerState" + state);
			for (int i = 0; i < 5; i++) {
				Assert.Equal (i == state - 1, cams [i].activeSelf);
			}
			// In the stub isPlaying never turns back to false, so this only shows that this
			// state's sound was started, not that the others stopped.
			Assert.True (sounds [state - 1].isPlaying);
			foreach (GameObject go in new[] { cc.map, cc.mapup, cc.panel, cc.ETplayer }) {
				Assert.Equal (state == 1, go.activeSelf);
			}
			Assert.Equal (state != 1, cc.exit.activeSelf);
			Assert.False (cc.mapdown.activeSelf);
		}
	}

	[Fact]
	public void OpenMapDrainsHealthEachSecondUntilClosed ()
	{
		PlayerHealth health = Player ().GetComponent<PlayerHealth> ();
		UpdateMapState state = Make ("MapButtons").AddComponent<UpdateMapState> ();
		state.map = Make ("Map");
		Animation anim = state.map.AddComponent<Animation> ();
		state.mapupbtn = Make ("MapUp");
		// The button starts inactive, so the next check shows that UpdateCamerState1 is what turns
		// it on.
		state.mapupbtn.SetActive (false);
		state.mapaudio = Make ("MapAudio").AddComponent<AudioSource> ();
		state.hurtNum = 2f;
		state.UpdateCamerState1 ();
		Assert.True (anim.IsPlaying ("mapdown"));
		Assert.True (state.mapupbtn.activeSelf);
		// With hurtNum 2 there is no drain after 0.5 s, and after 1.25 s in all, health is 2.5
		// below 100.
		Engine.Frame (0.5f);
		Assert.Equal (100f, health.health);
		Engine.Frame (0.75f);
		Assert.Equal (97.5f, health.health, 3);
		state.UpdateCamerState2 ();
		Assert.True (anim.IsPlaying ("mapup"));
		Assert.False (state.mapupbtn.activeSelf);
		// A 2 s frame after the map closes leaves 97.5, so the drain ends with the map.
		Engine.Frame (2f);
		Assert.Equal (97.5f, health.health, 3);
	}

	/// <summary>
	/// Sets up the GameController carrying HashIDs and a room whose RecoverPower has hurtNum 2,
	/// then puts the player inside it.
	/// </summary>
	GameObject RecoveryRoom (GameObject player)
	{
		Make ("GameController", "GameController").AddComponent<HashIDs> ();
		GameObject room = Make ("Room");
		room.AddComponent<RecoverPower> ().hurtNum = 2f;
		// This frame runs Start on the new components and moves Time.time to 5 before the player
		// enters.
		Engine.Frame (5f);
		room.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		return room;
	}

	[Fact]
	public void RecoveryRoomRestoresHealthWhileThePlayerIsInside ()
	{
		GameObject player = Player ();
		PlayerHealth health = player.GetComponent<PlayerHealth> ();
		health.health = 50f;
		GameObject room = RecoveryRoom (player);
		// From 50, health has not changed after 0.5 s and is 53 after 1.5 s in all.
		Engine.Frame (0.5f);
		Assert.Equal (50f, health.health);
		Engine.Frame (1f);
		Assert.Equal (53f, health.health, 3);
		// After the player leaves, another 2 s brings no more health.
		room.SendMessage ("OnTriggerExit", player.GetComponent<Collider> ());
		Engine.Frame (2f);
		Assert.Equal (53f, health.health, 3);
	}

	[Fact]
	public void RecoveryStopsAtFullHealthButNotWhenAnEnemyLeaves ()
	{
		GameObject player = Player ();
		PlayerHealth health = player.GetComponent<PlayerHealth> ();
		health.health = 99f;
		GameObject room = RecoveryRoom (player);
		Engine.Frame (1f);
		// RecoverpowersHouse caps health at 100, so 99 plus a second of recovery gives exactly
		// 100.
		Assert.Equal (100f, health.health);
		GameObject enemy = Make ("Enemy", "Enemy");
		// An Enemy-tagged collider leaving must not end the player's stay: health still goes from
		// 90 to 92 in the next second.
		room.SendMessage ("OnTriggerExit", enemy.AddComponent<CapsuleCollider> ());
		health.health = 90f;
		Engine.Frame (1f);
		Assert.Equal (92f, health.health, 3);
	}

	/// <summary>
	/// A bullet whose Explosion template carries a Probe, so Probe.awoken[0] is the template and
	/// each clone of it is added after that.
	/// </summary>
	static DestoryEnemy Bullet ()
	{
		DestoryEnemy bullet = Make ("Bullet").AddComponent<DestoryEnemy> ();
		bullet.EX = Make ("Explosion");
		bullet.EX.AddComponent<Probe> ();
		bullet.destroyEnemy_01 = Make ("Blast").AddComponent<AudioSource> ();
		bullet.BossHit = Make ("BossHit").AddComponent<AudioSource> ();
		bullet.destroyBallTime = 5f;
		return bullet;
	}

	[Fact]
	public void BulletDestroysAnEnemyWithAnExplosionThenItself ()
	{
		DestoryEnemy bullet = Bullet ();
		GameObject enemy = Make ("Enemy", "Enemy");
		enemy.transform.position = new Vector3 (3, 0, 0);
		Engine.Frame (1f);
		// This is sent after a first frame at time 1, so the bullet's Start has already run.
		bullet.gameObject.SendMessage ("OnTriggerEnter", enemy.AddComponent<Collider> ());
		Engine.Frame (1f);
		Assert.False (enemy);
		Assert.True (bullet.destroyEnemy_01.isPlaying);
		Assert.True (bullet.destroyenemys);
		// Index 0 is the Explosion template, so index 1 is the copy made for this hit, placed at
		// the enemy's x=3.
		GameObject explosion = Probe.awoken [1].gameObject;
		Assert.Equal (new Vector3 (3, 0, 0), explosion.transform.position);
		// The explosion copy is gone by time 3, and the bullet lives through time 5 and is
		// destroyed by time 6, five seconds after the frame at time 1 in which its Start ran.
		Engine.Frame (1f);
		Assert.False (explosion);
		Engine.Frame (2f);
		Assert.True (bullet);
		Engine.Frame (1f);
		Assert.False (bullet);
	}

	[Fact]
	public void BulletHitsABossWithoutDestroyingIt ()
	{
		DestoryEnemy bullet = Bullet ();
		GameObject boss = Make ("Boss", "Boss");
		Probe hits = boss.AddComponent<Probe> ();
		bullet.gameObject.SendMessage ("OnTriggerEnter", boss.AddComponent<Collider> ());
		Engine.Frame (1f);
		Assert.True (boss);
		Assert.Equal (1, hits.jianXue);
		Assert.True (bullet.BossHit.isPlaying);
		// There are three Probes: the template, the boss's own and one explosion copy, so a boss
		// hit also spawns an explosion.
		Assert.Equal (3, Probe.awoken.Count);
	}

	[Fact]
	public void SpikeWallTrapRunsOnceAndTheWallKills ()
	{
		GameObject player = Player ();
		GameObject trap = Make ("Trap");
		OpenJianciWallanimation open = trap.AddComponent<OpenJianciWallanimation> ();
		open.player = player;
		open.jianciWallanimation1 = Make ("Wall1");
		open.jianciWallanimation2 = Make ("Wall2");
		open.jianciwallaudio = Make ("WallAudio");
		Animation move1 = open.jianciWallanimation1.AddComponent<Animation> ();
		Animation move2 = open.jianciWallanimation2.AddComponent<Animation> ();
		AudioSource sound = open.jianciwallaudio.AddComponent<AudioSource> ();
		trap.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		Assert.True (move1.IsPlaying ("jianciWallMove1") && move2.IsPlaying ("jianciWallMove2") && sound.isPlaying);
		// The trap turns itself off, so a second entry cannot set the walls moving again.
		Assert.False (trap.activeSelf);
		JianciWallHurt wall = open.jianciWallanimation1.AddComponent<JianciWallHurt> ();
		wall.player = player;
		wall.playershealth = player.GetComponent<PlayerHealth> ();
		wall.wallhurt = Make ("HurtAudio").AddComponent<AudioSource> ();
		wall.gameObject.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		Assert.Equal (0f, wall.playershealth.health);
		Assert.True (wall.wallhurt.isPlaying);
		// With health at 0, PlayerHealth.Update marks the death and reloads the loaded level 0,
		// which destroys the player, who is not kept.
		Engine.Frame (0.1f);
		Assert.True (AdGameObject.roleIeDead);
		Assert.False (player);
	}

	[Fact]
	public void FallingShowsTheFallCopyThenLoadsTheLevel ()
	{
		GameObject player = Player ();
		player.transform.position = new Vector3 (1, 2, 3);
		player.transform.rotation = new Quaternion (0, 1, 0, 0);
		PlayerFall fall = Make ("FallTrigger").AddComponent<PlayerFall> ();
		fall.player = player;
		fall.playertemp = Make ("FallingPlayer");
		fall.playertemp.AddComponent<Probe> ();
		fall.UICanvas = Make ("UI");
		fall.levelscene = 2;
		fall.gameObject.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		// Index 0 is the FallingPlayer template, so index 1 is its copy, made at the player's
		// position and rotation.
		Transform copy = Probe.awoken [1].transform;
		Assert.Equal (player.transform.position, copy.position);
		Assert.Equal (player.transform.rotation, copy.rotation);
		Assert.False (player.activeSelf || fall.UICanvas.activeSelf);
		// Level 2 is not loaded after 2.5 s but is after 3 s; that reload destroys every object
		// made above.
		Engine.Frame (2.5f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Frame (0.5f);
		Assert.Equal (2, Application.loadedLevel);

		PlayerfallDieTriger die = Make ("DieTrigger").AddComponent<PlayerfallDieTriger> ();
		die.player = Player ();
		die.playerTemp = Make ("FallingPlayer");
		die.levelscene = 3;
		// The real player entering the die trigger loads nothing; only the falling copy's collider
		// makes it load level 3.
		die.gameObject.SendMessage ("OnTriggerEnter", die.player.GetComponent<Collider> ());
		Assert.Equal (2, Application.loadedLevel);
		die.gameObject.SendMessage ("OnTriggerEnter", die.playerTemp.AddComponent<Collider> ());
		Assert.Equal (3, Application.loadedLevel);
	}

	static ControllerColliderHit Hit (GameObject go)
	{
		ControllerColliderHit hit = new ControllerColliderHit ();
		hit.collider = go.AddComponent<Collider> ();
		// The y part here is 1, so the expected zero y velocity below shows the push is kept
		// level.
		hit.moveDirection = new Vector3 (1, 1, 2);
		return hit;
	}

	[Fact]
	public void PlayerPushesARigidbodySideways ()
	{
		Rigidbody box = Make ("Box").AddComponent<Rigidbody> ();
		Rigidbody crate = Make ("Crate").AddComponent<Rigidbody> ();
		Make ("Player").AddComponent<PushObject> ().gameObject.SendMessage ("OnControllerColliderHit", Hit (box.gameObject));
		Make ("Player").AddComponent<TestCollider> ().gameObject.SendMessage ("OnControllerColliderHit", Hit (crate.gameObject));
		foreach (Rigidbody body in new[] { box, crate }) {
			// The stub AddForce adds force times 0.02 over mass 1, so velocities of 0.2 and 0.4
			// mean a force of (10, 0, 20), ten times the x and z of moveDirection.
			Assert.Equal (0.2f, body.velocity.x, 4);
			Assert.Equal (0f, body.velocity.y);
			Assert.Equal (0.4f, body.velocity.z, 4);
		}
	}

	[Fact]
	public void KinematicBodiesTerrainAndStaticCollidersAreNotPushed ()
	{
		Rigidbody door = Make ("Door").AddComponent<Rigidbody> ();
		door.isKinematic = true;
		Rigidbody terrain = Make ("Terrain").AddComponent<Rigidbody> ();
		GameObject player = Make ("Player");
		player.AddComponent<PushObject> ();
		player.AddComponent<TestCollider> ();
		// Both pushing scripts sit on this one player, so each message reaches both of them.
		player.SendMessage ("OnControllerColliderHit", Hit (door.gameObject));
		player.SendMessage ("OnControllerColliderHit", Hit (terrain.gameObject));
		// The rock has no Rigidbody at all; an exception in either script would come out of
		// SendMessage and fail the test.
		player.SendMessage ("OnControllerColliderHit", Hit (Make ("Rock")));
		Assert.Equal (new Vector3 (), door.velocity);
		Assert.Equal (new Vector3 (), terrain.velocity);
	}

	static GameObject[] Shown (GameObject[] set, int shown)
	{
		// Asserts that exactly the object at index shown is active and every other one in the set
		// is not.
		for (int i = 0; i < set.Length; i++) {
			Assert.Equal (i == shown, set [i].activeSelf);
		}
		return set;
	}

	static TalkEvenLevel7 Level7Talk ()
	{
		TalkEvenLevel7 talk = Make ("Talk").AddComponent<TalkEvenLevel7> ();
		talk.SkipTips = new AudioClip ();
		talk.getstoneTips = Make ("Tips");
		talk.obstacle = Make ("Obstacle");
		talk.girls = Make ("Girls");
		talk.ETplayer = Make ("ETplayer");
		// ETplayer starts inactive, so the tests can see the talk script turn it on.
		talk.ETplayer.SetActive (false);
		return talk;
	}

	[Fact]
	public void Level7StoneTipsGiveWayToThePlayer ()
	{
		TalkEvenLevel7 talk = Level7Talk ();
		talk.DestoryGetStoneTips ();
		Engine.Frame (0.1f);
		// Exactly one clip, the SkipTips clip, has been played at a point; the tips and obstacle
		// are gone only after the frame, because Destroy is deferred.
		Assert.Same (talk.SkipTips, Assert.Single (AudioSource.playedAtPoint));
		Assert.True (talk.ETplayer.activeSelf);
		Assert.False (talk.getstoneTips || talk.obstacle);
	}

	[Fact]
	public void Level7DialogueStepsThroughTheTalksAndEndsOnTheSeventhClick ()
	{
		TalkEvenLevel7 talk = Level7Talk ();
		GameObject[] talks = {
			talk.talk1 = Make ("talk1"), talk.talk2 = Make ("talk2"), talk.talk3 = Make ("talk3"), talk.talk4 = Make ("talk4"),
			talk.talk5 = Make ("talk5"), talk.talk6 = Make ("talk6"), talk.talk7 = Make ("talk7")
		};
		GameObject[] backgrounds = { talk.baijing1 = Make ("baijing1"), talk.baijing2 = Make ("baijing2"), talk.baijing3 = Make ("baijing3") };
		talk.Talk1 ();
		Shown (talks, 0);
		Shown (backgrounds, 0);
		// The backgrounds shown after clicks 1 to 6, by index into backgrounds.
		int[] background = { 0, 1, 2, 0, 0, 0 };
		for (int click = 1; click <= 6; click++) {
			talk.OnClickBtn ();
			Shown (talks, click);
			Shown (backgrounds, background [click - 1]);
		}
		Assert.True (talk.girls.activeSelf);
		talk.OnClickBtn ();
		// The extra eighth click must not play the skip clip again, as the single recorded clip
		// below shows.
		talk.OnClickBtn ();
		Engine.Frame (0.1f);
		Assert.False (talk.girls.activeSelf || talk.getstoneTips || talk.obstacle);
		Assert.True (talk.ETplayer.activeSelf);
		Assert.Single (AudioSource.playedAtPoint);
		Shown (talks, 6);
	}

	[Fact]
	public void Level12CompanionFollowsThePlayerOnceStarted ()
	{
		// The player is made first, so FollowBoy's Awake finds it with the Player tag.
		Player ().transform.position = new Vector3 (10, 0, 0);
		FollowBoy boy = Make ("Boy").AddComponent<FollowBoy> ();
		Engine.Frame (1f);
		Assert.Equal (new Vector3 (), boy.transform.position);
		Make ("Level12").AddComponent<Level12followboy> ().followme = boy;
		Engine.Frame (1f);
		Engine.Frame (1f);
		// Two 1 s frames at speed 2 give (4, 0, 0), so following is on before the boy's Update in
		// the first of them; in Frame every Start runs before any Update.
		Assert.Equal (new Vector3 (4, 0, 0), boy.transform.position);
	}
}
