/*
 * Each test builds a small scene with the Scene helpers, drives the engine frame by frame and
 * checks where a motion or rendering script leaves a transform, a blit material or a list of
 * gizmos. Run advances in 0.1 s frames, so a duration maps to a frame count: 4.5 s is 45 frames.
 */
using UnityEngine;
using Xunit;

public class MotionTests : Scene
{
	[Fact]
	public void ShowcaseCameraOrbitsItsPoint()
	{
		var cam = Add<showcasecam>("cam");
		cam.transform.position = new Vector3(10, 0, 0);
		cam.rotationPoint = Obj("pivot").transform;
		// Starting at (10,0,0) around a pivot at the origin, the camera must reach (0,0,-10) after
		// 4.5 s: a quarter turn, or 20 degrees a second. The tolerance absorbs float error from
		// the rotation.
		Run(4.5f);
		Assert.True(Vector3.Distance(new Vector3(0, 0, -10), cam.transform.position) < 0.001f);
	}

	[Fact]
	public void FollowCameraClosesOnItsPointBehindTheTarget()
	{
		var target = Obj("tank").transform;
		target.rotation = Quaternion.Euler(0, 90, 0);
		// Both smoothRotation settings must give the same positions and facing.
		foreach (bool smooth in new[] { false, true })
		{
			var cam = Add<csFollowCamera>("cam");
			cam.target = target;
			cam.height = 5;
			cam.Distance = 10;
			cam.smoothRotation = smooth;
			Engine.Frame(0.1f);
			// With the target turned 90 degrees about y, its back is toward -x, so the goal point
			// is (-10,5,0). One 0.1 s frame covers a fifth of the way from the origin.
			Assert.Equal(new Vector3(-2, 1, 0), cam.transform.position);
			Run(10f);
			// After 10 s the camera has settled on the goal point.
			Assert.Equal(new Vector3(-10, 5, 0), cam.transform.position);
			// The camera looks from (-10,5,0) toward the target at the origin, along (10,-5,0).
			Assert.Equal(new Vector3(10, -5, 0).normalized, cam.transform.forward);
			// Deactivating this camera leaves only the next pass's camera running.
			cam.gameObject.SetActive(false);
		}
	}

	[Fact]
	public void GunTurnsADegreeEachFrame()
	{
		var gun = Add<GUnRoatatre>("gun");
		for (int i = 0; i < 90; i++)
		{
			// Alternating 0.01 s and 0.1 s frames still gives a quarter turn, from +z to +x, after
			// 90 frames. The turn is per frame, not per second.
			Engine.Frame(i % 2 == 0 ? 0.01f : 0.1f);
		}
		Assert.Equal(Vector3.right, gun.transform.forward);
	}

	[Fact]
	public void RelativeMotionFollowsOnTheGroundOnly()
	{
		var shadow = Add<RelativeMotion>("shadow");
		shadow.transform.position = new Vector3(0, 2, 0);
		shadow.RelativeObject = Obj("jeep", x: 4, y: 9, z: 7);
		Engine.Frame(0.1f);
		// The x and z come from the jeep at (4,9,7). The y stays at the shadow's own 2.
		Assert.Equal(new Vector3(4, 2, 7), shadow.transform.position);
	}

	[Fact]
	public void LockRotationKeepsItsFirstRotation()
	{
		var parent = Obj("body").transform;
		var child = Obj("label").transform;
		child.parent = parent;
		child.rotation = Quaternion.Euler(0, 30, 0);
		child.gameObject.AddComponent<LockRotation>();
		parent.Rotate(new Vector3(0, 90, 0));
		// Turning the parent first carries the child away from its 30 degree heading.
		Assert.NotEqual(Quaternion.Euler(0, 30, 0) * Vector3.forward, child.forward);
		Engine.Frame(0.1f);
		// One frame restores the world rotation the child had when LockRotation was added.
		Assert.Equal(Quaternion.Euler(0, 30, 0) * Vector3.forward, child.forward);
	}

	[Fact]
	public void PowerupMovesEachFrameUnlessPaused()
	{
		var powerup = Add<PowerupScript>("powerup");
		Run(1f);
		// Ten 0.1 s frames move it 5 units along -z, so it moves 5 units a second.
		Assert.Equal(new Vector3(0, 0, -5), powerup.transform.position);
		// With timeScale at 0 the position must not change, so the motion scales with game time.
		Time.timeScale = 0;
		Run(1f);
		Assert.Equal(new Vector3(0, 0, -5), powerup.transform.position);
	}

	[Fact]
	public void NearestMeasuresTheNamedObjectsItFinds()
	{
		var roof = Obj("Roof1", x: 3, y: 4);
		Obj("idle2", z: 2);
		var player = Add<Nearest>("Player");
		Engine.Frame(0.1f);
		// Roof1 at (3,4,0) is 5 from the player at the origin, and idle2 is 2 away. Both are read
		// from static fields.
		Assert.Equal(5f, Nearest.dis1, 4);
		Assert.Equal(2f, Nearest.dis10, 4);
		roof.transform.position = new Vector3(0, 0, 7);
		Engine.Frame(0.1f);
		// The distances are measured again each frame, so moving the roof to (0,0,7) gives 7.
		Assert.Equal(7f, Nearest.dis1, 4);
	}

	[Fact]
	public void ColorCorrectionBlitsThroughItsRamp()
	{
		var camera = Add<Camera>("Main Camera", "MainCamera");
		var effect = camera.gameObject.AddComponent<ColorCorrectionEffect>();
		effect.shader = Shader.Find("Hidden/Grayscale Effect");
		effect.textureRamp = new Texture2D(256, 1);
		camera.targetTexture = new RenderTexture(1280, 800, 24);
		camera.Render();
		// The ramp must be bound as _RampTex on the material used for the blit.
		Assert.Same(effect.textureRamp, camera.targetTexture.blitMaterial.GetTexture("_RampTex"));
		Assert.Same(effect.shader, camera.targetTexture.blitMaterial.shader);
		Assert.Equal(1280, camera.targetTexture.blitSource.width);
	}

	[Fact]
	public void JointsDrawASphereAndALineToEachChild()
	{
		var joint = Add<VisualizeJoint>("hip");
		joint.transform.position = new Vector3(1, 1, 1);
		Obj("knee", y: -1).transform.parent = joint.transform;
		Obj("thigh", x: 2).transform.parent = joint.transform;
		Engine.DrawGizmos();
		// One sphere for the joint comes first, then one line per child in child order.
		Assert.Equal(new[] { "Sphere", "Line", "Line" }, Engine.GizmosDrawn.ConvertAll(g => g.Kind));
		Assert.Equal(0.01f, Engine.GizmosDrawn[0].Radius);
		Assert.Equal(Color.red, Engine.GizmosDrawn[0].Color);
		// The first line ends at the knee's world position.
		Assert.Equal(new Vector3(0, -1, 0), Engine.GizmosDrawn[1].To);
		// Each line starts at the joint's own position.
		Assert.Equal(new Vector3(1, 1, 1), Engine.GizmosDrawn[2].From);
	}
}
