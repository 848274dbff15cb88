/*
 * Gives C# code a typed view of the Java Binder interface moe.shizuku.server.IShizukuService, with
 * three read-only properties and a set of methods. Each member's Register attribute links it to a
 * Java method by name and JNI signature. Its third string names a connector: a static Get…Handler
 * method on Moe.Shizuku.Server.IShizukuServiceInvoker in assembly Xam.Shizuku.AIDL. The interface
 * extends Android.OS.IInterface, so any implementation must also supply AsBinder.
 */
using Android.Runtime;
using Android.OS;
using System;

namespace Moe.Shizuku.Server
{
	/// <summary>
	/// The empty signature together with the invoker type name is the Xamarin.Android binding form
	/// for an interface; the invoker is the class that wraps a Java object known only by this
	/// interface.
	/// </summary>
	[Register("moe/shizuku/server/IShizukuService", "", "Moe.Shizuku.Server.IShizukuServiceInvoker")]
	public interface IShizukuService : Android.OS.IInterface
	{
		/// <summary>
		/// Each property has only a getter, and the getter is registered against the Java getter
		/// method, so the property is read-only on both sides.
		/// </summary>
		string SELinuxContext
		{
			[Register("getSELinuxContext", "()Ljava/lang/String;", "GetGetSELinuxContextHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
			get;
		}

		/// <summary>
		/// The "()I" signature means no arguments and a Java int result, which maps straight to a
		/// C# int.
		/// </summary>
		int Uid
		{
			[Register("getUid", "()I", "GetGetUidHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
			get;
		}

		int Version
		{
			[Register("getVersion", "()I", "GetGetVersionHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
			get;
		}

		[Register("addUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "GetAddUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		int AddUserService(IShizukuServiceConnection connection, Bundle options);

		[Register("attachApplication", "(Lmoe/shizuku/server/IShizukuApplication;Ljava/lang/String;)V", "GetAttachApplication_Lmoe_shizuku_server_IShizukuApplication_Ljava_lang_String_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void AttachApplication(IShizukuApplication application, string packageName);

		[Register("attachUserService", "(Landroid/os/IBinder;Landroid/os/Bundle;)V", "GetAttachUserService_Landroid_os_IBinder_Landroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void AttachUserService(IBinder binder, Bundle options);

		[Register("checkPermission", "(Ljava/lang/String;)I", "GetCheckPermission_Ljava_lang_String_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		int CheckPermission(string permission);

		[Register("checkSelfPermission", "()Z", "GetCheckSelfPermissionHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		bool CheckSelfPermission();

		[Register("dispatchPackageChanged", "(Landroid/content/Intent;)V", "GetDispatchPackageChanged_Landroid_content_Intent_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void DispatchPackageChanged(Android.Content.Intent intent);

		/// <summary>
		/// "(IIILandroid/os/Bundle;)V" lists three int parameters followed by a Bundle and a void
		/// return, matching the C# parameter order exactly.
		/// </summary>
		[Register("dispatchPermissionConfirmationResult", "(IIILandroid/os/Bundle;)V", "GetDispatchPermissionConfirmationResult_IIILandroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void DispatchPermissionConfirmationResult(int requestUid, int requestPid, int requestCode, Bundle data);

		[Register("exit", "()V", "GetExitHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void Exit();

		/// <summary>
		/// "(II)I" takes two ints and returns an int.
		/// </summary>
		[Register("getFlagsForUid", "(II)I", "GetGetFlagsForUid_IIHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		int GetFlagsForUid(int uid, int mask);

		[Register("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		string GetSystemProperty(string name, string defaultValue);

		[Register("isHidden", "(I)Z", "GetIsHidden_IHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		bool IsHidden(int uid);

		/// <summary>
		/// A leading "[" in the signature marks a Java array, so both string[] parameters are
		/// passed as java.lang.String arrays, and the result comes back as an IRemoteProcess
		/// binding.
		/// </summary>
		[Register("newProcess", "([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lmoe/shizuku/server/IRemoteProcess;", "GetNewProcess_arrayLjava_lang_String_arrayLjava_lang_String_Ljava_lang_String_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		IRemoteProcess NewProcess(string[] command, string[] environment, string directory);

		[Register("removeUserService", "(Lmoe/shizuku/server/IShizukuServiceConnection;Landroid/os/Bundle;)I", "GetRemoveUserService_Lmoe_shizuku_server_IShizukuServiceConnection_Landroid_os_Bundle_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		int RemoveUserService(IShizukuServiceConnection connection, Bundle options);

		[Register("requestPermission", "(I)V", "GetRequestPermission_IHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void RequestPermission(int requestCode);

		[Register("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void SetSystemProperty(string name, string value);

		[Register("shouldShowRequestPermissionRationale", "()Z", "GetShouldShowRequestPermissionRationaleHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		bool ShouldShowRequestPermissionRationale();

		/// <summary>
		/// "(III)V" takes three ints in the order uid, mask, value, and returns nothing.
		/// </summary>
		[Register("updateFlagsForUid", "(III)V", "GetUpdateFlagsForUid_IIIHandler:Moe.Shizuku.Server.IShizukuServiceInvoker, Xam.Shizuku.AIDL")]
		void UpdateFlagsForUid(int uid, int mask, int value);
	}
}
