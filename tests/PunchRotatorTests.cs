using System;
using System.Numerics;
using Xunit;

public class PunchRotatorTests : GameTest {

	[Fact]
	public void TurnsAboutItsParentsUpBySlowingSpeed () {
		CustomPunchRotator rotator = scene.rotator;
		// The parent lies on its side, so its up axis is the world's -X.
		rotator.transform.parent.rotation = Quaternion.CreateFromAxisAngle (Vector3.UnitZ, MathF.PI / 2f);
		rotator.defaultSpeed = 2f;
		rotator.delta = 0.75f;
		rotator.minSpeed = 1f;

		scene.Start ();
		scene.Frames (4);

		// 2, then 1.25, then 0.5 held at 1, then 1 again.
		Quaternion expected = Quaternion.CreateFromAxisAngle (-Vector3.UnitX, 5.25f * MathF.PI / 180f);
		Assert.True (Math.Abs (Quaternion.Dot (expected, rotator.transform.rotation)) > 0.999999f);
	}
}
