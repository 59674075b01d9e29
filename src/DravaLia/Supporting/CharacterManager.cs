using UnityEngine;
using ERCharacter;

#region Primary Namespace
///<summary>
///Holds the flags used when instantiating and cataloguing fighting game characters.
///</summary>
namespace ERCharManager
	{
		///<summary>
		///Flags used to distinguish playable and AI player states when instantiating game icons.
		///</summary>
		public enum eCMInput
		{
			/// <summary>
			/// The null entry is first, so the default value of 0 means no input type is set.
			/// </summary>
			eCMINull,
			eCMIPlayer,
			eCMIAI
		}
		///<summary>
		///Flags used to distinguish playable characters
		///</summary>
		internal enum eCMChar
		{
			/// <summary>
			/// The null entry is first, so the default value of 0 means no character is chosen.
			/// </summary>
			eCMCNull,
			eCMCKaizen,
			eCMCHina,
			eCMCNekuen,
			eCMCMana,
			eCMCPsyren,
			eCMCGareth,
			eCMCDrake,
			eCMCZieque
		}
	#endregion// End of ERCharManager namespace

}
