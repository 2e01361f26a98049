/*
 * Turns string dictionaries and string arrays into one text form and back. The form is a
 * one-letter marker, then for each string a colon, its length in characters, a colon and the
 * string itself. Decoders skip the marker and the first colon, then read lengths and text in turn.
 * Dictionary strings alternate between key and value.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PlayerIOClient.Internal {

	internal class StringEncoder {

		static string MarkerStringDictionary = "A";
		static string MarkerStringArray = "B";

		public static Dictionary<string, string> DecodeStringDictionary(string input) {
			try {
				Dictionary<string, string> output = new Dictionary<string, string>();
				string key = null;
				int index = 2;
				while (index < input.Length) {
					//Read data size
					int sizeSep = input.IndexOf(":", index);
					int strSize = int.Parse(input.Substring(index, sizeSep - index));

					//Read data
					string str = input.Substring(sizeSep + 1, strSize);

					//Move forward
					index = sizeSep + 1 + strSize + 1;

					//Add to list
					if (key == null) {
						key = str;
					}
					else {
						// A repeated key overwrites the earlier value.
						output[key] = str;
						key = null;
					}
				}
				return output;
			}
			catch (Exception e) {
				// Any parse failure returns a single entry named error holding the exception text,
				// instead of throwing.
				return new Dictionary<string, string>() { { "error", e.ToString() } };
			}
		}

		public static string EncodeStringDictionary(Dictionary<string, string> input) {
			StringBuilder output = new StringBuilder(MarkerStringDictionary);
			if (input != null) {
				foreach (KeyValuePair<string, string> ip in input) {
					// Pairs with a null key or value are skipped, so they are absent after
					// decoding.
					if (ip.Key != null && ip.Value != null) {
						// Example: key "ab" with value "c" appends ":2:ab:1:c" after the marker.
						output.Append(":").Append(ip.Key.Length).Append(":").Append(ip.Key);
						output.Append(":").Append(ip.Value.Length).Append(":").Append(ip.Value);
					}
				}
			}
			return output.ToString();
		}

		public static string[] DecodeStringArray(string input) {
			List<string> output = new List<string>();
			int index = 2;
			while (index < input.Length) {
				//Read data size
				int sizeSep = input.IndexOf(":", index);
				int strSize = int.Parse(input.Substring(index, sizeSep - index));

				//Read data
				string str = input.Substring(sizeSep + 1, strSize);

				//Move forward
				index = sizeSep + 1 + strSize + 1;

				//Add to list
				output.Add(str);
			}

			return output.ToArray();
		}

		public static string EncodeStringArray(string[] input) {
			StringBuilder output = new StringBuilder(MarkerStringArray);
			if (input != null) {
				foreach (string ip in input) {
					output.Append(":").Append(ip.Length).Append(":").Append(ip);
				}
			}
			return output.ToString();
		}
	}
}
