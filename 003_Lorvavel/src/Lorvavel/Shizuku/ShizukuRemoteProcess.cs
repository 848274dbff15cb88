/*
 * Managed peer of a Java subclass of java.lang.Process, with no members of its own. Callers use
 * the inherited Process methods on the Java object. DoNotGenerateAcw means no Java wrapper is
 * generated, so the Java class must already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorvavel.Shizuku
{
	/// <summary>
	/// The Java process that Shizuku.NewProcess returns, running on the service side.
	/// </summary>
	[Register ("lorvavel/shizuku/ShizukuRemoteProcess", DoNotGenerateAcw=true)]
	public class ShizukuRemoteProcess : global::Java.Lang.Process {

		static readonly JniPeerMembers _members = new XAPeerMembers ("lorvavel/shizuku/ShizukuRemoteProcess", typeof (ShizukuRemoteProcess));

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
		/// The runtime calls this to wrap an existing Java reference. transfer says whether the
		/// wrapper takes over the JNI handle.
		/// </summary>
		protected ShizukuRemoteProcess (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
