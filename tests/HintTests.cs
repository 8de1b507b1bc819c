/*
 * Runs a hint scene frame by frame with four tasks, where task 0 is in SkipIndex and task 1 is
 * done. The hand is expected to stay hidden for four idle seconds and then appear over the first
 * remaining task. A touch hides it again and keeps it hidden through the next idle seconds. Once
 * every task is done, the scene reports complete, the done flags read false again and the hand
 * never returns.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HintTests : GameTest
{
	[Fact]
	public void The_hand_points_at_the_first_unfinished_task_after_idle_seconds_and_stops_once_the_scene_is_complete ()
	{
		Host.BeginScene ();
		var tasks = Obj ("Tasks").AddComponent<unlockScene> ();
		tasks.IsWorkDone = new bool[4];
		var hand = Obj ("Hand");
		hand.SetActive (false);
		var hint = Obj ("Hint").AddComponent<showHint> ();
		hint.Hand = hand;
		hint.unlcScene = tasks.gameObject;
		hint.position = new [] { new Vector2 (0, 0), new Vector2 (1, 1), new Vector2 (2, 2), new Vector2 (3, 3) };
		hint.SkipIndex = new List<int> { 0 };
		Host.EndScene ();
		Host.Step ();
		tasks.UpdateStatus (1);
		Host.Steps (4, 1f);
		Assert.False (hand.activeSelf);
		Host.Step (1f);
		Assert.True (hand.activeSelf);
		// Skipping index 0 and finishing index 1 leaves index 2 as the first candidate, so the
		// hint sits at position[2], which is (2, 2).
		Assert.True (hint.transform.position == new Vector3 (2, 2, 0));

		Host.Press (Vector2.zero);
		Host.Step (1f);
		Host.Release ();
		Host.Step (1f);
		Assert.False (hand.activeSelf);
		Host.Steps (3, 1f);
		Assert.False (hand.activeSelf);

		tasks.UpdateStatus (0);
		tasks.UpdateStatus (2);
		tasks.UpdateStatus (3);
		Assert.False (showHint.Iscomplete);
		Host.Step (1f);
		Host.Step (1f);
		Assert.True (showHint.Iscomplete);
		Assert.All (tasks.IsWorkDone, done => Assert.False (done));
		Host.Steps (10, 1f);
		Assert.False (hand.activeSelf);
	}
}
