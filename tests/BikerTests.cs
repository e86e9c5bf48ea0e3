/*
 * Checks the biker animation after level 1 loads, driving it with send commands and waits and
 * comparing positions within 0.01. The rest pose puts the hips at (0,1,0) with each foot and hand
 * on its target. The tests lean the biker with pitch-up, brake and raise, throw it off with over,
 * and register and clear particles.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// 摩托上的车手和游戏中的粒子
/// </summary>
public class BikerTests
{
	private CT_BikerAnimation animation;

	public BikerTests()
	{
		Play.fresh();
		Play.run("level 1");
		animation = Play.find<CT_BikerAnimation>("CT_BikerAnimation");
	}

	private Vector3 hips
	{
		get { return animation.hips.position; }
	}

	private static void near(Vector3 expected, Vector3 actual)
	{
		// Compares by distance, so the whole gap between the two points must stay under 0.01.
		Assert.True((expected - actual).magnitude < 0.01f, expected + " != " + actual);
	}

	private void limbsOnTargets()
	{
		near(animation.leftFootPosition.position, animation.leftFoot.position);
		near(animation.rightFootPosition.position, animation.rightFoot.position);
		near(animation.leftHandPosition.position, animation.leftHand.position);
		near(animation.rightHandPosition.position, animation.rightHand.position);
	}

	[Fact]
	public void initPutsTheLimbsOnTheirTargetsAndResetLetsItRunAgain()
	{
		limbsOnTargets();
		near(new Vector3(0, 1, 0), hips);
		Assert.True(animation.head.rigidbody.isKinematic);
		Assert.Same(Engine.Find("BikerParent").transform, animation.hips.parent.parent);
		// reset removes the spawned model and its BaseBiker component; init followed by a 0.02 s
		// wait restores both.
		Play.run("send CT_Biker reset");
		Assert.Null(Engine.Find("BaseBikerModel(Clone)"));
		Assert.Null(Engine.Find("Biker").GetComponent("BaseBiker"));
		Play.run("send CT_Biker init", "wait 0.02");
		Assert.NotNull(Engine.Find("Biker").GetComponent("BaseBiker"));
		limbsOnTargets();
	}

	[Fact]
	public void pitchUpLeansTheHipsTowardPitchUpWithinTheRanges()
	{
		//tilt 超过 1 时按 1 算
		Play.run("send CT_BikerAnimation startPitchUp 2");
		// Over 150 frames the hips never rise above 1.3 or lean back past -0.3 in z, and they end
		// on the pitchUp target.
		for (int frame = 0; frame < 150; frame++)
		{
			Engine.Frame();
			Assert.True(hips.y <= 1.3f && hips.z >= -0.3f, hips.ToString());
		}
		near(animation.pitchUp.position, hips);
		Play.run("send CT_BikerAnimation endPitchUp", "wait 4");
		near(new Vector3(0, 1, 0), hips);
	}

	[Fact]
	public void brakeLeansOnlyRidingRightAtFiveOrMore()
	{
		Rigidbody motor = animation.myMotor.motorRigidbody;
		Play.run("wait 1");
		// 4.9 is just under the threshold of 5 and -8 rides backward, so neither brakes and the
		// hips stay at rest.
		foreach (Vector3 velocity in new Vector3[]{new Vector3(0, 0, 4.9f), new Vector3(0, 0, -8)})
		{
			motor.velocity = velocity;
			Play.run("send CT_BikerAnimation brake", "wait 0.5");
			Assert.False(animation.isBrake);
			near(new Vector3(0, 1, 0), hips);
		}
		motor.velocity = new Vector3(0, 0, 8);
		Play.run("send CT_BikerAnimation brake", "wait 0.1");
		Assert.True(animation.isBrake);
		Assert.True(hips.z > 0 && hips.y < 1, hips.ToString());
		// startAcc cancels the brake at once, with no frame in between.
		Play.run("send CT_BikerAnimation startAcc");
		Assert.False(animation.isBrake);
	}

	[Fact]
	public void raiseEndsAfterItsRiseAndDropAndGravityOverEndsEveryLean()
	{
		// raise is on after 0.1 s and off again by 0.5 s.
		Play.run("send CT_BikerAnimation raise", "wait 0.1");
		Assert.True(animation.isRaise);
		Play.run("wait 0.4");
		Assert.False(animation.isRaise);
		Play.run("send CT_BikerAnimation startPitchDown 1", "send CT_BikerAnimation gravityOver");
		Assert.False(animation.isPitchDown || animation.isPitchUp || animation.isBrake || animation.isRaise);
	}

	[Fact]
	public void overThrowsTheFreedBikerWithACappedVelocity()
	{
		animation.myMotor.motorBody.rigidbody.velocity = new Vector3(0, 10, 10);
		animation.myMotor.motorBody.rigidbody.angularVelocity = new Vector3(1, 0, 0);
		Play.run("send CT_BikerAnimation over");
		// A body velocity of length 14.14 comes out in the same direction at length 20, and a spin
		// of 1 comes out as 4.
		near(new Vector3(0, 14.142f, 14.142f), animation.hips.rigidbody.velocity);
		near(new Vector3(4, 0, 0), animation.hips.rigidbody.angularVelocity);
		Assert.False(animation.leftHand.rigidbody.isKinematic);
		//失败后车手不再跟随
		GameData.isFail = true;
		animation.leftHandPosition.position = new Vector3(5, 5, 5);
		Play.run("wait 0.1");
		near(new Vector3(-0.3f, 1.2f, 0.6f), animation.leftHand.position);
	}

	[Fact]
	public void particlesRegisterThenResetLeavesNothing()
	{
		CT_Particle particles = Play.find<CT_Particle>("CT_Particle");
		// The object is created as "particle" yet found afterwards as "flame", so register names
		// it by its key and parents it under CT_Particle.
		BaseParticle flame = new GameObject("particle").AddComponent<BaseParticle>();
		particles.register(flame, "flame");
		Assert.Same(particles, flame.ct_particle);
		Assert.Same(particles.transform, Engine.Find("flame").transform.parent);
		particles.reset();
		Assert.Null(Engine.Find("flame"));
		Assert.Empty(particles.baseParticleDir);
	}
}
