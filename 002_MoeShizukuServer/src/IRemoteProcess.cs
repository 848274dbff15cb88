using Android.Runtime;
using Android.OS;
using System;

namespace Moe.Shizuku.Server
{
    /// <summary>
    /// The Java name, JNI signatures and connector strings must match the Java interface and the
    /// invoker in Xam.Shizuku.AIDL exactly, since they are resolved by name at runtime.
    /// </summary>
    [Register("moe/shizuku/server/IRemoteProcess", "", "Moe.Shizuku.Server.IRemoteProcessInvoker")]
    public interface IRemoteProcess : IInterface
    {
        /// <summary>
        /// Each stream is returned as a file descriptor wrapped in a ParcelFileDescriptor.
        /// </summary>
        ParcelFileDescriptor ErrorStream
        {
            [Register("getErrorStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetErrorStreamHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
            get;
        }

        ParcelFileDescriptor InputStream
        {
            [Register("getInputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetInputStreamHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
            get;
        }

        ParcelFileDescriptor OutputStream
        {
            [Register("getOutputStream", "()Landroid/os/ParcelFileDescriptor;", "GetGetOutputStreamHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
            get;
        }

        [Register("alive", "()Z", "GetAliveHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        bool Alive();

        [Register("destroy", "()V", "GetDestroyHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        void Destroy();

        [Register("exitValue", "()I", "GetExitValueHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        int ExitValue();

        [Register("waitFor", "()I", "GetWaitForHandler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        int WaitFor();

        /// <summary>
        /// The JNI signature (JLjava/lang/String;)Z takes a Java long and a String and returns a
        /// boolean.
        /// </summary>
        [Register("waitForTimeout", "(JLjava/lang/String;)Z", "GetWaitForTimeout_JLjava_lang_String_Handler:Moe.Shizuku.Server.IRemoteProcessInvoker, Xam.Shizuku.AIDL")]
        bool WaitForTimeout(long p0, string p1);

    }
}
