/*
 * Checks the visible side effects of a running level: arrows, creep health bars and shadows, the
 * turret range marker, pooled explosion effects, camera panning and locked shop buttons. Each test
 * starts a level through the shared GameTest helpers and drives it by clicking, dropping icons or
 * setting the pointer. It then steps the engine by frames or seconds and asserts on positions,
 * active state or sprite names.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelEffectsTests : GameTest
{
	[Fact]
	public void ArrowsHealthBarsShadowsAndTheRangeMarkerFollowTheirTargets()
	{
		StartLevel(0);
		Click("StartButton");
		Engine.RunSeconds(1f);

		// One second after Start, the arrow's x must read -8 to one decimal place.
		Assert.Equal(-8f, Find("Arrow").transform.position.x, 1);
		GameObject creep = Creeps()[0];
		// A single point of damage is dealt and one frame is run before the bar is read, so the
		// assertions see the bar placed half a unit above the creep and turned to match the
		// camera.
		creep.GetComponent<EnemyHealth>().AddDamage(1);
		Engine.RunFrames(1);
		Transform bar = creep.GetComponentInChildren<HealthBarFacing>().transform;
		Assert.Equal(creep.transform.position + new Vector3(0, 0.5f), bar.position);
		Assert.Equal(Camera.main.transform.rotation, bar.rotation);
		Assert.Equal(creep.transform.position + new Vector3(0.1f, 0.15f), creep.GetComponentInChildren<ShadowScript>().transform.position);

		DropIcon("ShopCanonTurret", Scenes.NodePositions[0]);
		// The new turret's node is pressed and a frame is run before a range of 2 is passed in;
		// the spinner's local x must then equal that range.
		Engine.SetPointer(Scenes.NodePositions[0], true, true, false);
		Engine.RunFrames(1);
		Get<ShowRangeOfTurret>("Range").ReciveRangerOfTurret(2f);
		Engine.RunFrames(1);
		Assert.Equal(2f, Find("RangeSpinner").transform.localPosition.x);
	}

	[Fact]
	public void ACreepExplosionPlaysItsSoundOnceAndTimesOut()
	{
		StartLevel(0);
		Click("StartButton");
		Engine.RunFrames(3);
		Creeps()[0].GetComponent<EnemyHealth>().AddDamage(100);
		Engine.RunFrames(2);

		// The first child of the explosion pool is the effect the killed creep uses. The second
		// kill expects this same object to turn active again, which shows the pool reuses it.
		GameObject fx = Find("PoolCreepExploseFx").transform.GetChild(0).gameObject;
		Assert.True(fx.activeSelf);
		Assert.Equal(1, fx.GetComponent<AudioSource>().playCount);
		// Running 1.1 seconds goes just past the time the effect stays active, so it must be
		// inactive by then.
		Engine.RunSeconds(1.1f);
		Assert.False(fx.activeSelf);

		// Reused for the next creep, it times out again.
		Creeps()[0].GetComponent<EnemyHealth>().AddDamage(100);
		Engine.RunFrames(2);
		Assert.True(fx.activeSelf);
		Engine.RunSeconds(1.1f);
		Assert.False(fx.activeSelf);
	}

	[Fact]
	public void DraggingTheMapPansTheCameraButNotWhileAnIconIsDragged()
	{
		StartLevel(0);
		// Pressing at the origin and then moving to (2,1) must leave the camera at (-2,-1),
		// opposite to the pointer's motion.
		Engine.SetPointer(Vector3.zero, true, true, false);
		Engine.RunFrames(1);
		Engine.SetPointer(new Vector3(2, 1), false, true, false);
		Engine.RunFrames(1);
		Assert.Equal(new Vector3(-2, -1), Camera.main.transform.position);

		// While a shop icon is being dragged, the camera must stay where the earlier pan left it.
		Engine.Drag(Find("ShopCanonTurret"), new Vector3(5, 5), false);
		Engine.RunFrames(1);
		Engine.Drag(Find("ShopCanonTurret"), new Vector3(9, 9), false);
		Engine.RunFrames(1);
		Assert.Equal(new Vector3(-2, -1), Camera.main.transform.position);
	}

	[Fact]
	public void TimeOilAndStunShopButtonsAreLockedUntilUnlocked()
	{
		StartLevel(0);
		Assert.False(Get<DragDropScr>("ShopTimelTurret").enabled);
		Assert.Equal("Lock", Get<Button>("ShopOilTurret").image.sprite.name);
		DropIcon("ShopStunTurret", Scenes.NodePositions[0]);
		Assert.Null(NodeAt(0).turret);

		// The unlock key is set before scene 3 is reloaded. The reload must make the oil button
		// draggable with the Unlock sprite while the stun button stays locked.
		PlayerPrefs.SetInt("TurretOilUnlInt", 1);
		Load(3);
		Assert.True(Get<DragDropScr>("ShopOilTurret").enabled);
		Assert.Equal("Unlock", Get<Button>("ShopOilTurret").image.sprite.name);
		Assert.False(Get<DragDropScr>("ShopStunTurret").enabled);
	}
}
