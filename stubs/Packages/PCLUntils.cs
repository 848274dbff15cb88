// Stand-in for the PCLUntils package (not served here): the JSON and object helpers the project
// calls, handing on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace PCLUntils.Json
{
	public static class JsonUntils
	{
		public static string ParseJson (object value) => JsonConvert.SerializeObject (value);

		public static T ParseObject<T> (string json) => JsonConvert.DeserializeObject<T> (json);
	}
}

namespace PCLUntils.Objects
{
	public static class ObjectUntils
	{
		/// <summary>Null, or a string with no characters.</summary>
		public static bool IsEmpty (object value) => value == null || (value is string s && s.Length == 0);

		public static bool IsNotEmpty (object value) => !IsEmpty (value);
	}
}
