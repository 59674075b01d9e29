using UnityEngine;

namespace Platforms
{
	/// <summary>
	/// Base of every platform script.
	/// </summary>
	public class PlatformBase : MonoBehaviour
	{
	}
}
