using UnityEngine;
using Xunit;

public class ControlloTiroTests
{
	[Fact]
	public void ThePassSpansTheGapBetweenTheTwoDiscs()
	{
		GameObject controlloPass = new GameObject("controlloPass");
		GameObject discoA = new GameObject("discoA");
		GameObject discoB = new GameObject("discoB");
		discoA.transform.position = new Vector3(1f, 0f, 1f);
		discoB.transform.position = new Vector3(4f, 0f, 5f);

		// A to B is (3, 0, 4): midpoint (2.5, 3), length 5 as the x scale, direction (0.6, 0.8).
		ControlloTiro.controlDisco(controlloPass, discoA, discoB);

		Transform pass = controlloPass.transform;
		Assert.Equal(2.5f, pass.position.x, 4);
		Assert.Equal(3f, pass.position.z, 4);
		Assert.Equal(5f, pass.localScale.x, 4);
		// its local x axis, (cos a, 0, -sin a) for a y angle a, lies along A to B
		float a = pass.localEulerAngles.y * Mathf.PI / 180f;
		Assert.Equal(0.6f, Mathf.Cos(a), 4);
		Assert.Equal(0.8f, -Mathf.Sin(a), 4);
	}
}
