// Stand-in for AndroidX.Fragment (not served here): the Fragment type that the project disposes.
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public class Fragment : Java.Lang.Object
	{
	}
}
