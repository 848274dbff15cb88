/*
 * Mirrors a Java class of constants as C# constants and wraps that class as a managed Java peer.
 * All string constants except BinderDescriptor carry a shizuku: prefix and fall into attach-reply,
 * request-permission-reply and user-service-argument groups, alongside two integer transaction
 * codes and an integer server version. Because they are const, the compiler copies each value into
 * the code that uses it, so other assemblies see a changed value only after they are rebuilt. One
 * static member table, keyed by the JNI class name, backs the class handle, the peer-type
 * overrides and the two-step Java construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorvavel.Shizuku {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']"
	[global::Android.Runtime.Register ("lorvavel/shizuku/ShizukuApiConstants", DoNotGenerateAcw=true)]
	public partial class ShizukuApiConstants : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='ATTACH_REPLY_PERMISSION_GRANTED']"
		[Register ("ATTACH_REPLY_PERMISSION_GRANTED")]
		public const string AttachReplyPermissionGranted = (string) "shizuku:attach-reply-permission-granted";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='ATTACH_REPLY_SERVER_PATCH_VERSION']"
		[Register ("ATTACH_REPLY_SERVER_PATCH_VERSION")]
		public const string AttachReplyServerPatchVersion = (string) "shizuku:attach-reply-patch-version";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='ATTACH_REPLY_SERVER_SECONTEXT']"
		[Register ("ATTACH_REPLY_SERVER_SECONTEXT")]
		public const string AttachReplyServerSecontext = (string) "shizuku:attach-reply-secontext";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='ATTACH_REPLY_SERVER_UID']"
		[Register ("ATTACH_REPLY_SERVER_UID")]
		public const string AttachReplyServerUid = (string) "shizuku:attach-reply-uid";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='ATTACH_REPLY_SERVER_VERSION']"
		[Register ("ATTACH_REPLY_SERVER_VERSION")]
		public const string AttachReplyServerVersion = (string) "shizuku:attach-reply-version";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='ATTACH_REPLY_SHOULD_SHOW_REQUEST_PERMISSION_RATIONALE']"
		[Register ("ATTACH_REPLY_SHOULD_SHOW_REQUEST_PERMISSION_RATIONALE")]
		public const string AttachReplyShouldShowRequestPermissionRationale = (string) "shizuku:attach-reply-should-show-request-permission-rationale";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='BINDER_DESCRIPTOR']"
		[Register ("BINDER_DESCRIPTOR")]
		public const string BinderDescriptor = (string) "moe.shizuku.server.IShizukuService";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='BINDER_TRANSACTION_transact']"
		[Register ("BINDER_TRANSACTION_transact")]
		public const int BINDERTRANSACTIONTransact = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='REQUEST_PERMISSION_REPLY_ALLOWED']"
		[Register ("REQUEST_PERMISSION_REPLY_ALLOWED")]
		public const string RequestPermissionReplyAllowed = (string) "shizuku:request-permission-reply-allowed";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='REQUEST_PERMISSION_REPLY_IS_ONETIME']"
		[Register ("REQUEST_PERMISSION_REPLY_IS_ONETIME")]
		public const string RequestPermissionReplyIsOnetime = (string) "shizuku:request-permission-reply-is-onetime";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='SERVER_VERSION']"
		[Register ("SERVER_VERSION")]
		public const int ServerVersion = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_COMPONENT']"
		[Register ("USER_SERVICE_ARG_COMPONENT")]
		public const string UserServiceArgComponent = (string) "shizuku:user-service-arg-component";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_DAEMON']"
		[Register ("USER_SERVICE_ARG_DAEMON")]
		public const string UserServiceArgDaemon = (string) "shizuku:user-service-arg-daemon";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_DEBUGGABLE']"
		[Register ("USER_SERVICE_ARG_DEBUGGABLE")]
		public const string UserServiceArgDebuggable = (string) "shizuku:user-service-arg-debuggable";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_NO_CREATE']"
		[Register ("USER_SERVICE_ARG_NO_CREATE")]
		public const string UserServiceArgNoCreate = (string) "shizuku:user-service-arg-no-create";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_PROCESS_NAME']"
		[Register ("USER_SERVICE_ARG_PROCESS_NAME")]
		public const string UserServiceArgProcessName = (string) "shizuku:user-service-arg-process-name";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_TAG']"
		[Register ("USER_SERVICE_ARG_TAG")]
		public const string UserServiceArgTag = (string) "shizuku:user-service-arg-tag";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_TOKEN']"
		[Register ("USER_SERVICE_ARG_TOKEN")]
		public const string UserServiceArgToken = (string) "shizuku:user-service-arg-token";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_USE_32_BIT_APP_PROCESS']"
		[Register ("USER_SERVICE_ARG_USE_32_BIT_APP_PROCESS")]
		public const string UserServiceArgUse32BitAppProcess = (string) "shizuku:user-service-arg-use-32-bit-app-process";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_ARG_VERSION_CODE']"
		[Register ("USER_SERVICE_ARG_VERSION_CODE")]
		public const string UserServiceArgVersionCode = (string) "shizuku:user-service-arg-version-code";

		// Metadata.xml XPath field reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/field[@name='USER_SERVICE_TRANSACTION_destroy']"
		[Register ("USER_SERVICE_TRANSACTION_destroy")]
		public const int USERSERVICETRANSACTIONDestroy = (int) 16777115;

		/// <summary>
		/// Reads the class handle from the shared member table on each access, so it always matches
		/// the class the table resolved from its JNI name. ThresholdClass returns this value.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the JNI name lorvavel/shizuku/ShizukuApiConstants to this managed type. class_ref,
		/// JniPeerMembers, ThresholdType and the constructor all go through this one static table,
		/// so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/ShizukuApiConstants", typeof (ShizukuApiConstants));

		/// <summary>
		/// Returns the same static table for every instance rather than a per-object one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides report this class's own Java class and managed type, taken from
		/// the shared table. Subclasses that do not override them inherit these values.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

		/// <summary>
		/// Protected so that subclasses can wrap an existing Java object handle, and transfer
		/// decides whether the wrapper takes ownership of that reference.
		/// </summary>
		protected ShizukuApiConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorvavel.shizuku']/class[@name='ShizukuApiConstants']/constructor[@name='ShizukuApiConstants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ShizukuApiConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java handle is already attached, so this wrapper never gets a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Zero-length argument buffer, matching the ()V signature, which takes no
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passes this.GetType(), so for a subclass instance the start step receives the
				// subclass type rather than ShizukuApiConstants.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), __args);
				// Takes ownership of the new local reference before the finish step runs.
				// FinishCreateInstance works on this instance's handle, so SetHandle must come
				// first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

	}
}
