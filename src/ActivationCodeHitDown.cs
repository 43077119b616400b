using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// One of the soldier's behaviours, which its death disables.
	/// </summary>
	public class ActivationCodeHitDown : MonoBehaviour
	{
	}
}
