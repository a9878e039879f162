/*
 * Exercises helper components that no scene joins: a CSV-to-code generator, older CSV readers,
 * self-destroying objects, motion and time helpers, an FPS label and a box blur. Objects are
 * created and their components set up inside Engine.Build, then the engine is stepped and the
 * results are read back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The stand-alone tools and effects: no scene joins them, so each test makes the object it needs.</summary>
public class ToolTests : GameTest
{
	/// <summary>
	/// Returns the object that the Engine.Build callback assigns to g; the result depends on that
	/// callback having run by the time Build returns.
	/// </summary>
	static GameObject Make(string name, params System.Type[] components)
	{
		GameObject g = null;
		Engine.Build(() => g = new GameObject(name, components));
		return g;
	}

	[Fact]
	public void CsvToTableCodeTurnsTheInputIntoAReaderClassAndIgnoresEmptyInput()
	{
		GameObject g = Make("C2T", typeof(InputField), typeof(Text));
		C2TDemo demo = null;
		Engine.Build(() =>
		{
			demo = g.AddComponent<C2TDemo>();
			demo.csv = Scenes.Data("Creeps.csv");
			demo.input = g.GetComponent<InputField>();
			demo.output = g.GetComponent<Text>();
		});
		Engine.RunFrames(1);
		// Generate turns the loaded Creeps.csv into a table class whose expected text reads Speed
		// from column index 2 and offers a Find_Creeps lookup.
		demo.Generate();

		string code = demo.output.text;
		Assert.Contains("public class SampleTable", code);
		Assert.Contains("public string Health;", code);
		Assert.Contains("row.Speed = grid[i][2];", code);
		Assert.Contains("public Row Find_Creeps(string find)", code);

		// An empty input must leave the earlier output unchanged.
		demo.input.text = "";
		demo.Generate();
		Assert.Equal(code, demo.output.text);
	}

	[Fact]
	public void OlderReadersLoadTheirOwnLayouts()
	{
		GameObject g = Make("Readers");
		ReadTurretCsv turrets = null;
		Engine.Build(() =>
		{
			(turrets = g.AddComponent<ReadTurretCsv>()).file = Scenes.Data("TurretInfo.csv");
			g.AddComponent<ReadSpawnerCsv>().fileSpawnerCsv = Scenes.Data("Spawner.csv");
			g.AddComponent<ReadSpawnerCsv2>().fileSpawnerCsv = Scenes.Data("Spawner2.csv");
		});

		// PassRocket2 must set damage 30 and sell 28 from the old turret layout.
		turrets.PassRocket2();
		Assert.Equal(30f, turrets.bulletDamage_);
		Assert.Equal(28f, turrets.sell_);
		// Index 1 of each static array holds the values parsed from the matching row.
		Assert.Equal(new[] { 1, 2, 1 }, ReadSpawnerCsv.arrayCreepTypeIndex[1]);
		Assert.Equal(new[] { 3, 2, 3 }, ReadSpawnerCsv.arrayNumOfTurnIndex[1]);
		Assert.Equal(new[] { 0, 1, 0 }, ReadSpawnerCsv2.arrayWaySelectCsvIndex[4]);
		ReadSpawnerCsv spawner = g.GetComponent<ReadSpawnerCsv>();
		spawner.Load(Scenes.Data("Spawner.csv"));
		Assert.Equal(3, spawner.NumRows());
		Assert.Equal("2", spawner.Find_TYPE2("2").N2);
	}

	[Fact]
	public void DestroyHelpersRemoveTheirObjectsWhenDone()
	{
		GameObject me = Make("DestroyMe");
		Engine.Build(() => me.AddComponent<DestroyMe>().aliveTime = 0.5f);
		GameObject sparks = Make("Sparks", typeof(ParticleSystem));
		GameObject pooled = Make("Pooled", typeof(ParticleSystem));
		GameObject parent = Make("Parent");
		GameObject child = Make("Child");
		Engine.Build(() =>
		{
			sparks.AddComponent<CFX_AutoDestructShuriken>();
			pooled.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
			child.transform.SetParent(parent.transform);
			parent.AddComponent<CFX_AutodestructWhenNoChildren>();
		});
		// After 0.6 seconds only DestroyMe, with 0.5 seconds to live, is gone; the particle
		// objects and the parent that still has a child remain.
		Engine.RunSeconds(0.6f);
		Assert.True(me == null);
		Assert.True(sparks != null);
		Assert.True(parent != null);

		Object.Destroy(child);
		// Once the child is destroyed and a second passes, sparks is destroyed, pooled is only
		// deactivated because OnlyDeactivate is set, and the now childless parent is removed.
		Engine.RunSeconds(1f);
		Assert.True(sparks == null);
		Assert.True(pooled != null && !pooled.activeSelf);
		Assert.True(parent == null);
	}

	[Fact]
	public void MotionHelpersTurnAndMoveTheirObjects()
	{
		GameObject cam = Make("Camera", typeof(Camera));
		cam.tag = "MainCamera";
		// The camera is tilted 30 degrees about z, so the billboard copying its rotation is told
		// apart from the identity rotation.
		cam.transform.rotation = Quaternion.AngleAxis(30, Vector3.forward);
		GameObject spin = Make("Spin", typeof(CFX2_AutoRotate));
		GameObject random = Make("Random", typeof(CFX_Demo_RandomDir));
		GameObject board = Make("Board", typeof(BillBoard));
		GameObject orbit = Make("Orbit");
		orbit.transform.position = new Vector3(1, 0, 0);
		GameObject around = Make("Around");
		around.transform.position = new Vector3(2, 0, 0);
		GameObject under = Make("UnderMap", typeof(Renderer));
		Engine.Build(() =>
		{
			orbit.AddComponent<Orbit>().degreesPerSecond = 90;
			around.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = orbit.transform;
			under.AddComponent<InfinityScrollUndermap>();
		});
		// The static rotating flag must be on for the camera demo to move around its center.
		CFX_Demo_RotateCamera.rotating = true;
		Engine.RunSeconds(1f);

		// After one second, spin's y angle reads 40. Orbit at 90 degrees per second has turned
		// (1,0,0) a quarter circle to x 0, and the undermap texture offset has moved 0.5.
		Assert.Equal(40f, spin.transform.eulerAngles.y, 0);
		Assert.InRange(random.transform.eulerAngles.y, 0f, 360f);
		Assert.Equal(cam.transform.rotation, board.transform.rotation);
		Assert.Equal(0f, orbit.transform.position.x, 2);
		Assert.Equal(0.5f, under.GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		Assert.NotEqual(new Vector3(2, 0, 0), around.transform.position);
	}

	[Fact]
	public void TimeHelpersRunOnTheirOwnClocks()
	{
		GameObject fx = Make("Fx", typeof(ParticleSystem), typeof(UnScaleTime));
		GameObject emitter = Make("Emitter", typeof(ParticleSystem), typeof(CFX_ShurikenThreadFix));
		GameObject delayed = Make("Delayed");
		Engine.Build(() => delayed.AddComponent<DelayThisByTime>().delayT = 0.5f);
		// The emitter's emission starts off and must be on after the first frame.
		Assert.False(emitter.GetComponent<ParticleSystem>().enableEmission);
		Engine.RunFrames(1);
		Assert.True(emitter.GetComponent<ParticleSystem>().enableEmission);

		// With the time scale at 0 for ten frames, the unscaled effect still advances; the 11
		// steps are the earlier single frame plus these ten.
		Time.timeScale = 0f;
		Engine.RunFrames(10);
		Assert.Equal(11 * Engine.Step, fx.GetComponent<ParticleSystem>().simulatedTime, 3);
		Time.timeScale = 1f;
		Engine.RunSeconds(0.6f);
		Assert.True(delayed.activeSelf);
	}

	[Fact]
	public void FpsDisplayLabelsTheSmoothedFrameTime()
	{
		Make("Fps", typeof(FPSDisplay));
		Engine.RunSeconds(2f);
		// A smoothed frame time of 20 ms is labelled 50 fps, since 1000 / 20 = 50.
		Assert.Equal("20.0 ms (50 fps)", GUI.lastLabel);
	}

	[Fact]
	public void BoxBlurRunsItsPassesOnTheCameraAndReleasesItsTextures()
	{
		GameObject cam = Make("Camera", typeof(Camera));
		cam.tag = "MainCamera";
		Engine.Build(() => cam.AddComponent<BoxBlur>().Iterations = 3);
		int blits = Graphics.blitCount;
		Engine.RunFrames(1);
		// Three iterations add three blits plus two more, and every temporary render texture must
		// be released after the frame.
		Assert.Equal(blits + 3 + 2, Graphics.blitCount);
		Assert.Equal(0, RenderTexture.temporaryCount);
	}
}
