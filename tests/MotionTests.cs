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
		Run(4.5f);
		Assert.True(Vector3.Distance(new Vector3(0, 0, -10), cam.transform.position) < 0.01f, cam.transform.position.ToString());
	}
}
