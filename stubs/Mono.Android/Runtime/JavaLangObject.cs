// Stand-in for Mono.Android's Java.Lang.Object and the java.lang types the project uses: a managed
// peer of a stand-in Java object (Vm.cs). The parameterless constructor makes the Java object of
// the peer's class, as the runtime does for managed subclasses; the plumbing is hidden from JSON
// and has no public setter, so a peer can be serialised and stored like any plain object.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		IntPtr handle;

		public Object ()
		{
			var o = new JavaObject (Vm.ClassFor (GetType ()));
			SetHandle (Vm.NewRef (o), JniHandleOwnership.TransferLocalRef);
			Vm.Construct (o, "()V", new object [0]);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		[IgnoreDataMember]
		public IntPtr Handle => handle;

		[IgnoreDataMember]
		public JniObjectReference PeerReference => new JniObjectReference (handle);

		[IgnoreDataMember]
		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => typeof (Object);

		internal Type ThresholdTypeOf => ThresholdType;

		/// <summary>Binds this peer to the Java object; the peer keeps its own reference.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			var o = Vm.Deref (value);
			handle = Vm.NewRef (o);
			if (o.Peer == null)
				o.Peer = this;
			JNIEnv.Release (value, transfer);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		/// <summary>The peer of a Java object, or a new wrapper: the bound class of the object's Java
		/// class (or of a superclass), or for an interface the invoker its [Register] names.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			var o = Vm.Deref (handle);
			if (o == null)
				return null;
			if (o.Peer is T peer) {
				JNIEnv.Release (handle, transfer);
				return peer;
			}
			Type type = null;
			Type Bound (string javaName) => Vm.RegisteredTypes (javaName).Find (t => !t.IsAbstract && !t.IsInterface && typeof (T).IsAssignableFrom (t));
			for (var c = o.Class; c != null && type == null; c = c.Super)
				type = Bound (c.Name) ?? c.Interfaces.Select (i => Bound (i.Name)).FirstOrDefault (t => t != null);
			if (type == null && typeof (T).IsInterface) {
				var invoker = typeof (T).GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				type = string.IsNullOrEmpty (invoker) ? null : typeof (T).Assembly.GetType (invoker.Replace ('/', '+'), true);
			}
			type ??= typeof (T);
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new InvalidCastException ($"No wrapper of {o.Class.Name} for {typeof (T).FullName}");
			try {
				return (T) ctor.Invoke (new object [] { handle, transfer });
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			var o = Vm.Deref (handle);
			if (o.Peer == this)
				o.Peer = null;
			Vm.DeleteRef (handle);
			handle = IntPtr.Zero;
		}
	}

	/// <summary>A process of the Java side: each member calls the object's Java class. A stream
	/// comes back as the .NET stream that the Java stream object holds.</summary>
	[Register ("java/lang/Process", DoNotGenerateAcw = true)]
	public abstract unsafe class Process : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Process", typeof (Process));

		public override JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Process (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int WaitFor () => _members.InstanceMethods.InvokeVirtualInt32Method ("waitFor.()I", this, null);
		public int ExitValue () => _members.InstanceMethods.InvokeVirtualInt32Method ("exitValue.()I", this, null);
		public void Destroy () => _members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		public System.IO.Stream InputStream => Stream ("getInputStream.()Ljava/io/InputStream;");
		public System.IO.Stream OutputStream => Stream ("getOutputStream.()Ljava/io/OutputStream;");
		public System.IO.Stream ErrorStream => Stream ("getErrorStream.()Ljava/io/InputStream;");

		System.IO.Stream Stream (string key)
		{
			var r = _members.InstanceMethods.InvokeVirtualObjectMethod (key, this, null);
			var stream = Vm.Deref (r.Handle)?.State as System.IO.Stream;
			JNIEnv.DeleteLocalRef (r.Handle);
			return stream;
		}
	}

	public class Throwable : System.Exception
	{
		public Throwable (string message) : base (message) { }
	}

	public class Exception : Throwable { public Exception (string message) : base (message) { } }
	public class RuntimeException : Exception { public RuntimeException (string message) : base (message) { } }
	public class NullPointerException : RuntimeException { public NullPointerException (string message) : base (message) { } }
	public class IllegalArgumentException : RuntimeException { public IllegalArgumentException (string message) : base (message) { } }
	public class IllegalThreadStateException : IllegalArgumentException { public IllegalThreadStateException (string message) : base (message) { } }
	public class IllegalStateException : RuntimeException { public IllegalStateException (string message) : base (message) { } }
	public class SecurityException : RuntimeException { public SecurityException (string message) : base (message) { } }
	public class Error : Throwable { public Error (string message) : base (message) { } }
	public class NoClassDefFoundError : Error { public NoClassDefFoundError (string message) : base (message) { } }
	public class NoSuchMethodError : Error { public NoSuchMethodError (string message) : base (message) { } }
	public class NoSuchFieldError : Error { public NoSuchFieldError (string message) : base (message) { } }
	public class AbstractMethodError : Error { public AbstractMethodError (string message) : base (message) { } }

	public static class JavaSystem
	{
		public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
	}
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception { public IOException (string message) : base (message) { } }
	public class FileNotFoundException : IOException { public FileNotFoundException (string message) : base (message) { } }
}
