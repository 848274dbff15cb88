// Stand-in for Mono.Android's bindings of android.content.ContentProvider, ContentValues and
// ServiceConnection: bound as the real ones are, so the Java side calls a provider's and a
// connection's managed overrides through their connectors.
using System;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Android.Content
{
	[Register ("android/content/ContentValues", DoNotGenerateAcw = true)]
	public sealed class ContentValues : Java.Lang.Object { }

	[Register ("android/content/ContentProvider", DoNotGenerateAcw = true)]
	public abstract class ContentProvider : Java.Lang.Object
	{
		static Delegate cb_onCreate;

		protected ContentProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		static Delegate GetOnCreateHandler () => cb_onCreate ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnCreate);

		static bool n_OnCreate (IntPtr jnienv, IntPtr native__this) => GetObject<ContentProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnCreate ();

		[Register ("onCreate", "()Z", "GetOnCreateHandler")]
		public abstract bool OnCreate ();
		/// <summary>
		/// Only OnCreate carries a Register attribute here, so Java reaches only onCreate through a
		/// connector. Mono.Android registers query, insert, update, delete and getType as well.
		/// </summary>
		public abstract Database.ICursor Query (Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder);
		public abstract Net.Uri Insert (Net.Uri uri, ContentValues values);
		public abstract int Update (Net.Uri uri, ContentValues values, string selection, string [] selectionArgs);
		public abstract int Delete (Net.Uri uri, string selection, string [] selectionArgs);
		public abstract string GetType (Net.Uri uri);
	}

	[Register ("android/content/ServiceConnection", "", "Android.Content.IServiceConnectionInvoker")]
	public interface IServiceConnection : IJavaObject, IJavaPeerable
	{
		[Register ("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler:Android.Content.IServiceConnectionInvoker, Mono.Android")]
		void OnServiceConnected (ComponentName name, OS.IBinder service);

		[Register ("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "GetOnServiceDisconnected_Landroid_content_ComponentName_Handler:Android.Content.IServiceConnectionInvoker, Mono.Android")]
		void OnServiceDisconnected (ComponentName name);
	}

	[Register ("android/content/ServiceConnection", DoNotGenerateAcw = true)]
	internal class IServiceConnectionInvoker : Java.Lang.Object, IServiceConnection
	{
		static Delegate cb_connected, cb_disconnected;

		public IServiceConnectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		static Delegate GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler ()
			=> cb_connected ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnServiceConnected);

		static void n_OnServiceConnected (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_service)
			=> GetObject<IServiceConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnServiceConnected (
				GetObject<ComponentName> (native_name, JniHandleOwnership.DoNotTransfer), GetObject<OS.IBinder> (native_service, JniHandleOwnership.DoNotTransfer));

		static Delegate GetOnServiceDisconnected_Landroid_content_ComponentName_Handler ()
			=> cb_disconnected ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnServiceDisconnected);

		static void n_OnServiceDisconnected (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			=> GetObject<IServiceConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnServiceDisconnected (GetObject<ComponentName> (native_name, JniHandleOwnership.DoNotTransfer));

		public void OnServiceConnected (ComponentName name, OS.IBinder service)
			=> Vm.Call (Vm.Deref (Handle), "onServiceConnected.(Landroid/content/ComponentName;Landroid/os/IBinder;)V", Vm.Deref (name), Vm.Deref (service));

		public void OnServiceDisconnected (ComponentName name)
			=> Vm.Call (Vm.Deref (Handle), "onServiceDisconnected.(Landroid/content/ComponentName;)V", Vm.Deref (name));
	}
}
