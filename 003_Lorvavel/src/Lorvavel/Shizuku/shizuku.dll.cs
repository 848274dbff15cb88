/*
 * Exposes the Java class lorvavel/shizuku/Shizuku to C# by forwarding each static property and
 * method across JNI. Arguments become JNI values or local references, each call goes through one
 * shared JniPeerMembers cache keyed by Java name and signature, and results are wrapped back into
 * managed objects or returned as primitives. Each Java listener interface has three parts: a
 * public C# interface, an Invoker that wraps a Java-only implementation, and an Implementor that
 * Java calls into and that raises a C# event. The BinderDead, BinderReceived and
 * RequestPermissionResult events create one Implementor per event on first subscription and
 * register it through the matching static add and remove methods. UserServiceArgs is a nested
 * wrapper whose chainable setters each return the wrapped Java result.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Lorvavel.Shizuku
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']"
	[global::Android.Runtime.Register ("lorvavel/shizuku/Shizuku", DoNotGenerateAcw=true)]
	public class Shizuku : global::Java.Lang.Object {

		/// <summary>
		/// Shared cache of the Java class reference and of method IDs for this class. Every __id
		/// string below is looked up here as "javaName.jniSignature", so a name or signature that
		/// does not match the Java class fails when the call runs, not when the code compiles.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/Shizuku", typeof (Shizuku));

		/// <summary>
		/// Raw handle of the Java class held by _members. It is internal so other wrappers in the
		/// same assembly can reach the class without doing their own lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same member cache, so instance calls made through
		/// the base resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base which Java class and which managed type
		/// this wrapper corresponds to. Both read from _members, so they stay consistent with the
		/// Register attribute's class name.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference already exists and only needs a managed wrapper. transfer
		/// states whether the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Shizuku (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/constructor[@name='Shizuku' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Shizuku () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the object was already bound to a Java instance while
			// the base was being constructed. Returning early keeps a second Java object from
			// being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed instead of typeof (Shizuku), so a managed subclass gets its
				// own Java type instantiated. The reference that comes back is a local one.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// With TransferLocalRef, SetHandle takes over the local reference, so it must not
				// be deleted separately. This has to run before FinishCreateInstance, which
				// finishes construction on this.Handle.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Uses the same "()V" signature as StartCreateInstance. The two calls must agree
				// on the constructor signature.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each read makes a new static JNI call. Nothing is cached on the managed side, so every
		/// read reflects the Java side at that moment.
		/// </summary>
		public static unsafe global::Android.OS.IBinder Binder {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getBinder' and count(parameter)=0]"
			[Register ("getBinder", "()Landroid/os/IBinder;", "")]
			get {
				// The id is the Java method name, a dot, then the JNI signature. Here
				// "()Landroid/os/IBinder;" means no arguments and an IBinder result.
				const string __id = "getBinder.()Landroid/os/IBinder;";
			
				try {

					// The call returns a local JNI reference, which has to be wrapped or released
					// before this native frame ends.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject with TransferLocalRef wraps the returned reference and takes
					// ownership of it, so no DeleteLocalRef follows.
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// InvokeBooleanMethod returns a C# bool directly, so this getter creates and frees no
		/// references.
		/// </summary>
		public static unsafe bool IsPreV11 {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='isPreV11' and count(parameter)=0]"
			[Register ("isPreV11", "()Z", "")]
			get {
				const string __id = "isPreV11.()Z";
			
				try {

					var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// LatestServiceVersion, ServerPatchVersion, Uid and Version all follow this pattern. Each
		/// is a no-argument static call that returns a Java int, so no local references are made or
		/// freed.
		/// </summary>
		public static unsafe int LatestServiceVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getLatestServiceVersion' and count(parameter)=0]"
			[Register ("getLatestServiceVersion", "()I", "")]
			get {
				const string __id = "getLatestServiceVersion.()I";
			
				try {

					var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// The only getter here that returns a Java object that is then turned into a managed
		/// string instead of being wrapped.
		/// </summary>
		public static unsafe string SELinuxContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getSELinuxContext' and count(parameter)=0]"
			[Register ("getSELinuxContext", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSELinuxContext.()Ljava/lang/String;";
			
				try {

					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// JNIEnv.GetString copies the Java string into a managed string. With
					// TransferLocalRef it also releases the local reference the call returned.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public static unsafe int ServerPatchVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getServerPatchVersion' and count(parameter)=0]"
			[Register ("getServerPatchVersion", "()I", "")]
			get {
				const string __id = "getServerPatchVersion.()I";
			
				try {

					var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		public static unsafe int Uid {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getUid' and count(parameter)=0]"
			[Register ("getUid", "()I", "")]
			get {
				const string __id = "getUid.()I";
			
				try {

					var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// This is a static read of a Java int on the Shizuku class. It is distinct from
		/// UserServiceArgs.Version (int), which is called on an args object and returns that
		/// object.
		/// </summary>
		public static unsafe int Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()I", "")]
			get {
				const string __id = "getVersion.()I";
			
				try {

					var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='addBinderDeadListener' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnBinderDeadListener']]"
		[Register ("addBinderDeadListener", "(Lrikka/shizuku/Shizuku$OnBinderDeadListener;)V", "")]
		public static unsafe void AddBinderDeadListener (global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListener listener)
		{
			// The signature takes one OnBinderDeadListener and returns void, so InvokeVoidMethod
			// is used.
			const string __id = "addBinderDeadListener.(Lrikka/shizuku/Shizuku$OnBinderDeadListener;)V";
		
			try {
				// stackalloc puts the one-element argument array on the stack. It lives until this
				// method returns, which covers the JNI call because the call is synchronous.
				var __args = stackalloc JniArgumentValue [1];
				// A null listener is passed to Java as null. A non-null listener must derive from
				// Java.Lang.Object, because the cast throws InvalidCastException for a plain C#
				// class that only implements the interface and so has no Java object behind it.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// KeepAlive keeps the managed listener reachable until the Java call has returned.
				// Without it, the handle already copied into __args could be released by a
				// collection partway through the call.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='addBinderReceivedListener' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnBinderReceivedListener']]"
		[Register ("addBinderReceivedListener", "(Lrikka/shizuku/Shizuku$OnBinderReceivedListener;)V", "")]
		public static unsafe void AddBinderReceivedListener (global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener listener)
		{
			// The BinderReceived event registers its implementor through this method. The
			// marshalling is the same as AddBinderDeadListener.
			const string __id = "addBinderReceivedListener.(Lrikka/shizuku/Shizuku$OnBinderReceivedListener;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='addBinderReceivedListenerSticky' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnBinderReceivedListener']]"
		[Register ("addBinderReceivedListenerSticky", "(Lrikka/shizuku/Shizuku$OnBinderReceivedListener;)V", "")]
		public static unsafe void AddBinderReceivedListenerSticky (global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener listener)
		{
			// Marshals exactly like AddBinderReceivedListener. Only the Java method that gets
			// called is different.
			const string __id = "addBinderReceivedListenerSticky.(Lrikka/shizuku/Shizuku$OnBinderReceivedListener;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='addRequestPermissionResultListener' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnRequestPermissionResultListener']]"
		[Register ("addRequestPermissionResultListener", "(Lrikka/shizuku/Shizuku$OnRequestPermissionResultListener;)V", "")]
		public static unsafe void AddRequestPermissionResultListener (global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListener listener)
		{
			// The RequestPermissionResult event registers its implementor through this method.
			const string __id = "addRequestPermissionResultListener.(Lrikka/shizuku/Shizuku$OnRequestPermissionResultListener;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='attachUserService' and count(parameter)=2 and parameter[1][@type='android.os.IBinder'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("attachUserService", "(Landroid/os/IBinder;Landroid/os/Bundle;)V", "")]
		public static unsafe void AttachUserService (global::Android.OS.IBinder binder, global::Android.OS.Bundle options)
		{
			// The arguments go in the order binder, then options, matching the signature's two
			// reference parameters.
			const string __id = "attachUserService.(Landroid/os/IBinder;Landroid/os/Bundle;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Each reference argument has its own null check, so binder, options, or both may
				// reach Java as null.
				__args [0] = new JniArgumentValue (binder == null ? IntPtr.Zero : ((global::Java.Lang.Object) binder).Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both arguments are kept alive, because both of their handles were read before
				// the call.
				GC.KeepAlive (binder);
				GC.KeepAlive (options);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='bindUserService' and count(parameter)=2 and parameter[1][@type='lorvavel.shizuku.Shizuku.UserServiceArgs'] and parameter[2][@type='android.content.ServiceConnection']]"
		[Register ("bindUserService", "(Lrikka/shizuku/Shizuku$UserServiceArgs;Landroid/content/ServiceConnection;)V", "")]
		public static unsafe void BindUserService (global::Lorvavel.Shizuku.Shizuku.UserServiceArgs args, global::Android.Content.IServiceConnection conn)
		{
			const string __id = "bindUserService.(Lrikka/shizuku/Shizuku$UserServiceArgs;Landroid/content/ServiceConnection;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [2];
				// args is already a Java.Lang.Object, so its Handle is read without a cast. conn
				// is an interface and needs the cast, which throws InvalidCastException in the
				// same way as the listener methods.
				__args [0] = new JniArgumentValue (args == null ? IntPtr.Zero : args.Handle);
				__args [1] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both wrappers stay reachable until the Java call returns.
				GC.KeepAlive (args);
				GC.KeepAlive (conn);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='checkRemotePermission' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("checkRemotePermission", "(Ljava/lang/String;)I", "")]
		public static unsafe int CheckRemotePermission (string permission)
		{
			// NewString creates a local reference to a new Java string. It is created before the
			// try block so that the finally block can delete it.
			IntPtr native_permission = JNIEnv.NewString (permission);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_permission);
				// The id string is written inline here instead of as a const. The cache lookup is
				// the same either way.
				var __rm = _members.StaticMethods.InvokeInt32Method ("checkRemotePermission.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				// The string's local reference is freed whether the call returns or throws. A
				// long-running native frame can hold only a limited number of local references.
				JNIEnv.DeleteLocalRef (native_permission);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='checkSelfPermission' and count(parameter)=0]"
		[Register ("checkSelfPermission", "()I", "")]
		public static unsafe int CheckSelfPermission ()
		{
			// Returns the Java int unchanged. Any interpretation of the value is left to the
			// caller.
			try {
				var __rm = _members.StaticMethods.InvokeInt32Method ("checkSelfPermission.()I", null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='dispatchPermissionConfirmationResult' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='android.os.Bundle']]"
		[Register ("dispatchPermissionConfirmationResult", "(IIILandroid/os/Bundle;)V", "")]
		public static unsafe void DispatchPermissionConfirmationResult (int requestUid, int requestPid, int requestCode, global::Android.OS.Bundle data)
		{
			// The id's signature "(IIILandroid/os/Bundle;)V" fixes the order requestUid,
			// requestPid, requestCode, data.
			const string __id = "dispatchPermissionConfirmationResult.(IIILandroid/os/Bundle;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [4];
				// The three ints share one type. Swapping any two of them would still compile and
				// would still be accepted by JNI, so the order below is the only thing that ties
				// each value to its Java parameter.
				__args [0] = new JniArgumentValue (requestUid);
				__args [1] = new JniArgumentValue (requestPid);
				__args [2] = new JniArgumentValue (requestCode);
				__args [3] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only data is kept alive. The three ints were copied into __args by value.
				GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='exit' and count(parameter)=0]"
		[Register ("exit", "()V", "")]
		public static unsafe void Exit ()
		{
			try {
				// Takes no arguments and returns no result. Whatever the call does happens
				// entirely on the Java side.
				_members.StaticMethods.InvokeVoidMethod ("exit.()V", null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='getFlagsForUid' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getFlagsForUid", "(II)I", "")]
		public static unsafe int GetFlagsForUid (int uid, int mask)
		{
			// The ints are passed in the order uid, then mask. The Java int result is returned as
			// is, with no masking done on this side.
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (uid);
				__args [1] = new JniArgumentValue (mask);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getFlagsForUid.(II)I", __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='newProcess' and count(parameter)=3 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("newProcess", "([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lrikka/shizuku/ShizukuRemoteProcess;", "")]
		public static unsafe global::Lorvavel.Shizuku.ShizukuRemoteProcess NewProcess (string[] cmd, string[] env, string dir)
		{
			// The Obsolete attribute only causes a compiler warning for callers; the call still
			// runs. The id's return type is a ShizukuRemoteProcess object.
			const string __id = "newProcess.([Ljava/lang/String;[Ljava/lang/String;Ljava/lang/String;)Lrikka/shizuku/ShizukuRemoteProcess;";
		
			// cmd and env are copied into new Java string arrays before the call. Each conversion
			// creates a local reference that the finally block cleans up.
			IntPtr native_cmd = JNIEnv.NewArray (cmd);
			IntPtr native_env = JNIEnv.NewArray (env);
			// Java strings cannot be changed, so dir needs no copy back later. Only its reference
			// is freed.
			IntPtr native_dir = JNIEnv.NewString (dir);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_cmd);
				__args [1] = new JniArgumentValue (native_env);
				__args [2] = new JniArgumentValue (native_dir);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned process object is wrapped with TransferLocalRef, so the wrapper
				// owns the reference from this point on.
				return global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.ShizukuRemoteProcess> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, each Java array is copied back into the caller's array, so any
				// element the Java method changed shows up in cmd or env. The null check skips the
				// copy and the delete when no array was passed.
				if (cmd != null) {
					JNIEnv.CopyArray (native_cmd, cmd);
					JNIEnv.DeleteLocalRef (native_cmd);
				}
				if (env != null) {
					JNIEnv.CopyArray (native_env, env);
					JNIEnv.DeleteLocalRef (native_env);
				}
				JNIEnv.DeleteLocalRef (native_dir);
				// The managed arrays stay reachable until the copy back above has finished.
				GC.KeepAlive (cmd);
				GC.KeepAlive (env);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='onBinderReceived' and count(parameter)=2 and parameter[1][@type='android.os.IBinder'] and parameter[2][@type='java.lang.String']]"
		[Register ("onBinderReceived", "(Landroid/os/IBinder;Ljava/lang/String;)V", "")]
		public static unsafe void OnBinderReceived (global::Android.OS.IBinder newBinder, string packageName)
		{
			// Although the name reads like a callback, this is a plain static call into Java that
			// takes a binder and a package name.
			const string __id = "onBinderReceived.(Landroid/os/IBinder;Ljava/lang/String;)V";
		
			// The package name becomes a Java string local reference, which the finally block
			// deletes after the call.
			IntPtr native_packageName = JNIEnv.NewString (packageName);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (newBinder == null ? IntPtr.Zero : ((global::Java.Lang.Object) newBinder).Handle);
				__args [1] = new JniArgumentValue (native_packageName);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Frees the string reference, and keeps the binder wrapper alive until the call
				// has returned.
				JNIEnv.DeleteLocalRef (native_packageName);
				GC.KeepAlive (newBinder);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='peekUserService' and count(parameter)=2 and parameter[1][@type='lorvavel.shizuku.Shizuku.UserServiceArgs'] and parameter[2][@type='android.content.ServiceConnection']]"
		[Register ("peekUserService", "(Lrikka/shizuku/Shizuku$UserServiceArgs;Landroid/content/ServiceConnection;)Z", "")]
		public static unsafe bool PeekUserService (global::Lorvavel.Shizuku.Shizuku.UserServiceArgs args, global::Android.Content.IServiceConnection conn)
		{
			// Marshals the same way as BindUserService, but returns the Java boolean.
			const string __id = "peekUserService.(Lrikka/shizuku/Shizuku$UserServiceArgs;Landroid/content/ServiceConnection;)Z";
		
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (args == null ? IntPtr.Zero : args.Handle);
				__args [1] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (args);
				GC.KeepAlive (conn);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='pingBinder' and count(parameter)=0]"
		[Register ("pingBinder", "()Z", "")]
		public static unsafe bool PingBinder ()
		{
			// Each call crosses into Java again. The result is not stored on the managed side.
			try {
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("pingBinder.()Z", null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='removeBinderDeadListener' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnBinderDeadListener']]"
		[Register ("removeBinderDeadListener", "(Lrikka/shizuku/Shizuku$OnBinderDeadListener;)Z", "")]
		public static unsafe bool RemoveBinderDeadListener (global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListener listener)
		{
			// The Remove methods return the Java boolean. The event remove accessors below call
			// them through lambdas that discard this result.
			const string __id = "removeBinderDeadListener.(Lrikka/shizuku/Shizuku$OnBinderDeadListener;)Z";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='removeBinderReceivedListener' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnBinderReceivedListener']]"
		[Register ("removeBinderReceivedListener", "(Lrikka/shizuku/Shizuku$OnBinderReceivedListener;)Z", "")]
		public static unsafe bool RemoveBinderReceivedListener (global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener listener)
		{
			// Same marshalling as RemoveBinderDeadListener, for the received-listener type.
			const string __id = "removeBinderReceivedListener.(Lrikka/shizuku/Shizuku$OnBinderReceivedListener;)Z";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='removeRequestPermissionResultListener' and count(parameter)=1 and parameter[1][@type='lorvavel.shizuku.Shizuku.OnRequestPermissionResultListener']]"
		[Register ("removeRequestPermissionResultListener", "(Lrikka/shizuku/Shizuku$OnRequestPermissionResultListener;)Z", "")]
		public static unsafe bool RemoveRequestPermissionResultListener (global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListener listener)
		{
			// BinderDead and BinderReceived use the other two removal methods;
			// RequestPermissionResult uses this one.
			const string __id = "removeRequestPermissionResultListener.(Lrikka/shizuku/Shizuku$OnRequestPermissionResultListener;)Z";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='requestPermission' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestPermission", "(I)V", "")]
		public static unsafe void RequestPermission (int requestCode)
		{
			// requestCode is passed by value, so nothing needs to be kept alive or released.
			const string __id = "requestPermission.(I)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (requestCode);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='shouldShowRequestPermissionRationale' and count(parameter)=0]"
		[Register ("shouldShowRequestPermissionRationale", "()Z", "")]
		public static unsafe bool ShouldShowRequestPermissionRationale ()
		{
			// A no-argument boolean call, so the finally block has nothing to clean up.
			try {
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("shouldShowRequestPermissionRationale.()Z", null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='transactRemote' and count(parameter)=3 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='int']]"
		[Register ("transactRemote", "(Landroid/os/Parcel;Landroid/os/Parcel;I)V", "")]
		public static unsafe void TransactRemote (global::Android.OS.Parcel data, global::Android.OS.Parcel reply, int flags)
		{
			// The parcels are passed by handle, so the Java method works on the same Parcel
			// objects the caller holds. Anything written into reply is visible through the
			// caller's reply wrapper after the call.
			const string __id = "transactRemote.(Landroid/os/Parcel;Landroid/os/Parcel;I)V";
		
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [1] = new JniArgumentValue (reply == null ? IntPtr.Zero : ((global::Java.Lang.Object) reply).Handle);
				// flags is passed through unchanged as the third argument.
				__args [2] = new JniArgumentValue (flags);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (data);
				GC.KeepAlive (reply);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='unbindUserService' and count(parameter)=3 and parameter[1][@type='lorvavel.shizuku.Shizuku.UserServiceArgs'] and parameter[2][@type='android.content.ServiceConnection'] and parameter[3][@type='boolean']]"
		[Register ("unbindUserService", "(Lrikka/shizuku/Shizuku$UserServiceArgs;Landroid/content/ServiceConnection;Z)V", "")]
		public static unsafe void UnbindUserService (global::Lorvavel.Shizuku.Shizuku.UserServiceArgs args, global::Android.Content.IServiceConnection conn, bool remove)
		{
			// The arguments go in the order args, conn, remove, matching the trailing Z in the
			// signature.
			const string __id = "unbindUserService.(Lrikka/shizuku/Shizuku$UserServiceArgs;Landroid/content/ServiceConnection;Z)V";
		
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (args == null ? IntPtr.Zero : args.Handle);
				__args [1] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				// remove is converted to a JNI boolean value.
				__args [2] = new JniArgumentValue (remove);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (args);
				GC.KeepAlive (conn);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku']/method[@name='updateFlagsForUid' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("updateFlagsForUid", "(III)V", "")]
		public static unsafe void UpdateFlagsForUid (int uid, int mask, int value)
		{
			// The arguments go in the order uid, mask, value. All three are ints, so passing them
			// in the wrong order would still compile.
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (uid);
				__args [1] = new JniArgumentValue (mask);
				__args [2] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod ("updateFlagsForUid.(III)V", __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the one implementor shared by every BinderDead subscriber on this instance. It is
		/// a weak reference, so this field alone does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_AddBinderDeadListener;

		public event EventHandler BinderDead {
			add {
				// If there is no live implementor, EventHelper creates one through
				// __CreateIOnBinderDeadListenerImplementor, registers it once through the static
				// AddBinderDeadListener, and stores it in the weak field. Later subscribers are
				// appended to that implementor's Handler instead of registering again.
				global::Java.Interop.EventHelper.AddEventHandler<global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListener, global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListenerImplementor> (
						ref weak_implementor_AddBinderDeadListener,
						__CreateIOnBinderDeadListenerImplementor,
						AddBinderDeadListener,
						__h => __h.Handler += value);
			}
			remove {
				// Takes the handler off the implementor's Handler. When __IsEmpty then reports no
				// handlers left, the implementor is unregistered through RemoveBinderDeadListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListener, global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListenerImplementor> (
						ref weak_implementor_AddBinderDeadListener,
						global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListenerImplementor.__IsEmpty,
						__v => RemoveBinderDeadListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this as the sender, so handlers receive the Shizuku instance whose event they
		/// joined. The events belong to instances while registration is static, so two instances
		/// with subscribers register two implementors on the Java side.
		/// </summary>
		global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListenerImplementor __CreateIOnBinderDeadListenerImplementor ()
		{
			return new global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListenerImplementor (this);
		}
		/// <summary>
		/// Same role as weak_implementor_AddBinderDeadListener, for the BinderReceived event.
		/// </summary>
		WeakReference weak_implementor_AddBinderReceivedListener;

		public event EventHandler BinderReceived {
			add {
				// Same flow as BinderDead: the first subscriber creates and registers the
				// implementor, and later subscribers only extend its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener, global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListenerImplementor> (
						ref weak_implementor_AddBinderReceivedListener,
						__CreateIOnBinderReceivedListenerImplementor,
						AddBinderReceivedListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener, global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListenerImplementor> (
						ref weak_implementor_AddBinderReceivedListener,
						global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListenerImplementor.__IsEmpty,
						__v => RemoveBinderReceivedListener (__v),
						__h => __h.Handler -= value);
			}
		}

		global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListenerImplementor __CreateIOnBinderReceivedListenerImplementor ()
		{
			return new global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListenerImplementor (this);
		}
		/// <summary>
		/// Weak holder for the RequestPermissionResult implementor.
		/// </summary>
		WeakReference weak_implementor_AddRequestPermissionResultListener;

		/// <summary>
		/// Unlike the other two events, the handler type carries RequestPermissionResultEventArgs,
		/// which is built from the two ints of the Java callback.
		/// </summary>
		public event EventHandler<global::Lorvavel.Shizuku.Shizuku.RequestPermissionResultEventArgs> RequestPermissionResult {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListener, global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListenerImplementor> (
						ref weak_implementor_AddRequestPermissionResultListener,
						__CreateIOnRequestPermissionResultListenerImplementor,
						AddRequestPermissionResultListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListener, global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListenerImplementor> (
						ref weak_implementor_AddRequestPermissionResultListener,
						global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListenerImplementor.__IsEmpty,
						__v => RemoveRequestPermissionResultListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper. Like the others, it sets the sender to this instance.
		/// </summary>
		global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListenerImplementor __CreateIOnRequestPermissionResultListenerImplementor ()
		{
			return new global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListenerImplementor (this);
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='lorvavel.shizuku']/interface[@name='Shizuku.OnBinderDeadListener']"
		[Register ("lorvavel/shizuku/Shizuku$OnBinderDeadListener", "", "Lorvavel.Shizuku.Shizuku/IOnBinderDeadListenerInvoker")]
		public interface IOnBinderDeadListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/interface[@name='Shizuku.OnBinderDeadListener']/method[@name='onBinderDead' and count(parameter)=0]"
			[Register ("onBinderDead", "()V", "GetOnBinderDeadHandler:Lorvavel.Shizuku.Shizuku/IOnBinderDeadListenerInvoker, Xam.Shizuku.API")]
			void OnBinderDead ();

		}
		
		/// <summary>
		/// Wraps a Java object that implements OnBinderDeadListener but has no managed peer, so C#
		/// code can call it through the interface. The interface's Register attribute names this
		/// class for that purpose.
		/// </summary>
		[global::Android.Runtime.Register ("lorvavel/shizuku/Shizuku$OnBinderDeadListener", DoNotGenerateAcw=true)]
		internal class IOnBinderDeadListenerInvoker : global::Java.Lang.Object, IOnBinderDeadListener {

			/// <summary>
			/// Member cache for the Java interface type. Validate uses it for the instance-of
			/// check.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/Shizuku$OnBinderDeadListener", typeof (IOnBinderDeadListenerInvoker));
			
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not to the
			/// interface. Method IDs are looked up on it, and Dispose frees it.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// One delegate shared by all instances. Java calls it to reach n_OnBinderDead.
			/// </summary>
			static global::System.Delegate cb_onBinderDead;
			/// <summary>
			/// Method ID, looked up for each invoker on the first OnBinderDead call and reused
			/// afterwards.
			/// </summary>
			IntPtr id_onBinderDead;
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The interface's class handle from _members, as opposed to the per-object class_ref.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the object's actual class, so the value is only usable until Dispose sets
			/// class_ref to zero.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer for handle, or a new wrapper, typed as the interface.
			/// </summary>
			public static IOnBinderDeadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnBinderDeadListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor binds the handle. A Java object that does not
			/// implement the interface is rejected with an InvalidCastException naming both
			/// classes, and no wrapper is built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "lorvavel.shizuku.Shizuku.OnBinderDeadListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is freed and then set to zero before base.Dispose runs. The
				// zero check means a second Dispose does not delete it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base-constructor argument, so a mismatched handle throws
			/// before any global reference is created.
			/// </summary>
			public IOnBinderDeadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global reference
				// so it outlives this native frame, and the local one is freed right away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Creates the delegate once and reuses it after that. The Register connector on
			/// IOnBinderDeadListener.OnBinderDead names this getter as the way Java reaches
			/// n_OnBinderDead.
			/// </summary>
			static Delegate GetOnBinderDeadHandler ()
			{
				if (cb_onBinderDead == null)
					cb_onBinderDead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBinderDead);
				return cb_onBinderDead;
			}

			/// <summary>
			/// Entry point from Java for onBinderDead on a managed implementation.
			/// </summary>
			static void n_OnBinderDead (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the reference belongs to the calling Java frame.
				// For an Implementor, the peer found here raises its Handler.
				global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListener __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.IOnBinderDeadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnBinderDead ();
			}

			public void OnBinderDead ()
			{
				// The first call needs class_ref to be set, which means the invoker must not have
				// been disposed yet.
				if (id_onBinderDead == IntPtr.Zero)
					id_onBinderDead = JNIEnv.GetMethodID (class_ref, "onBinderDead", "()V");
				// Calls the Java method on the wrapped object with no arguments.
				JNIEnv.CallVoidMethod  (Handle, id_onBinderDead);
			}
		}

		/// <summary>
		/// A managed class with a registered Java counterpart under the mono/... name, so Java can
		/// hold it as an OnBinderDeadListener. Java's onBinderDead calls land in OnBinderDead
		/// below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/lorvavel/shizuku/Shizuku_OnBinderDeadListenerImplementor")]
		internal sealed class IOnBinderDeadListenerImplementor : global::Java.Lang.Object, IOnBinderDeadListener {
			/// <summary>
			/// Passed to handlers as the sender. The Shizuku factory methods set it to the owning
			/// Shizuku instance.
			/// </summary>
			object sender;

			/// <summary>
			/// The base call creates the Java counterpart through StartCreateInstance and transfers
			/// the local reference to this object.
			/// </summary>
			public IOnBinderDeadListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/lorvavel/shizuku/Shizuku_OnBinderDeadListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java ()V constructor once this object holds the handle, then records
				// the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast field that the event accessors add to and remove from. Null means there
			/// are no subscribers.
			/// </summary>
			public EventHandler Handler;

			public void OnBinderDead ()
			{
				// Copying Handler into a local before the null check means a removal between the
				// check and the call cannot lead to invoking null.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// EventHelper calls this after removing a handler, to decide whether the Java listener
			/// should be unregistered.
			/// </summary>
			internal static bool __IsEmpty (IOnBinderDeadListenerImplementor value)
			{
				return value.Handler == null;
			}

		}
				
		// Metadata.xml XPath interface reference: path="/api/package[@name='lorvavel.shizuku']/interface[@name='Shizuku.OnBinderReceivedListener']"
		[Register ("lorvavel/shizuku/Shizuku$OnBinderReceivedListener", "", "Lorvavel.Shizuku.Shizuku/IOnBinderReceivedListenerInvoker")]
		public interface IOnBinderReceivedListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/interface[@name='Shizuku.OnBinderReceivedListener']/method[@name='onBinderReceived' and count(parameter)=0]"
			[Register ("onBinderReceived", "()V", "GetOnBinderReceivedHandler:Lorvavel.Shizuku.Shizuku/IOnBinderReceivedListenerInvoker, Xam.Shizuku.API")]
			void OnBinderReceived ();
				
		}
		
		/// <summary>
		/// Mirrors IOnBinderDeadListenerInvoker, but for the argument-less onBinderReceived method.
		/// </summary>
		[global::Android.Runtime.Register ("lorvavel/shizuku/Shizuku$OnBinderReceivedListener", DoNotGenerateAcw=true)]
		internal class IOnBinderReceivedListenerInvoker : global::Java.Lang.Object, IOnBinderReceivedListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/Shizuku$OnBinderReceivedListener", typeof (IOnBinderReceivedListenerInvoker));
			
			/// <summary>
			/// Global reference to the wrapped object's class. It is set in the constructor and
			/// freed in Dispose.
			/// </summary>
			IntPtr class_ref;
			
			static global::System.Delegate cb_onBinderReceived;
			IntPtr id_onBinderReceived;
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnBinderReceivedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnBinderReceivedListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects any handle whose Java object is not an OnBinderReceivedListener before a
			/// wrapper is created.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "lorvavel.shizuku.Shizuku.OnBinderReceivedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnBinderReceivedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Same steps as in the dead-listener invoker: take a local class reference,
				// promote it to global, free the local one.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate GetOnBinderReceivedHandler ()
			{
				if (cb_onBinderReceived == null)
					cb_onBinderReceived = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBinderReceived);
				return cb_onBinderReceived;
			}

			/// <summary>
			/// Entry point from Java. The reference is not taken over, and the call is dispatched
			/// to the managed peer.
			/// </summary>
			static void n_OnBinderReceived (IntPtr jnienv, IntPtr native__this)
			{
				global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.IOnBinderReceivedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnBinderReceived ();
			}

			public void OnBinderReceived ()
			{
				if (id_onBinderReceived == IntPtr.Zero)
					id_onBinderReceived = JNIEnv.GetMethodID (class_ref, "onBinderReceived", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onBinderReceived);
			}
		}

		/// <summary>
		/// Implementor behind the BinderReceived event. It has the same structure as the BinderDead
		/// implementor, and both raise plain EventArgs.
		/// </summary>
		[global::Android.Runtime.Register ("mono/lorvavel/shizuku/Shizuku_OnBinderReceivedListenerImplementor")]
		internal sealed class IOnBinderReceivedListenerImplementor : global::Java.Lang.Object, IOnBinderReceivedListener {
			object sender;

			public IOnBinderReceivedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/lorvavel/shizuku/Shizuku_OnBinderReceivedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Null means no subscribers, which __IsEmpty reports back to EventHelper.
			/// </summary>
			public EventHandler Handler;

			public void OnBinderReceived ()
			{
				// A local copy is taken so that a concurrent removal cannot turn this call into a
				// call on null.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Checked after each removal to decide whether to unregister from Java.
			/// </summary>
			internal static bool __IsEmpty (IOnBinderReceivedListenerImplementor value)
			{
				return value.Handler == null;
			}

		}

		/// <summary>
		/// Carries the callback's two ints unchanged, P0 first and P1 second, in the order Java
		/// passed them to onRequestPermissionResult.
		/// </summary>
		public class RequestPermissionResultEventArgs : EventArgs {
			int p0;
			int p1;

			/// <summary>
			/// The values are stored once and exposed as read-only properties.
			/// </summary>
			public RequestPermissionResultEventArgs (int p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public int P0 { get { return p0; } }
			public int P1 { get { return p1; } }
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='lorvavel.shizuku']/interface[@name='Shizuku.OnRequestPermissionResultListener']"
		[Register ("lorvavel/shizuku/Shizuku$OnRequestPermissionResultListener", "", "Lorvavel.Shizuku.Shizuku/IOnRequestPermissionResultListenerInvoker")]
		public interface IOnRequestPermissionResultListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/interface[@name='Shizuku.OnRequestPermissionResultListener']/method[@name='onRequestPermissionResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("onRequestPermissionResult", "(II)V", "GetOnRequestPermissionResult_IIHandler:Lorvavel.Shizuku.Shizuku/IOnRequestPermissionResultListenerInvoker, Xam.Shizuku.API")]
			void OnRequestPermissionResult (int p0, int p1);

		}
		
		/// <summary>
		/// Invoker for the two-int listener. Unlike the other two invokers, it has to pass
		/// arguments when calling Java.
		/// </summary>
		[global::Android.Runtime.Register ("lorvavel/shizuku/Shizuku$OnRequestPermissionResultListener", DoNotGenerateAcw=true)]
		internal class IOnRequestPermissionResultListenerInvoker : global::Java.Lang.Object, IOnRequestPermissionResultListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/Shizuku$OnRequestPermissionResultListener", typeof (IOnRequestPermissionResultListenerInvoker));
			
			IntPtr class_ref;
			
			/// <summary>
			/// The delegate is cast to _JniMarshal_PPII_V in the handler getter: two pointers, two
			/// ints, void result.
			/// </summary>
			static global::System.Delegate cb_onRequestPermissionResult_II;
			IntPtr id_onRequestPermissionResult_II;
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnRequestPermissionResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnRequestPermissionResultListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "lorvavel.shizuku.Shizuku.OnRequestPermissionResultListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnRequestPermissionResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate GetOnRequestPermissionResult_IIHandler ()
			{
				if (cb_onRequestPermissionResult_II == null)
					cb_onRequestPermissionResult_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_OnRequestPermissionResult_II);
				return cb_onRequestPermissionResult_II;
			}

			/// <summary>
			/// Java passes the two ints as plain values after the environment and object pointers,
			/// so they need no conversion.
			/// </summary>
			static void n_OnRequestPermissionResult_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				// DoNotTransfer keeps the reference with Java, and the peer's
				// OnRequestPermissionResult receives p0 and p1 in the order Java sent them.
				global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListener __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.IOnRequestPermissionResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRequestPermissionResult (p0, p1);
			}

			public unsafe void OnRequestPermissionResult (int p0, int p1)
			{
				if (id_onRequestPermissionResult_II == IntPtr.Zero)
					id_onRequestPermissionResult_II = JNIEnv.GetMethodID (class_ref, "onRequestPermissionResult", "(II)V");
				// Two-element JValue array on the stack, filled with p0 and then p1 to match
				// (II)V.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onRequestPermissionResult_II, __args);
			}
		}

		/// <summary>
		/// Implementor behind the RequestPermissionResult event. Java's onRequestPermissionResult
		/// calls reach OnRequestPermissionResult below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/lorvavel/shizuku/Shizuku_OnRequestPermissionResultListenerImplementor")]
		internal sealed class IOnRequestPermissionResultListenerImplementor : global::Java.Lang.Object, IOnRequestPermissionResultListener {
			object sender;

			public IOnRequestPermissionResultListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/lorvavel/shizuku/Shizuku_OnRequestPermissionResultListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Typed handler, so subscribers receive RequestPermissionResultEventArgs instead of
			/// plain EventArgs.
			/// </summary>
			public EventHandler<global::Lorvavel.Shizuku.Shizuku.RequestPermissionResultEventArgs> Handler;

			public void OnRequestPermissionResult (int p0, int p1)
			{
				// One args object is built per call and shared by all subscribers of that call.
				// When Handler is null, nothing is allocated.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Lorvavel.Shizuku.Shizuku.RequestPermissionResultEventArgs (p0, p1));
			}

			/// <summary>
			/// Checked after each removal to decide whether to unregister from Java.
			/// </summary>
			internal static bool __IsEmpty (IOnRequestPermissionResultListenerImplementor value)
			{
				return value.Handler == null;
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']"
		[global::Android.Runtime.Register ("lorvavel/shizuku/Shizuku$UserServiceArgs", DoNotGenerateAcw=true)]
		public class UserServiceArgs : global::Java.Lang.Object {

			/// <summary>
			/// Member cache for UserServiceArgs. The instance setters below call Java virtually
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/Shizuku$UserServiceArgs", typeof (UserServiceArgs));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java UserServiceArgs reference, for example the ones the setters
			/// return.
			/// </summary>
			protected UserServiceArgs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']/constructor[@name='Shizuku.UserServiceArgs' and count(parameter)=1 and parameter[1][@type='android.content.ComponentName']]"
			[Register (".ctor", "(Landroid/content/ComponentName;)V", "")]
			public unsafe UserServiceArgs (global::Android.Content.ComponentName componentName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already bound during base construction means the Java object must not
				// be created again.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null componentName reaches the Java constructor as null.
					__args [0] = new JniArgumentValue ((componentName == null) ? IntPtr.Zero : ((global::Java.Lang.Object) componentName).Handle);
					// GetType() is passed so a managed subclass instantiates its own Java type.
					// The same argument array goes to both create steps.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/ComponentName;)V", GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/ComponentName;)V", this, __args);
				} finally {
					// Keeps componentName reachable until both construction steps have used its
					// handle.
					GC.KeepAlive (componentName);
				}
			}

			/// <summary>
			/// Cached delegate that Java uses to call Daemon when a managed subclass overrides it.
			/// GetDaemon_ZHandler, named by the Register connector, creates it on demand.
			/// </summary>
			static Delegate cb_daemon_Z;
#pragma warning disable 0169
			static Delegate GetDaemon_ZHandler ()
			{
				if (cb_daemon_Z == null)
					cb_daemon_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Daemon_Z);
				return cb_daemon_Z;
			}

			/// <summary>
			/// Called from Java. It finds the managed peer, runs Daemon (which may be overridden),
			/// and hands the result back.
			/// </summary>
			static IntPtr n_Daemon_Z (IntPtr jnienv, IntPtr native__this, bool daemon)
			{
				global::Lorvavel.Shizuku.Shizuku.UserServiceArgs __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the returned wrapper into a new local reference, because
				// Java expects a local reference as the return value.
				return JNIEnv.ToLocalJniHandle (__this.Daemon (daemon));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']/method[@name='daemon' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("daemon", "(Z)Lrikka/shizuku/Shizuku$UserServiceArgs;", "GetDaemon_ZHandler")]
			public virtual unsafe global::Lorvavel.Shizuku.Shizuku.UserServiceArgs Daemon (bool daemon)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (daemon);
					// InvokeVirtualObjectMethod dispatches on the Java object's runtime class, so
					// overrides are honoured. Calls chain, for example new UserServiceArgs
					// (c).Daemon (false).Tag ("x").Version (1), where each step is a separate JNI
					// call whose result feeds the next.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("daemon.(Z)Lrikka/shizuku/Shizuku$UserServiceArgs;", this, __args);
					// The returned object is wrapped with TransferLocalRef, which passes ownership
					// of the reference to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Callback delegate for Debuggable, created once and reused.
			/// </summary>
			static Delegate cb_debuggable_Z;
#pragma warning disable 0169
			static Delegate GetDebuggable_ZHandler ()
			{
				if (cb_debuggable_Z == null)
					cb_debuggable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Debuggable_Z);
				return cb_debuggable_Z;
			}

			/// <summary>
			/// Same flow as n_Daemon_Z: find the peer, call Debuggable, and return a new local
			/// reference.
			/// </summary>
			static IntPtr n_Debuggable_Z (IntPtr jnienv, IntPtr native__this, bool debuggable)
			{
				global::Lorvavel.Shizuku.Shizuku.UserServiceArgs __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Debuggable (debuggable));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']/method[@name='debuggable' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("debuggable", "(Z)Lrikka/shizuku/Shizuku$UserServiceArgs;", "GetDebuggable_ZHandler")]
			public virtual unsafe global::Lorvavel.Shizuku.Shizuku.UserServiceArgs Debuggable (bool debuggable)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (debuggable);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("debuggable.(Z)Lrikka/shizuku/Shizuku$UserServiceArgs;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Callback delegate for ProcessNameSuffix, built from the _JniMarshal_PPL_L shape,
			/// which takes an object argument and returns an object.
			/// </summary>
			static Delegate cb_processNameSuffix_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetProcessNameSuffix_Ljava_lang_String_Handler ()
			{
				if (cb_processNameSuffix_Ljava_lang_String_ == null)
					cb_processNameSuffix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessNameSuffix_Ljava_lang_String_);
				return cb_processNameSuffix_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's string argument arrives as a reference and is converted before the managed
			/// method runs.
			/// </summary>
			static IntPtr n_ProcessNameSuffix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processNameSuffix)
			{
				global::Lorvavel.Shizuku.Shizuku.UserServiceArgs __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is copied into a managed string without taking over the
				// reference, which belongs to Java's frame.
				string processNameSuffix = JNIEnv.GetString (native_processNameSuffix, JniHandleOwnership.DoNotTransfer);
				// The result becomes a new local reference, and Java takes ownership of it when
				// the method returns.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ProcessNameSuffix (processNameSuffix));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']/method[@name='processNameSuffix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("processNameSuffix", "(Ljava/lang/String;)Lrikka/shizuku/Shizuku$UserServiceArgs;", "GetProcessNameSuffix_Ljava_lang_String_Handler")]
			public virtual unsafe global::Lorvavel.Shizuku.Shizuku.UserServiceArgs ProcessNameSuffix (string processNameSuffix)
			{
				// The suffix becomes a Java string local reference, which is deleted in the
				// finally block whether the call returns or throws.
				IntPtr native_processNameSuffix = JNIEnv.NewString (processNameSuffix);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_processNameSuffix);
					// Virtual dispatch, as in Daemon. The returned object is then wrapped with
					// TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("processNameSuffix.(Ljava/lang/String;)Lrikka/shizuku/Shizuku$UserServiceArgs;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_processNameSuffix);
				}
			}

			/// <summary>
			/// Callback delegate for Tag, created once and reused.
			/// </summary>
			static Delegate cb_tag_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetTag_Ljava_lang_String_Handler ()
			{
				if (cb_tag_Ljava_lang_String_ == null)
					cb_tag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Tag_Ljava_lang_String_);
				return cb_tag_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java tag to a managed string, calls Tag (which may be overridden), and
			/// returns a local reference to the result.
			/// </summary>
			static IntPtr n_Tag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
			{
				global::Lorvavel.Shizuku.Shizuku.UserServiceArgs __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Tag (tag));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']/method[@name='tag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("tag", "(Ljava/lang/String;)Lrikka/shizuku/Shizuku$UserServiceArgs;", "GetTag_Ljava_lang_String_Handler")]
			public virtual unsafe global::Lorvavel.Shizuku.Shizuku.UserServiceArgs Tag (string tag)
			{
				// Same string handling as ProcessNameSuffix: create a local reference before the
				// try block and delete it in the finally block.
				IntPtr native_tag = JNIEnv.NewString (tag);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tag);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("tag.(Ljava/lang/String;)Lrikka/shizuku/Shizuku$UserServiceArgs;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_tag);
				}
			}

			/// <summary>
			/// Callback delegate for Version (int), using the _JniMarshal_PPI_L shape.
			/// </summary>
			static Delegate cb_version_I;
#pragma warning disable 0169
			static Delegate GetVersion_IHandler ()
			{
				if (cb_version_I == null)
					cb_version_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Version_I);
				return cb_version_I;
			}

			/// <summary>
			/// versionCode arrives as a plain int. Only the returned wrapper needs reference
			/// conversion.
			/// </summary>
			static IntPtr n_Version_I (IntPtr jnienv, IntPtr native__this, int versionCode)
			{
				global::Lorvavel.Shizuku.Shizuku.UserServiceArgs __this = global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Version (versionCode));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='Shizuku.UserServiceArgs']/method[@name='version' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("version", "(I)Lrikka/shizuku/Shizuku$UserServiceArgs;", "GetVersion_IHandler")]
			public virtual unsafe global::Lorvavel.Shizuku.Shizuku.UserServiceArgs Version (int versionCode)
			{
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (versionCode);
					// versionCode is passed by value, and the result is a UserServiceArgs that is
					// wrapped in the next line, as in the other setters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("version.(I)Lrikka/shizuku/Shizuku$UserServiceArgs;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Lorvavel.Shizuku.Shizuku.UserServiceArgs> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
