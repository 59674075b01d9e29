// The host's part of a level: builds the scene, runs a moving platform's cycle a frame at a time,
// sends the weight platform the collisions of the body resting on it, and steps on the landscape.
using System;
using Platforms.Moving;
using Platforms.Weight;
using UnityEngine;

PlatformMoving Moving = new GameObject().AddComponent<PlatformMoving>();
Moving.m_EndPos = new Vector2(6, 3);

GameObject WeightObject = new GameObject();
SpriteRenderer WeightSprite = WeightObject.AddComponent<SpriteRenderer>();
PlatformWeight Weight = WeightObject.AddComponent<PlatformWeight>();
GameObject Body = new GameObject();
Body.AddComponent<Rigidbody2D>().mass = 110;

GameObject Ground = new GameObject();
Ground.AddComponent<AudioSource>();
Landscape Stage = Ground.AddComponent<Landscape>();
// The step clip's data is still loading when the level starts.
Stage.m_ASStepSFX = new AudioClip { length = 0.5f };

// Runs one full cycle at the frame loop's default 60 frames a second.
for (int iFrame = 1; iFrame <= Moving.m_iCycleLengthInSecs * 60; iFrame++)
{
	Engine.Step();
	// Once the weight platform is destroyed, collisions stop, as physics would no longer report
	// them.
	if (WeightObject)
	{
		Weight.OnCollisionStay2D(new Collision2D { gameObject = Body });
	}
	if (iFrame == 60)
	{
		// The clip counts as loaded after one second; earlier tries to play it fail.
		Stage.m_ASStepSFX.isReadyToPlay = true;
	}
	if (iFrame % 30 == 0)
	{
		Vector3 Position = Moving.transform.position;
		Console.WriteLine("frame {0,3}: moving platform at ({1:F2}, {2:F2}); weight {3,6:F1}, alpha {4}, destroyed {5}; step sound played {6}",
			iFrame, Position.x, Position.y, Weight.m_fCurrentWeightRating, WeightSprite.color.a, !WeightObject, Stage.PlayStepSFX());
	}
}
