using UnityEngine;

namespace Platforms.Moving
{
	public class PlatformMoving : PlatformBase 
	{
		#region Variable Data
		/// <summary>
		/// Cycle length in whole seconds. It must be non-zero, because Update divides by it and
		/// takes a remainder of it.
		/// </summary>
		public int m_iCycleLengthInSecs = 6;

		/// <summary>
		/// World-space target, reached at the halfway point of each cycle. The platform then
		/// returns to the position it had when Start ran.
		/// </summary>
		public Vector2 m_EndPos = Vector2.zero;

		/// <summary>
		/// Only x and y are used, because the Lerp works on Vector2. Writing the result back sets z
		/// to 0.
		/// </summary>
		private Vector3 m_StartPos = Vector3.zero;

		private float m_fBirthTime;

		private float m_fCurrentTime;

		private float m_fCyclePosition;

		/// <summary>
		/// Instance is a quick reference for myself instead of typing out the whole
		/// thing every single time.
		/// </summary>
		private Transform Instance;
		#endregion
		void Start () 
		{
			Instance = transform;

			m_StartPos = Instance.position;

			m_fBirthTime = Time.time;

			m_fCurrentTime = m_fBirthTime;
		}
		
		void Update () 
		{
			// Time since Start, wrapped into one cycle. With a 6 s cycle at 7.5 s, this gives 1.5
			// s and a cycle position of 0.25.
			m_fCurrentTime = (Time.time - m_fBirthTime) % m_iCycleLengthInSecs;

			m_fCyclePosition = m_fCurrentTime / m_iCycleLengthInSecs;
		}
		/// <summary>
		/// The cycle position comes from the last Update and lies in [0, 1). The pieces join
		/// without jumps: the ease-in ends at 0.0625 at 1/8, and the linear part runs to 0.9375 at
		/// 3/8, where the ease-out begins.
		/// </summary>
		void FixedUpdate()
		{
			/// Eased movement considerations
			/// If the cycle position is before the halfway position
			if (m_fCyclePosition < 0.5f)
			{
				/// And that cycle position is before the 1/8 position
				if (m_fCyclePosition < 0.125f)
				{
					/// The first eighth of the cycle eases in the movement.
					Instance.position = Vector2.Lerp(m_StartPos, m_EndPos,((m_fCyclePosition*8)*(m_fCyclePosition*8) * 1)/8 * 0.5f);
				}
				/// Else if the position is after the 3/8 position
				else if (m_fCyclePosition > 0.375f)
				{
					/// Ramp down effect
					float RampDown = 0.5f - m_fCyclePosition;

					Instance.position = Vector2.Lerp(m_StartPos, m_EndPos,1- ((RampDown*8)*(RampDown*8) * 1)/8 * 0.5f);
				}
				else
				{
					// A slope of 3.5 covers the remaining 0.875 of the distance over the quarter
					// cycle between 1/8 and 3/8.
					Instance.position = Vector2.Lerp(m_StartPos, m_EndPos, (((m_fCyclePosition-0.125f)* 3.5f) + 0.0625f));
				}
			}
			else if (m_fCyclePosition < 0.625f)
			{
				float RampDown = m_fCyclePosition - 0.5f;
				
				// The second half repeats the first half's shape, running from the end position
				// back to the start.
				Instance.position = Vector2.Lerp(m_EndPos, m_StartPos,((RampDown*8)*(RampDown*8) * 1)/8 * 0.5f);
			}
			else if (m_fCyclePosition > 0.875f)
			{
				/// Ramp down effect
				float RampDown = 1- m_fCyclePosition;
				
				Instance.position = Vector2.Lerp(m_EndPos, m_StartPos,1- ((RampDown*8)*(RampDown*8) * 1)/8 * 0.5f);
			}
			else
			{
				/// Refer to the corresponding if statement above and change any instances of 0.125 to 0.625
				Instance.position = Vector2.Lerp(m_EndPos, m_StartPos, (((m_fCyclePosition-0.625f)* 3.5f) + 0.0625f));
			}
		}
	}
}
