using UnityEngine;

namespace Platforms.Weight
{
	public class PlatformWeight : PlatformBase
	{
		#region Constants
		/// <summary>
		/// Describes the number threshold at which the warning effect will be given
		/// </summary>
		private const float c_fWarningNoticePercentage = 0.75f;

		/// <summary>
		/// Alpha used while the warning is shown.
		/// </summary>
		private const float c_fAlphaAdjust = 0.5f;
		#endregion
		#region Variable Data
		
		///<summary>
		///Current weight rating is the current rating of the weight being applied to a platform
		///It has nothing to do with the mass of the platform, or the external forces on it, but
		///rather just the weight being put on it.
		///This is monitered with CurrentWeightRating
		///</summary>
		public float m_fCurrentWeightRating;
		///<summary>
		///The number that defines how much weight a platform can support.
		///This is measured from the bottom left corner in an x y grid giving 
		///us the area under the line, hence defining an area that can support mass.
		///</summary>
		public float m_fWeightValueLimit = 500.0f;
		
		///<summary>
		///How much weight is lost in a second.
		///</summary>
		public float m_fWeightRecoveryPerSecRate = 10.0f;
		#endregion
		
		/// <summary>
		/// The rating always starts unloaded.
		/// </summary>
		void Start () {
			m_fCurrentWeightRating = 0;
		}
		
		/// <summary>
		/// Recovery runs only while the rating is positive. The last step can leave it slightly
		/// below zero.
		/// </summary>
		void Update () {
			//recover some weight
			if(m_fCurrentWeightRating>0)
				m_fCurrentWeightRating-=	m_fWeightRecoveryPerSecRate*Time.deltaTime;
			
			
			//Flash images to warn.
			if (m_fCurrentWeightRating/m_fWeightValueLimit >= c_fWarningNoticePercentage)
			{
				this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1, c_fAlphaAdjust);
			}
			else
			{
				this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1, 1);
			}
			
		}
		
		/// <summary>
		/// Every touching object needs a Rigidbody2D. Each physics step adds mass times the step
		/// time, so a mass of 50 resting for 10 s reaches 500.
		/// </summary>
		public void OnCollisionStay2D(Collision2D a_Collider)
		{
			/// This is delta time which is a concept easier shown than described. 
			/// This is what time passed since the last frame. This will allow consistency
			/// of scripts to operate regardless if they are working of a machine that can produce 30 fps or 60 fps.
			m_fCurrentWeightRating+= (a_Collider.gameObject.GetComponent<Rigidbody2D>().mass*Time.deltaTime);
			
			//remove Platform if destructable.
			//When platform has had more then max weight added.
			if (m_fCurrentWeightRating >= m_fWeightValueLimit)
			{
				
				// The platform is removed as soon as the rating reaches the limit.
				Destroy(this.gameObject);
			}
			
		}
	}
}
