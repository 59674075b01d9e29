using System;
using System.IO;
using Platforms.Moving;
using Platforms.Weight;
using UnityEngine;
using Xunit;

/// <summary>
/// The scripts run through the engine stand-in's frame loop. One class, so that no two tests share its scene at once.
/// </summary>
public class ScriptTests
{
	[Fact]
	public void MovingPlatformEasesToItsEndAndBack()
	{
		PlatformMoving Moving = new GameObject().AddComponent<PlatformMoving>();
		Moving.m_EndPos = new Vector2(6, 3);
		Moving.m_iCycleLengthInSecs = 1;
		// FixedUpdate moves by the cycle position that the frame before's Update worked out, so the first
		// frame stays at the start, and after n frames the platform stands at frame n - 2 of its cycle.
		Engine.Step(8);
		AssertAt(Moving, 0.24f, 0.12f);
		Engine.Step(9);
		AssertAt(Moving, 3, 1.5f);
		Engine.Step(15);
		// 8 + 9 + 15 = 32 frames put the platform at frame 30, halfway through its 60-frame cycle;
		// 30 more close the cycle.
		AssertAt(Moving, 6, 3);
		Engine.Step(30);
		AssertAt(Moving, 0, 0);
		// At 30 frames a second the cycle still lasts its second.
		PlatformMoving Slower = new GameObject().AddComponent<PlatformMoving>();
		Slower.m_EndPos = new Vector2(6, 3);
		Slower.m_iCycleLengthInSecs = 1;
		// 17 frames put it at frame 15 of the 30-frame cycle, its halfway point.
		Engine.Step(17, 30);
		AssertAt(Slower, 6, 3);
	}

	[Fact]
	public void WeightPlatformWarnsRecoversAndBreaks()
	{
		GameObject Platform = new GameObject();
		SpriteRenderer Sprite = Platform.AddComponent<SpriteRenderer>();
		PlatformWeight Weight = Platform.AddComponent<PlatformWeight>();
		Weight.m_fWeightValueLimit = 60;
		GameObject Body = new GameObject();
		// Less the recovery of 10 a second, the body adds 1 a frame.
		Body.AddComponent<Rigidbody2D>().mass = 70;
		Rest(Platform, Body, 50);
		Assert.Equal(0.5f, Sprite.color.a);
		Engine.Step(60);
		Assert.Equal(40.17, Weight.m_fCurrentWeightRating, 2);
		Assert.Equal(1, Sprite.color.a);
		// 40.17 plus 19 at 1 a frame makes 59.17, under the limit of 60; the next frame passes it.
		Rest(Platform, Body, 19);
		Assert.True(Platform);
		Rest(Platform, Body, 1);
		Assert.False(Platform);
	}

	[Fact]
	public void StepSoundPlaysAReadyClipWithoutRestartingIt()
	{
		Landscape Stage = NewLandscape(new AudioClip { length = 0.5f, isReadyToPlay = true });
		Assert.True(Stage.PlayStepSFX());
		Engine.Step(20);
		Assert.True(Stage.PlayStepSFX());
		Assert.True(Stage.audio.isPlaying);
		// The clip lasts 30 frames, so it ends here only if the second call did not restart it.
		Engine.Step(10);
		Assert.False(Stage.audio.isPlaying);
	}

	[Fact]
	public void StepSoundFailsWithoutAReadyClip()
	{
		Assert.False(NewLandscape(null).PlayStepSFX());
		StringWriter Log = new StringWriter();
		Console.SetOut(Log);
		Landscape Stage = NewLandscape(new AudioClip { length = 0.5f });
		Assert.False(Stage.PlayStepSFX());
		Assert.False(Stage.audio.isPlaying);
		Assert.Contains("Landscape was unable to play audio clip.", Log.ToString());
	}

	static void AssertAt(PlatformMoving a_Moving, float a_fX, float a_fY)
	{
		Assert.Equal(a_fX, a_Moving.transform.position.x, 3);
		Assert.Equal(a_fY, a_Moving.transform.position.y, 3);
	}

	/// <summary>
	/// Runs frames with the body resting on the platform, as the engine's physics would report it.
	/// </summary>
	static void Rest(GameObject a_Platform, GameObject a_Body, int a_iFrames)
	{
		for (int iFrame = 0; iFrame < a_iFrames && a_Platform; iFrame++)
		{
			Engine.Step();
			a_Platform.GetComponent<PlatformWeight>().OnCollisionStay2D(new Collision2D { gameObject = a_Body });
		}
	}

	static Landscape NewLandscape(AudioClip a_Clip)
	{
		GameObject Ground = new GameObject();
		Ground.AddComponent<AudioSource>();
		Landscape Stage = Ground.AddComponent<Landscape>();
		Stage.m_ASStepSFX = a_Clip;
		// One frame gives the scripts their Start call before the test uses them.
		Engine.Step();
		return Stage;
	}
}
