using UnityEngine;
using Xunit;

public class PanningTests : GameTest
{
	// Holds a finger 72 px (a tenth of the screen) right of where it went down for some frames,
	// then lets go; the release frame still pans, as the finger is still listed then.
	static void HoldRightOfPress (int frames)
	{
		Host.Press (new Vector2 (360, 640));
		Host.Step ();
		Host.Move (new Vector2 (432, 640));
		Host.Steps (frames);
		Host.Release ();
		Host.Steps (2);
	}

	[Fact]
	public void A_drag_pans_sideways_against_the_finger_and_stops_at_the_bound ()
	{
		Host.BeginScene ();
		MainCamera ();
		var view = Obj ("View").AddComponent<MoveCameraVerticle> ();
		view.left = -0.45f;
		view.right = 2;
		Host.EndScene ();
		Host.Step ();
		HoldRightOfPress (3);
		Assert.Equal (-0.4f, view.transform.position.x, 3);
		HoldRightOfPress (3);
		Assert.Equal (-0.45f, view.transform.position.x, 3);
		Host.Steps (3);
		Assert.Equal (-0.45f, view.transform.position.x, 3);
		AppController.isDialogue = true;
		view.transform.position = Vector3.zero;
		HoldRightOfPress (3);
		Assert.Equal (0f, view.transform.position.x);
	}

	[Fact]
	public void The_scroller_caps_each_touch_s_pan_one_way_only ()
	{
		Host.BeginScene ();
		MainCamera ();
		var view = Obj ("View").AddComponent<newscroller> ();
		view.panSpeed = -1;
		view.left = -5;
		view.right = 5;
		view.incrementValue = 0.25f;
		Host.EndScene ();
		Host.Step ();
		HoldRightOfPress (5);
		Assert.Equal (0.2f, view.transform.position.x, 3);
		view.panSpeed = 1;
		HoldRightOfPress (5);
		Assert.Equal (-0.4f, view.transform.position.x, 3);
	}
}
