// Stand-in for Microsoft.International.Converters.PinYinConverter (not served here): the Mandarin
// readings of a character, from the Unihan database that Debian's unicode-data package ships
// (kMandarin), written as plain letters and a tone number, e.g. "zhong1".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace Microsoft.International.Converters.PinYinConverter
{
	public class ChineseChar
	{
		public const string UnihanReadings = "/usr/share/unicode/Unihan_Readings.txt.bz2";

		static readonly Lazy<Dictionary<char, string []>> readings = new Lazy<Dictionary<char, string []>> (Load);

		/// <summary>Throws NotSupportedException for a character with no Mandarin reading.</summary>
		public ChineseChar (char ch)
		{
			if (!readings.Value.TryGetValue (ch, out var found))
				throw new NotSupportedException ($"'{ch}' is not a Chinese character the converter knows");
			Pinyins = new ReadOnlyCollection<string> (found);
		}

		public ReadOnlyCollection<string> Pinyins { get; }

		static Dictionary<char, string []> Load ()
		{
			var map = new Dictionary<char, string []> ();
			using var input = new BZip2InputStream (File.OpenRead (UnihanReadings));
			using var reader = new StreamReader (input, Encoding.UTF8);
			string line;
			while ((line = reader.ReadLine ()) != null) {
				var parts = line.Split ('\t');
				if (parts.Length < 3 || parts [1] != "kMandarin")
					continue;
				var code = Convert.ToInt32 (parts [0].Substring (2), 16);
				if (code <= char.MaxValue)
					map [(char) code] = parts [2].Split (' ').Select (Numbered).ToArray ();
			}
			return map;
		}

		/// <summary>"zhōng" becomes "zhong1"; a reading with no tone mark gets 5.</summary>
		static string Numbered (string reading)
		{
			int tone = 5;
			var letters = new StringBuilder ();
			foreach (var c in reading.Normalize (NormalizationForm.FormD)) {
				switch (c) {
				case '\u0304': tone = 1; break;
				case '\u0301': tone = 2; break;
				case '\u030C': tone = 3; break;
				case '\u0300': tone = 4; break;
				default: letters.Append (c); break;
				}
			}
			return letters.ToString ().Normalize (NormalizationForm.FormC) + tone;
		}
	}
}
