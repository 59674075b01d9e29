using UnityEngine;

namespace ProjectileBase
{
	#region
	/// <summary>
	/// Public access to element types.
	/// </summary>
	public enum eElement
	{
		/// <summary>
		/// NULL is 0 and the default, which keeps it separate from NA.
		/// </summary>
		eElementNULL,
		eElementNA,
		eElementWind,
		eElementFire,
		eElementWater,
		eElementEarth,
		eElementExistence,
		eElementPsychic,
		eElementElectric,
		eElementVoid
	};
	
	/// <summary>
	/// Lists what elemental ailments are available aside from the normal heath
	/// </summary>
	public enum eAilment
	{
		/// <summary>
		/// NA is 0, so an unset ailment means none.
		/// </summary>
		eAilNA,
		eAilParlyze,
		eAilBurn,
		eAilMystify,
		eAilSlump,
		eAilPoison,
		eAilBurden,
		eAilDizzy
	};
	#endregion
}

namespace ERCharacter
{
	#region eCharacterState
	/// <summary>
	/// States a character can be in.
	/// </summary>
	public enum eCharacterState
	{
		/// <summary>
		/// Idle is 0, so a new state defaults to idle.
		/// </summary>
		ePSIdle,
		ePSWalk,
		ePSGuard,
		ePSDuck,
		ePSJumpPrep,
		ePSJump,
		ePSInjured,
		ePSStandAttack,
		ePSDuckAttack,
		ePSUpAttack,
		ePSJumpAttack,
		ePSStandSpecial,
		ePSDuckSpecial,
		ePSUpSpecial,
		ePSJumpSpecial,
		ePSFaint,
		ePSLanding,
		ePSMidAirJumping
	};
	#endregion
	
	#region ePlayerInputStyle
	/// <summary>
	/// Different input styles for a character.
	/// </summary>
	public enum ePlayerInputStyle
	{
		/// <summary>
		/// NoInput is 0, so an unset style accepts no input.
		/// </summary>
		ePSNoInput,
		ePSStandard,
		ePSSpecial,
		ePSPause
	};
	#endregion
}
