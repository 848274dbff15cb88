// Stand-in for the Java VM behind Mono.Android's JNI calls: an in-process table of Java-side
// objects and classes. A handle names a Java-side object; a call is dispatched by its exact
// "name.signature" to the object's Java class (or to a class, for statics and non-virtual calls).
// Java-side classes are written in C# (see JavaSide/); a class made for a managed type (its
// "Java callable wrapper") forwards the members that the managed type overrides to the
// connector method named in their [Register].
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;

namespace StandIn
{
	/// <summary>A method body on the Java side: receives the object (null for statics) and the
	/// arguments as Java values (JavaObject or null, int, long, bool).</summary>
	public delegate object JavaBody (JavaObject self, object[] args);

	public class JavaObject
	{
		public JavaObject (JavaClass cls) { Class = cls; }

		public JavaClass Class { get; internal set; }

		/// <summary>The managed peer bound to this object, if any.</summary>
		public object Peer { get; internal set; }

		public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();

		/// <summary>Private state of a Java-side class written in C#.</summary>
		public object State;

		public object Call (string key, params object[] args) => Vm.Call (this, key, args);
	}

	public sealed class JavaString : JavaObject
	{
		public JavaString (string value) : base (Vm.FindClass ("java/lang/String")) { Value = value; }
		public readonly string Value;
		public override string ToString () => Value;
	}

	public sealed class JavaArray : JavaObject
	{
		public JavaArray (int length) : base (Vm.FindClass ("[Ljava/lang/String;")) { Items = new object [length]; }
		public readonly object [] Items;

		public static JavaArray Of (string [] values)
		{
			if (values == null)
				return null;
			var a = new JavaArray (values.Length);
			for (int i = 0; i < values.Length; i++)
				a.Items [i] = values [i] == null ? null : new JavaString (values [i]);
			return a;
		}

		public string [] ToStrings () => Items.Select (x => (x as JavaString)?.Value).ToArray ();
	}

	public sealed class JavaMethod
	{
		public string Key;
		public bool IsStatic;
		public JavaBody Body;
		/// <summary>Set when the method is implemented by managed code through a connector.</summary>
		public Delegate Native;
	}

	public sealed class JavaClass : JavaObject
	{
		readonly Dictionary<string, JavaMethod> methods = new Dictionary<string, JavaMethod> ();

		public JavaClass (string name, JavaClass super, params JavaClass [] interfaces) : base (null)
		{
			Name = name;
			Super = super;
			Interfaces = interfaces ?? new JavaClass [0];
		}

		public string Name { get; }
		public JavaClass Super { get; }
		public JavaClass [] Interfaces { get; }
		public bool IsInterface { get; set; }
		public readonly ConcurrentDictionary<string, object> Statics = new ConcurrentDictionary<string, object> ();

		public JavaClass Method (string key, JavaBody body)
		{
			methods [key] = new JavaMethod { Key = key, Body = body };
			return this;
		}

		public JavaClass Static (string key, JavaBody body)
		{
			methods [key] = new JavaMethod { Key = key, Body = body, IsStatic = true };
			return this;
		}

		internal void Native (string key, Delegate native) => methods [key] = new JavaMethod { Key = key, Native = native };

		internal bool Declares (string key) => methods.ContainsKey (key);

		public JavaMethod Find (string key)
		{
			for (var c = this; c != null; c = c.Super)
				if (c.methods.TryGetValue (key, out var m))
					return m;
			return null;
		}

		public bool IsAssignableTo (JavaClass other) => IsAssignableTo (other.Name);

		public bool IsAssignableTo (string name)
		{
			if (Name == name || name == "java/lang/Object")
				return true;
			return (Super != null && Super.IsAssignableTo (name)) || Interfaces.Any (i => i.IsAssignableTo (name));
		}

		public override string ToString () => Name;
	}

	/// <summary>The stand-in VM: classes, handles and dispatch.</summary>
	public static class Vm
	{
		static readonly ConcurrentDictionary<long, JavaObject> refs = new ConcurrentDictionary<long, JavaObject> ();
		static long nextRef;
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<Type, JavaClass> managedClasses = new Dictionary<Type, JavaClass> ();
		static readonly object gate = new object ();
		static readonly ConcurrentDictionary<long, string> methodIds = new ConcurrentDictionary<long, string> ();
		static readonly ConcurrentDictionary<string, long> methodIdsByKey = new ConcurrentDictionary<string, long> ();
		static readonly Dictionary<string, List<Type>> registered = new Dictionary<string, List<Type>> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
		static int loads, loadsSeen = -1;

		/// <summary>Java-side classes written in C#, by Java name.</summary>
		static readonly Dictionary<string, Func<JavaClass>> definitions = new Dictionary<string, Func<JavaClass>> ();

		static Vm ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (s, e) => Interlocked.Increment (ref loads);
			definitions ["java/lang/Object"] = () => new JavaClass ("java/lang/Object", null).Method ("<init>.()V", (o, a) => null);
			definitions ["java/lang/String"] = () => new JavaClass ("java/lang/String", FindClass ("java/lang/Object"));
			definitions ["[Ljava/lang/String;"] = () => new JavaClass ("[Ljava/lang/String;", FindClass ("java/lang/Object"));
			JavaSide.Definitions.Register (definitions);
		}

		// Handles

		public static IntPtr NewRef (JavaObject o)
		{
			if (o == null)
				return IntPtr.Zero;
			var id = Interlocked.Increment (ref nextRef);
			refs [id] = o;
			return new IntPtr (id);
		}

		public static JavaObject Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			if (!refs.TryGetValue (handle.ToInt64 (), out var o))
				throw new InvalidOperationException ($"JNI ERROR: use of deleted or invalid reference 0x{handle.ToInt64 ():x}");
			return o;
		}

		/// <summary>The Java object of a peer, or null.</summary>
		public static JavaObject Deref (IJavaObject peer) => Deref (peer?.Handle ?? IntPtr.Zero);

		public static void DeleteRef (IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				refs.TryRemove (handle.ToInt64 (), out _);
		}

		// Classes

		public static JavaClass FindClass (string name)
		{
			lock (gate) {
				if (classes.TryGetValue (name, out var c))
					return c;
			}
			JavaClass made;
			if (definitions.TryGetValue (name, out var define))
				made = define ();
			else
				made = FromManaged (name) ?? throw new Java.Lang.NoClassDefFoundError (name);
			lock (gate) {
				if (classes.TryGetValue (name, out var c))
					return c;
				classes [name] = made;
				return made;
			}
		}

		static JavaClass FromManaged (string name)
		{
			var types = RegisteredTypes (name);
			var type = types.FirstOrDefault (t => t.IsInterface) ?? types.FirstOrDefault ();
			if (type == null)
				return null;
			if (type.IsInterface)
				return new JavaClass (name, null, JavaInterfaces (type)) { IsInterface = true };
			if (IsBound (type))
				return new JavaClass (name, ClassFor (type.BaseType), JavaInterfaces (type));
			return ClassFor (type);
		}

		/// <summary>The Java class whose instances a managed type creates: the bound class itself,
		/// or a callable wrapper made for a managed subclass.</summary>
		public static JavaClass ClassFor (Type type)
		{
			if (type == typeof (Java.Lang.Object) || type == typeof (object))
				return FindClass ("java/lang/Object");
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			if (reg != null && reg.DoNotGenerateAcw)
				return FindClass (reg.Name);
			lock (gate) {
				if (managedClasses.TryGetValue (type, out var known))
					return known;
			}
			var cls = new JavaClass (reg?.Name ?? "acw/" + type.FullName.Replace ('.', '/'), ClassFor (type.BaseType), JavaInterfaces (type));
			AddNatives (cls, type);
			lock (gate) {
				if (managedClasses.TryGetValue (type, out var known))
					return known;
				managedClasses [type] = cls;
				if (reg != null)
					classes [reg.Name] = cls;
				return cls;
			}
		}

		internal static bool IsBound (Type t) => t.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;

		static JavaClass [] JavaInterfaces (Type type)
		{
			var declared = type.IsInterface ? type.GetInterfaces () : type.GetInterfaces ().Except (type.BaseType?.GetInterfaces () ?? new Type [0]);
			return declared.Select (i => i.GetCustomAttribute<RegisterAttribute> (false)?.Name)
				.Where (n => n != null).Distinct ().Select (FindClass).ToArray ();
		}

		/// <summary>Each member that the managed type overrides or implements, and whose bound
		/// declaration carries a connector, becomes a native method of the wrapper class.</summary>
		static void AddNatives (JavaClass cls, Type type)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (var bound = type.BaseType; bound != null && bound != typeof (Java.Lang.Object); bound = bound.BaseType) {
				foreach (var m in bound.GetMethods (all | BindingFlags.DeclaredOnly)) {
					var reg = m.GetCustomAttribute<RegisterAttribute> (false);
					if (string.IsNullOrEmpty (reg?.Connector) || !m.IsVirtual)
						continue;
					var impl = type.GetMethod (m.Name, all, null, m.GetParameters ().Select (p => p.ParameterType).ToArray (), null);
					if (impl != null && impl.DeclaringType != m.DeclaringType && !IsBound (impl.DeclaringType) && !cls.Declares (reg.Name + "." + reg.Signature))
						cls.Native (reg.Name + "." + reg.Signature, Connect (reg.Connector, m.DeclaringType));
				}
			}
			foreach (var iface in type.GetInterfaces ().Where (i => i.GetCustomAttribute<RegisterAttribute> (false) != null)) {
				var map = type.GetInterfaceMap (iface);
				for (int i = 0; i < map.InterfaceMethods.Length; i++) {
					var reg = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> (false);
					if (string.IsNullOrEmpty (reg?.Connector) || IsBound (map.TargetMethods [i].DeclaringType))
						continue;
					var key = reg.Name + "." + reg.Signature;
					if (!cls.Declares (key))
						cls.Native (key, Connect (reg.Connector, iface));
				}
			}
		}

		/// <summary>Resolves "GetXxxHandler" or "GetXxxHandler:Type, Assembly" ('/' for nested
		/// types) and asks the handler for the native delegate.</summary>
		static Delegate Connect (string connector, Type declaring)
		{
			var parts = connector.Split (new [] { ':' }, 2);
			var target = parts.Length > 1 ? Type.GetType (parts [1].Replace ('/', '+'), true) : declaring;
			var handler = target.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				?? throw new MissingMethodException (target.FullName, parts [0]);
			return (Delegate) handler.Invoke (null, null);
		}

		/// <summary>Managed types whose [Register] names a Java class.</summary>
		internal static List<Type> RegisteredTypes (string javaName)
		{
			lock (gate) {
				// Only assemblies loaded since the last look are read.
				if (loadsSeen != loads) {
					loadsSeen = loads;
					foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic && scanned.Add (a))) {
						Type [] types;
						try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
						foreach (var t in types) {
							var r = t.GetCustomAttribute<RegisterAttribute> (false);
							if (r == null)
								continue;
							// A list once handed out is not changed: a new one takes its place.
							registered [r.Name] = registered.TryGetValue (r.Name, out var list) ? new List<Type> (list) { t } : new List<Type> { t };
						}
					}
				}
				return registered.TryGetValue (javaName, out var found) ? found : new List<Type> ();
			}
		}

		// Objects and calls

		public static JavaObject New (string className, string signature = "()V", params object [] args)
		{
			var o = new JavaObject (FindClass (className));
			Construct (o, signature, args);
			return o;
		}

		public static void Construct (JavaObject o, string signature, object [] args)
		{
			var ctor = o.Class.Find ("<init>." + signature);
			if (ctor == null)
				throw new Java.Lang.NoSuchMethodError ($"{o.Class.Name}.<init>{signature}");
			Invoke (ctor, o, args);
		}

		/// <summary>A virtual call: the most derived implementation in the object's class.</summary>
		public static object Call (JavaObject self, string key, params object [] args)
		{
			if (self == null)
				throw new Java.Lang.NullPointerException ($"Attempt to invoke {key} on a null object reference");
			var m = self.Class.Find (key) ?? throw new Java.Lang.NoSuchMethodError ($"{self.Class.Name}.{key}");
			return Invoke (m, self, args);
		}

		/// <summary>A non-virtual call: the implementation that the given class declares or inherits.</summary>
		public static object CallNonvirtual (JavaObject self, JavaClass cls, string key, params object [] args)
		{
			var m = cls.Find (key);
			if (m == null || (m.Native == null && m.Body == null))
				throw new Java.Lang.AbstractMethodError ($"{cls.Name}.{key}");
			return Invoke (m, self, args);
		}

		public static object CallStatic (JavaClass cls, string key, params object [] args)
		{
			var m = cls.Find (key);
			if (m == null || !m.IsStatic)
				throw new Java.Lang.NoSuchMethodError ($"static {cls.Name}.{key}");
			return m.Body (null, args);
		}

		static object Invoke (JavaMethod m, JavaObject self, object [] args)
		{
			if (m.Native == null)
				return m.Body (self, args);
			// The managed side receives local references, as from a JNI frame, released after.
			var locals = new List<IntPtr> ();
			IntPtr Local (JavaObject o) { var h = NewRef (o); if (h != IntPtr.Zero) locals.Add (h); return h; }
			var parameters = m.Native.Method.GetParameters ();
			var call = new object [args.Length + 2];
			call [0] = IntPtr.Zero;
			call [1] = Local (self);
			for (int i = 0; i < args.Length; i++)
				call [i + 2] = args [i] is JavaObject jo ? Local (jo) : args [i] == null && parameters [i + 2].ParameterType == typeof (IntPtr) ? IntPtr.Zero : args [i];
			try {
				var result = m.Native.DynamicInvoke (call);
				if (result is IntPtr h) {
					var r = Deref (h);
					DeleteRef (h);
					return r;
				}
				return result;
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			} finally {
				foreach (var h in locals)
					DeleteRef (h);
			}
		}

		// Method ids and signatures

		public static IntPtr MethodId (JavaClass cls, string name, string signature)
		{
			var key = name + "." + signature;
			if (cls.Find (key) == null)
				throw new Java.Lang.NoSuchMethodError ($"{cls.Name}.{key}");
			var id = methodIdsByKey.GetOrAdd (key, k => { var n = Interlocked.Increment (ref nextRef); methodIds [n] = k; return n; });
			return new IntPtr (id);
		}

		public static string MethodKey (IntPtr id) => methodIds [id.ToInt64 ()];

		/// <summary>The parameter type codes of a JNI signature: I, J, Z, B, C, S, F, D, or L for
		/// any reference.</summary>
		public static char [] Parameters (string key)
		{
			var sig = key.Substring (key.IndexOf ('('));
			var list = new List<char> ();
			for (int i = 1; sig [i] != ')'; i++) {
				char c = sig [i];
				if (c == '[' || c == 'L') {
					while (sig [i] == '[')
						i++;
					if (sig [i] == 'L')
						i = sig.IndexOf (';', i);
					c = 'L';
				}
				list.Add (c);
			}
			return list.ToArray ();
		}

		public static unsafe object [] Arguments (string key, long* values)
		{
			var types = Parameters (key);
			var args = new object [types.Length];
			for (int i = 0; i < types.Length; i++) {
				long v = values == null ? 0 : values [i];
				switch (types [i]) {
				case 'Z': args [i] = (v & 0xff) != 0; break;
				case 'I': args [i] = (int) v; break;
				case 'J': args [i] = v; break;
				case 'B': args [i] = (sbyte) v; break;
				case 'C': args [i] = (char) v; break;
				case 'S': args [i] = (short) v; break;
				case 'F': args [i] = BitConverter.Int32BitsToSingle ((int) v); break;
				case 'D': args [i] = BitConverter.Int64BitsToDouble (v); break;
				default: args [i] = Deref (new IntPtr (v)); break;
				}
			}
			return args;
		}

		public static string String (object value) => (value as JavaString)?.Value;
	}
}
