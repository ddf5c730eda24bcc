/*
 * Nested style resource class; its static constructor updates resource IDs once, before first
 * access.
 */
#pragma warning disable 1591

namespace CopaDoBrasil.Droid
{
	public partial class Resource
	{

		public partial class Style
		{

			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private constructor keeps the class from being instantiated.
			/// </summary>
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
