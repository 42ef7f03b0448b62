/*
 * Runs the example and checks each printed line, then drives a Level directly to check the
 * steering wheel's turning and limits, and that non-matching triggers and collisions change
 * nothing. Parallel runs are off because tests share static state: Console output, Input.touches,
 * PlayerPrefs and Collider.all.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts from its own Level.
	/// </summary>
	private readonly Level level = new();

	// A line the example prints for each thing the scripts do.
	[Theory]
	[InlineData("held: wheel (1.00, 0.00, 1.00), input 0.25, wheels 7.5")]
	[InlineData("lifted: input 0, wheels 0")]
	[InlineData("cab wheel (1.00, 1.00, 0.00)")]
	[InlineData("Frc (0.03, -1.40, 0.22), trailer (0.00, 0.22, 1.40), board (0.13, 1.00, 0.99)")]
	[InlineData("coupled True, support False, kinematic False, swing 177, sounds 1, camera 13 away at (0.00, 3.36, -16.56)")]
	[InlineData("done panel True")]
	[InlineData("cone: failed panel False, button True")]
	[InlineData("wall: failed panel True, button False")]
	[InlineData("road: failed panel True, button False")]
	[InlineData("gate speed 0.5")]
	[InlineData("centre of mass (0.00, -0.50, 0.30)")]
	public void TheExamplePrints (string line){
		StringWriter output = new();
		Console.SetOut(output);
		// Main builds a second Level and prints to the captured writer; each expected line must
		// equal one whole printed line.
		Level.Main();
		Assert.Contains(line, output.ToString().Split('\n'));
	}

	private void Drag (params float[] degrees){
		foreach(float d in degrees){
			level.TouchWheelAt(d);
			level.Tick();
		}
	}

	[Fact]
	public void TheWheelTurnsTheShortWayOverItsTopStopsAtMaxRotationAndIgnoresTouchesOffIt (){
		Drag(350, 10);
		// 350 to 10 crosses the top, a 20-degree turn rather than 340 back, hence 20/360; dragging
		// back to 350 returns it to 0.
		Assert.Equal(20f / 360, level.steering.normalizedTurn, 4);
		Drag(350);
		Assert.Equal(0, level.steering.normalizedTurn, 4);
		// From 350, these go 20 and then nine 45-degree steps, 425 degrees in all, past a full
		// turn, so the turn stops at 1.
		Drag(10, 55, 100, 145, 190, 235, 280, 325, 10, 55);
		Assert.Equal(1, level.steering.normalizedTurn);
		// Pixel (0, 0) maps to the world origin, outside the wheel's unit box at (1, 1, 0), so the
		// touch misses the wheel.
		Input.touches = new[] { new Touch { position = new Vector2(0, 0) } };
		level.Tick();
		Assert.Equal(0.5f, level.steering.normalizedTurn);
	}

	[Fact]
	public void OtherNamesOrTagsAndASecondTrailerTriggerChangeNothing (){
		WheelAlignmentScript wheel = Level.Make<WheelAlignmentScript>();
		wheel.CorrespondingCollider = level.drive.wheelFl;
		wheel.Start();
		wheel.FixedUpdate();
		Assert.Equal(1, (wheel.transform.rotation * new Vector3(0, 1, 0)).y);
		Collider cone = Level.Make<Collider>("noHit");
		level.hitch.OnTriggerEnter(cone);
		level.space.OnTriggerEnter(cone);
		Assert.True(level.hitch.support.activeSelf);
		Assert.False(level.gui.levelDonePanel.activeSelf);
		// The trailer enters twice; a single counted sound shows the second entry is ignored.
		level.hitch.OnTriggerEnter(level.trailer);
		level.hitch.OnTriggerEnter(level.trailer);
		Assert.Equal(1, level.hitch.GetComponent<AudioSource>().oneShotsPlayed);
		level.load.OnCollisionEnter(new Collision { gameObject = level.truck.gameObject });
		Assert.False(level.gui.levelFailedPanel.activeSelf);
	}
}
