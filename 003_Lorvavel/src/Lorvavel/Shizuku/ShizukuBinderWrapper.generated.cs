/*
 * Binds a Java class that implements android.os.IBinder to a managed peer, so C# code can call its
 * methods and Java can call back into managed overrides. Each Java method appears as three parts:
 * a public virtual member, a static n_ callback, and a Get...Handler method. The public member
 * packs arguments into JniArgumentValue slots and invokes the Java method virtually through
 * _members. The callback is what Java reaches when a managed subclass overrides the method. The
 * handler lazily builds and caches the callback's delegate and is named in the Register attribute.
 * All calls share the static _members table, and all go through Handle, which the constructor must
 * set first.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorvavel.Shizuku {
	public partial class ShizukuBinderWrapper {
		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, read from the shared _members
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's member table, so method
		/// lookups resolve against the bound Java class and not java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the boundary between the bound Java
		/// type and managed subclasses; the base class consults them when deciding how calls and
		/// instance creation are dispatched.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether this peer takes over the given
		/// JNI reference or leaves it to the caller.
		/// </summary>
		protected ShizukuBinderWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the JNI class name, which must match the Java class exactly, or every method-ID
		/// lookup below fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorvavel/shizuku/ShizukuBinderWrapper", typeof (ShizukuBinderWrapper));

		/// <summary>
		/// Creates a new Java instance, passing the wrapped binder's JNI handle to the Java
		/// constructor with signature (Landroid/os/IBinder;)V.
		/// </summary>
		[Register (".ctor", "(Landroid/os/IBinder;)V", "")]
		public unsafe ShizukuBinderWrapper (global::Android.OS.IBinder? original) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the Java object exists first and this constructor
			// runs while binding to it; returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot for the single constructor argument; a null original is passed as
				// a null JNI reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (original == null ? IntPtr.Zero : ((global::Java.Lang.Object) original).Handle);
				// GetType() lets a managed subclass instantiate its own Java counterpart.
				// SetHandle must run before FinishCreateInstance, so that callbacks made while the
				// Java constructor runs can already find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/IBinder;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/IBinder;)V", this, __args);
			} finally {
				// Handle was copied into __args only as a raw IntPtr, so original is kept
				// reachable until the Java call has finished.
				global::System.GC.KeepAlive (original);
			}
		}

		/// <summary>
		/// Cached callback delegate, null until the first handler request; the same pattern is used
		/// for every cb_ field below.
		/// </summary>
		static Delegate cb_getInterfaceDescriptor;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the InterfaceDescriptor getter; it builds the
		/// delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetInterfaceDescriptorHandler ()
		{
			if (cb_getInterfaceDescriptor == null)
				cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
			return cb_getInterfaceDescriptor;
		}

		/// <summary>
		/// Java-side entry point. It finds the managed peer for native__this without taking
		/// ownership of the reference, then reads the possibly overridden property. The result is
		/// returned to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.InterfaceDescriptor);
		}
#pragma warning restore 0169

		public virtual unsafe string InterfaceDescriptor {
			[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
			get {
				// The key combines the Java name and JNI signature; _members uses it to look up
				// and cache the method ID.
				const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";
				try {
					// No arguments are passed. TransferLocalRef lets GetString release the
					// returned local reference once it has converted it to a managed string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate cb_isBinderAlive;
#pragma warning disable 0169
		static Delegate GetIsBinderAliveHandler ()
		{
			if (cb_isBinderAlive == null)
				cb_isBinderAlive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBinderAlive);
			return cb_isBinderAlive;
		}

		/// <summary>
		/// Java-side entry point; it forwards to the managed IsBinderAlive property, so an override
		/// in a subclass is what Java sees.
		/// </summary>
		static bool n_IsBinderAlive (IntPtr jnienv, IntPtr native__this)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBinderAlive;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsBinderAlive {
			[Register ("isBinderAlive", "()Z", "GetIsBinderAliveHandler")]
			get {
				const string __id = "isBinderAlive.()Z";
				try {
					// Returns the Java boolean result directly; there are no arguments and no
					// references to release.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_dump_Ljava_io_FileDescriptor_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Dump; returns the cached delegate that wraps
		/// n_Dump_... for Java callbacks.
		/// </summary>
		static Delegate GetDump_Ljava_io_FileDescriptor_arrayLjava_lang_String_Handler ()
		{
			if (cb_dump_Ljava_io_FileDescriptor_arrayLjava_lang_String_ == null)
				cb_dump_Ljava_io_FileDescriptor_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Dump_Ljava_io_FileDescriptor_arrayLjava_lang_String_);
			return cb_dump_Ljava_io_FileDescriptor_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-side entry point for dump. After the managed Dump runs, the managed args array is
		/// copied back into the Java array. Any elements replaced by an override are then visible
		/// to the Java caller.
		/// </summary>
		static void n_Dump_Ljava_io_FileDescriptor_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd, IntPtr native_args)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var fd = global::Java.Lang.Object.GetObject<global::Java.IO.FileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer)!;
			string[] args = (string[]) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (string))!;
			__this.Dump (fd, args);
			if (args != null)
				JNIEnv.CopyArray (args, native_args);
		}
#pragma warning restore 0169

		[Register ("dump", "(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", "GetDump_Ljava_io_FileDescriptor_arrayLjava_lang_String_Handler")]
		public virtual unsafe void Dump (global::Java.IO.FileDescriptor? fd, string[]? args)
		{
			const string __id = "dump.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V";
			// Copy-in, copy-out marshaling of args. The managed strings go into a Java String[]
			// before the call. The Java array's elements are copied back into args afterward, so
			// Java-side changes to elements reach the caller.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (fd == null ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
				__args [1] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release only happen when args was given. The local reference from
				// NewArray is freed here, whether or not the Java call threw.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// fd and args are kept reachable until the Java call returns, since only raw
				// handles were placed in __args.
				global::System.GC.KeepAlive (fd);
				global::System.GC.KeepAlive (args);
			}
		}

		static Delegate cb_dumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_Handler ()
		{
			if (cb_dumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_ == null)
				cb_dumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_);
			return cb_dumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Same callback shape as n_Dump_...: the managed peer is resolved, DumpAsync is invoked,
		/// and the args elements are copied back into the Java array.
		/// </summary>
		static void n_DumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd, IntPtr native_args)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var fd = global::Java.Lang.Object.GetObject<global::Java.IO.FileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer)!;
			string[] args = (string[]) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (string))!;
			__this.DumpAsync (fd, args);
			if (args != null)
				JNIEnv.CopyArray (args, native_args);
		}
#pragma warning restore 0169

		[Register ("dumpAsync", "(Ljava/io/FileDescriptor;[Ljava/lang/String;)V", "GetDumpAsync_Ljava_io_FileDescriptor_arrayLjava_lang_String_Handler")]
		public virtual unsafe void DumpAsync (global::Java.IO.FileDescriptor? fd, string[]? args)
		{
			// Uses the same array copy-in, copy-out and local-reference cleanup as Dump. Only the
			// Java method invoked differs.
			const string __id = "dumpAsync.(Ljava/io/FileDescriptor;[Ljava/lang/String;)V";
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (fd == null ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
				__args [1] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				global::System.GC.KeepAlive (fd);
				global::System.GC.KeepAlive (args);
			}
		}

		static Delegate cb_linkToDeath_Landroid_os_IBinder_DeathRecipient_I;
#pragma warning disable 0169
		static Delegate GetLinkToDeath_Landroid_os_IBinder_DeathRecipient_IHandler ()
		{
			if (cb_linkToDeath_Landroid_os_IBinder_DeathRecipient_I == null)
				cb_linkToDeath_Landroid_os_IBinder_DeathRecipient_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_LinkToDeath_Landroid_os_IBinder_DeathRecipient_I);
			return cb_linkToDeath_Landroid_os_IBinder_DeathRecipient_I;
		}

		/// <summary>
		/// Java-side entry point for linkToDeath. The recipient is wrapped without taking
		/// ownership, and flags are passed through unchanged as an int.
		/// </summary>
		static void n_LinkToDeath_Landroid_os_IBinder_DeathRecipient_I (IntPtr jnienv, IntPtr native__this, IntPtr native_recipient, int flags)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var recipient = global::Java.Lang.Object.GetObject<global::Android.OS.IBinderDeathRecipient> (native_recipient, JniHandleOwnership.DoNotTransfer)!;
			__this.LinkToDeath (recipient, flags);
		}
#pragma warning restore 0169

		[Register ("linkToDeath", "(Landroid/os/IBinder$DeathRecipient;I)V", "GetLinkToDeath_Landroid_os_IBinder_DeathRecipient_IHandler")]
		public virtual unsafe void LinkToDeath (global::Android.OS.IBinderDeathRecipient? recipient, int flags)
		{
			const string __id = "linkToDeath.(Landroid/os/IBinder$DeathRecipient;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must match the JNI signature in __id: the recipient handle first,
				// then the int flags.
				__args [0] = new JniArgumentValue (recipient == null ? IntPtr.Zero : ((global::Java.Lang.Object) recipient).Handle);
				__args [1] = new JniArgumentValue (flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The recipient stays reachable until the call returns; flags is a value and needs
				// no such guard.
				global::System.GC.KeepAlive (recipient);
			}
		}

		static Delegate cb_pingBinder;
#pragma warning disable 0169
		static Delegate GetPingBinderHandler ()
		{
			if (cb_pingBinder == null)
				cb_pingBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_PingBinder);
			return cb_pingBinder;
		}

		/// <summary>
		/// Java-side entry point; it returns whatever the managed PingBinder, or a subclass
		/// override, reports.
		/// </summary>
		static bool n_PingBinder (IntPtr jnienv, IntPtr native__this)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PingBinder ();
		}
#pragma warning restore 0169

		[Register ("pingBinder", "()Z", "GetPingBinderHandler")]
		public virtual unsafe bool PingBinder ()
		{
			const string __id = "pingBinder.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_queryLocalInterface_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetQueryLocalInterface_Ljava_lang_String_Handler ()
		{
			if (cb_queryLocalInterface_Ljava_lang_String_ == null)
				cb_queryLocalInterface_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_QueryLocalInterface_Ljava_lang_String_);
			return cb_queryLocalInterface_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry point for queryLocalInterface. The descriptor is read without taking
		/// ownership. The managed result is converted to a local JNI reference that Java receives
		/// as the return value.
		/// </summary>
		static IntPtr n_QueryLocalInterface_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_descriptor)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? descriptor = JNIEnv.GetString (native_descriptor, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.QueryLocalInterface (descriptor));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("queryLocalInterface", "(Ljava/lang/String;)Landroid/os/IInterface;", "GetQueryLocalInterface_Ljava_lang_String_Handler")]
		public virtual unsafe global::Android.OS.IInterface? QueryLocalInterface (string? descriptor)
		{
			const string __id = "queryLocalInterface.(Ljava/lang/String;)Landroid/os/IInterface;";
			// NewString creates a local reference that the finally block deletes, even if the Java
			// call throws.
			IntPtr native_descriptor = JNIEnv.NewString (descriptor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_descriptor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to GetObject, which reuses
				// an existing peer or creates a wrapper typed as IInterface.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IInterface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_descriptor);
			}
		}

		static Delegate cb_transact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_transact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_transact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_Transact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_transact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java-side entry point for transact. Both parcels are wrapped without taking ownership.
		/// native_flags is cast to TransactionFlags without any range check; for example, 1 arrives
		/// as (TransactionFlags)1, and unknown bits pass through unchanged.
		/// </summary>
		static bool n_Transact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_data, IntPtr native_reply, int native_flags)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_data, JniHandleOwnership.DoNotTransfer)!;
			var reply = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_reply, JniHandleOwnership.DoNotTransfer)!;
			var flags = (global::Android.OS.TransactionFlags) native_flags;
			bool __ret = __this.Transact (code, data, reply, flags);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("transact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool Transact (int code, global::Android.OS.Parcel? data, global::Android.OS.Parcel? reply, [global::Android.Runtime.GeneratedEnum] global::Android.OS.TransactionFlags flags)
		{
			const string __id = "transact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				// Four slots, in the Java parameter order (int, Parcel, Parcel, int); the order
				// must match the signature in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [2] = new JniArgumentValue (reply == null ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				// The flags enum is narrowed back to the raw int that the Java signature expects.
				__args [3] = new JniArgumentValue ((int) flags);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both parcels stay reachable until the Java call has finished with their raw
				// handles.
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (reply);
			}
		}

		static Delegate cb_unlinkToDeath_Landroid_os_IBinder_DeathRecipient_I;
#pragma warning disable 0169
		static Delegate GetUnlinkToDeath_Landroid_os_IBinder_DeathRecipient_IHandler ()
		{
			if (cb_unlinkToDeath_Landroid_os_IBinder_DeathRecipient_I == null)
				cb_unlinkToDeath_Landroid_os_IBinder_DeathRecipient_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_UnlinkToDeath_Landroid_os_IBinder_DeathRecipient_I);
			return cb_unlinkToDeath_Landroid_os_IBinder_DeathRecipient_I;
		}

		/// <summary>
		/// Java-side entry point for unlinkToDeath; the managed method's boolean result is returned
		/// to Java as is.
		/// </summary>
		static bool n_UnlinkToDeath_Landroid_os_IBinder_DeathRecipient_I (IntPtr jnienv, IntPtr native__this, IntPtr native_recipient, int flags)
		{
			Lorvavel.Shizuku.ShizukuBinderWrapper __this = global::Java.Lang.Object.GetObject<Lorvavel.Shizuku.ShizukuBinderWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var recipient = global::Java.Lang.Object.GetObject<global::Android.OS.IBinderDeathRecipient> (native_recipient, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.UnlinkToDeath (recipient, flags);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("unlinkToDeath", "(Landroid/os/IBinder$DeathRecipient;I)Z", "GetUnlinkToDeath_Landroid_os_IBinder_DeathRecipient_IHandler")]
		public virtual unsafe bool UnlinkToDeath (global::Android.OS.IBinderDeathRecipient? recipient, int flags)
		{
			const string __id = "unlinkToDeath.(Landroid/os/IBinder$DeathRecipient;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same argument layout as LinkToDeath: a nullable recipient handle first, then the
				// flags. Unlike LinkToDeath, the Java boolean result is returned.
				__args [0] = new JniArgumentValue (recipient == null ? IntPtr.Zero : ((global::Java.Lang.Object) recipient).Handle);
				__args [1] = new JniArgumentValue (flags);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (recipient);
			}
		}

	}
}
