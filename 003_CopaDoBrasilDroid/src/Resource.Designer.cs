#pragma warning disable 1591

namespace CopaDoBrasil.Droid {
	
	
	/// <summary>
	/// Fornece acesso a todos os recursos em nosso aplicativo.
	///  Inclui designações que não devem ser alteradas
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
