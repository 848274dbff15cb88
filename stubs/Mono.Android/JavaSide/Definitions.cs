// Stand-in for the Java classes that the bindings call: each one written in C# from the binding's
// calls and registered here by its Java name.
using System;
using System.Collections.Generic;
using StandIn;

namespace JavaSide
{
	static class Definitions
	{
		internal static void Register (Dictionary<string, Func<JavaClass>> classes)
		{
			AndroidOs.Register (classes);
			Aidl.Register (classes);
			PrivilegedService.Register (classes);
			ShizukuApi.Register (classes);
		}
	}
}
