using UnityEngine;

namespace AssemblyCSharp
{
	public class MSPFps : MonoBehaviour
	{
		/// <summary>
		/// The signal that soldier 8 or 9 is dead: status8 and status9 watch these and clear them.
		/// </summary>
		public static bool isdie8=false;
		public static bool isdie9=false;
	}
}
