using System;
using Android.Runtime;

namespace Lorvavel.Shizuku
{
    [Register ("lorvavel/shizuku/ShizukuBinderWrapper", DoNotGenerateAcw = true)]
    public partial class ShizukuBinderWrapper : global::Java.Lang.Object, global::Android.OS.IBinder
    {
    }
}
