// Stand-in for Java.Interop and the JNI part of Mono.Android.Runtime: the member tables, argument
// values, references and the JNIEnv calls that the bindings make, all served by the stand-in VM
// in Vm.cs.
using System;
using System.Runtime.InteropServices;
using StandIn;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue
	{
		/// <summary>
		/// Only bool, int, long and IntPtr values can be built in this stub, each widened into this
		/// single 64-bit slot. Java.Interop's JniArgumentValue also takes other primitive types,
		/// such as float and double, and object references.
		/// </summary>
		[FieldOffset (0)] long j;
		public JniArgumentValue (bool value) { j = value ? 1 : 0; }
		public JniArgumentValue (int value) { j = value; }
		public JniArgumentValue (long value) { j = value; }
		public JniArgumentValue (IntPtr value) { j = value.ToInt64 (); }
	}

	public sealed class JniType
	{
		internal JniType (JavaClass cls) { Class = cls; PeerReference = new JniObjectReference (Vm.NewRef (cls)); }
		internal JavaClass Class { get; }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		readonly string typeName;
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			typeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (Vm.FindClass (typeName));
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }
		internal JavaClass Class => JniPeerType.Class;
	}

	public sealed unsafe class JniInstanceMethods
	{
		readonly JniPeerMembers members;
		internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

		/// <summary>Allocates the Java object: of the bound class, or of the wrapper class made for
		/// a managed subclass so that Java-side calls reach its overrides.</summary>
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			var cls = declaringType == members.ManagedPeerType ? members.Class : Vm.ClassFor (declaringType);
			return new JniObjectReference (Vm.NewRef (new JavaObject (cls)));
		}

		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var key = "<init>." + constructorSignature;
			Vm.Construct (Vm.Deref (self.PeerReference.Handle), constructorSignature, Vm.Arguments (key, (long*) parameters));
		}

		object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, bool nonvirtual)
			=> Call (encodedMember, self, nonvirtual, Vm.Arguments (encodedMember, (long*) parameters));

		/// <summary>As the runtime does: a call from a managed subclass (its type is not the
		/// threshold type) goes to the Java implementation of the declaring class, so an override
		/// that calls base does not come back to itself.</summary>
		internal object Call (string encodedMember, IJavaPeerable self, bool nonvirtual, params object [] args)
		{
			var o = Vm.Deref (self.PeerReference.Handle);
			if (nonvirtual || (self is Java.Lang.Object peer && peer.GetType () != peer.ThresholdTypeOf))
				return Vm.CallNonvirtual (o, members.Class, encodedMember, args);
			return Vm.Call (o, encodedMember, args);
		}

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters, false);
		public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters, false);
		public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters, false);
		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (Invoke (encodedMember, self, parameters, false));
		public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters, true);
		public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (Invoke (encodedMember, self, parameters, true));

		internal static JniObjectReference Reference (object value) => new JniObjectReference (Vm.NewRef (value as JavaObject));
	}

	public sealed unsafe class JniStaticMethods
	{
		readonly JniPeerMembers members;
		internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

		object Invoke (string encodedMember, JniArgumentValue* parameters) => Vm.CallStatic (members.Class, encodedMember, Vm.Arguments (encodedMember, (long*) parameters));

		public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
		public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, parameters);
		public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => (int) Invoke (encodedMember, parameters);
		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => JniInstanceMethods.Reference (Invoke (encodedMember, parameters));
	}

	public sealed class JniInstanceFields
	{
		readonly JniPeerMembers members;
		internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

		static string Name (string encodedField) => encodedField.Substring (0, encodedField.IndexOf ('.'));

		public JniObjectReference GetObjectValue (string encodedField, IJavaPeerable self)
		{
			// A field that the object does not hold gives a null reference in this stub. In
			// Java.Interop, looking up an unknown field throws NoSuchFieldError instead.
			Vm.Deref (self.PeerReference.Handle).Fields.TryGetValue (Name (encodedField), out var value);
			return JniInstanceMethods.Reference (value);
		}

		public void SetValue (string encodedField, IJavaPeerable self, JniObjectReference value)
			=> Vm.Deref (self.PeerReference.Handle).Fields [Name (encodedField)] = Vm.Deref (value.Handle);
	}

	public sealed class JniStaticFields
	{
		readonly JniPeerMembers members;
		internal JniStaticFields (JniPeerMembers members) { this.members = members; }

		public JniObjectReference GetObjectValue (string encodedField)
		{
			var name = encodedField.Substring (0, encodedField.IndexOf ('.'));
			for (var c = members.Class; c != null; c = c.Super)
				if (c.Statics.TryGetValue (name, out var value))
					return JniInstanceMethods.Reference (value);
			throw new Java.Lang.NoSuchFieldError ($"{members.Class.Name}.{name}");
		}
	}

	public static class TypeManager
	{
		static readonly System.Collections.Generic.List<(string [] Packages, Converter<string, Type> [] Lookups)> packages = new System.Collections.Generic.List<(string [], Converter<string, Type> [])> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups) => TypeManager.packages.Add ((packages, lookups));

		/// <summary>Mappings are "java/name:Managed.Type" pairs.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var m in mappings) {
				var i = m.IndexOf (':');
				if (i > 0 && m.Substring (0, i) == javaType)
					return m.Substring (i + 1);
			}
			return null;
		}
	}

	public static class EventHelper
	{
		/// <summary>One listener object per event source: made and handed to Java on the first
		/// handler, reused for the next ones.</summary>
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (!(implementor?.Target is TImplementor impl)) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		/// <summary>Removes the handler; the listener is taken back from Java once it has none.</summary>
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (!(implementor?.Target is TImplementor impl))
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		/// <summary>
		/// As with JniArgumentValue above, only bool, int, long and IntPtr constructors exist here.
		/// Mono.Android's JValue also takes other primitive types, such as float and double.
		/// </summary>
		[FieldOffset (0)] long j;
		public JValue (bool value) { j = value ? 1 : 0; }
		public JValue (int value) { j = value; }
		public JValue (long value) { j = value; }
		public JValue (IntPtr value) { j = value.ToInt64 (); }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged in this stub. Mono.Android instead wraps it in a handler
		/// that catches exceptions thrown by the managed code.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var key = Vm.MethodKey (jmethod);
			return Vm.Call (Vm.Deref (jobject), key, Vm.Arguments (key, (long*) parms));
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, jmethod, null);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jmethod, parms);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => (int) Call (jobject, jmethod, null);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Call (jobject, jmethod, parms);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Vm.NewRef (Call (jobject, jmethod, null) as JavaObject);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Vm.NewRef (Call (jobject, jmethod, parms) as JavaObject);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Vm.MethodId ((JavaClass) Vm.Deref (kls), name, signature);
		public static IntPtr GetObjectClass (IntPtr jobject) => Vm.NewRef (Vm.Deref (jobject).Class);
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => obj == IntPtr.Zero || Vm.Deref (obj).Class.IsAssignableTo ((JavaClass) Vm.Deref (clazz));
		public static string GetClassNameFromInstance (IntPtr jobject) => Vm.Deref (jobject).Class.Name.Replace ('/', '.');

		public static IntPtr NewGlobalRef (IntPtr jobject) => Vm.NewRef (Vm.Deref (jobject));
		public static void DeleteGlobalRef (IntPtr jobject) => Vm.DeleteRef (jobject);
		public static void DeleteLocalRef (IntPtr jobject) => Vm.DeleteRef (jobject);

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] constructorParameters)
			=> Vm.NewRef (new JavaObject (Vm.FindClass (jniClassName)));

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				Vm.Construct (Vm.Deref (instance), signature, Vm.Arguments ("<init>." + signature, (long*) p));
		}

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Vm.NewRef (new JavaString (text));

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = Vm.Deref (value) as JavaString;
			Release (value, transfer);
			return s?.Value;
		}

		public static IntPtr NewArray (string [] array) => Vm.NewRef (JavaArray.Of (array));

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			// element_type is ignored, so any Java array comes back as a string[] in this stub.
			// Mono.Android builds an array of the requested element type.
			var a = Vm.Deref (array_ptr) as JavaArray;
			Release (array_ptr, transfer);
			return a?.ToStrings ();
		}

		/// <summary>Java array into managed array.</summary>
		public static void CopyArray (IntPtr src, string [] dest)
		{
			var a = (JavaArray) Vm.Deref (src);
			for (int i = 0; i < dest.Length && i < a.Items.Length; i++)
				dest [i] = (a.Items [i] as JavaString)?.Value;
		}

		/// <summary>Managed array into Java array.</summary>
		public static void CopyArray (string [] src, IntPtr dest)
		{
			var a = (JavaArray) Vm.Deref (dest);
			for (int i = 0; i < src.Length && i < a.Items.Length; i++)
				a.Items [i] = src [i] == null ? null : new JavaString (src [i]);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : NewGlobalRef (value.Handle);

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.DeleteRef (handle);
		}
	}
}
