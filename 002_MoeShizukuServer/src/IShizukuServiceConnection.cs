using Android.Runtime;
using Android.OS;

namespace Moe.Shizuku.Server
{
	/// <summary>
	/// Passed to AddUserService and RemoveUserService; Connected delivers the service binder, and
	/// Died reports its death.
	/// </summary>
	[Register("moe/shizuku/server/IShizukuServiceConnection", "", "Moe.Shizuku.Server.IShizukuServiceConnectionInvoker")]
	public interface IShizukuServiceConnection : Android.OS.IInterface
	{
		[Register("connected", "(Landroid/os/IBinder;)V", "GetConnected_Landroid_os_IBinder_Handler:Moe.Shizuku.Server.IShizukuServiceConnectionInvoker, Xam.Shizuku.AIDL")]
		void Connected(IBinder service);

		[Register("died", "()V", "GetDiedHandler:Moe.Shizuku.Server.IShizukuServiceConnectionInvoker, Xam.Shizuku.AIDL")]
		void Died();
	}
}
