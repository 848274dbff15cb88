using Android.Runtime;
using Android.OS;
using System;

namespace Moe.Shizuku.Server
{
    /// <summary>
    /// The same binding rules apply here: Java instances of this interface are wrapped in the
    /// IShizukuApplicationInvoker named by the connector.
    /// </summary>
    [Register("moe/shizuku/server/IShizukuApplication", "", "Moe.Shizuku.Server.IShizukuApplicationInvoker")]
    public interface IShizukuApplication : IInterface
    {
        [Register("bindApplication", "(Landroid/os/Bundle;)V", "GetBindApplication_Landroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuApplicationInvoker, Xam.Shizuku.AIDL")]
        void BindApplication(Bundle p0);

        [Register("dispatchRequestPermissionResult", "(ILandroid/os/Bundle;)V", "GetDispatchRequestPermissionResult_ILandroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuApplicationInvoker, Xam.Shizuku.AIDL")]
        void DispatchRequestPermissionResult(int p0, Bundle p1);

        /// <summary>
        /// The signature (IILjava/lang/String;I)V takes two ints, a String and an int, and returns
        /// nothing.
        /// </summary>
        [Register("showPermissionConfirmation", "(IILjava/lang/String;I)V", "GetShowPermissionConfirmation_IILjava_lang_String_IHandler:Moe.Shizuku.Server.IShizukuApplicationInvoker, Xam.Shizuku.AIDL")]
        void ShowPermissionConfirmation(int p0, int p1, string p2, int p3);

    }
}
