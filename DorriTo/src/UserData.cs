/*
 * Keeps a process-wide string key/value store that mirrors a "user.data" text file, one key=value
 * entry per line. Load must run first: it sets the file path and fills the static dictionary that
 * every getter reads. Each setter updates the dictionary, then calls Save to rewrite the whole
 * file. Arrays are stored as one value joined by ',' or '|'.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using NorroTec;

namespace DorriTo
{
	public sealed class UserData
	{
		private static Dictionary<string,string> data = new Dictionary<string, string> ();
		private static string file;

		public static void Load (string userPath)
		{
			file = userPath + "/user.data";
			if(File.Exists(file))
			{
				string[] lines = File.ReadAllLines(file);
				for(int i=0; i<lines.Length; ++i)
				{
					string line = lines[i];
					try
					{
						// Splitting at the first '=' lets values contain '=', so "a=b=c" loads as
						// key "a", value "b=c"; lines with no '=' or an empty key are skipped.
						int split = line.IndexOf('=');
						if(split > 0)
						{
							string key = line.Substring(0,split);
							string val = line.Substring(split+1,line.Length - split - 1);
							// A repeated key makes Add throw; the exception is logged and the
							// first value kept.
							data.Add(key,val);
						}
					}catch(Exception ex)
					{
						TInspector.ShowSthInUnityConsole(ex.ToString());
					}
				}
			}
		}

		public static void Save ()
		{
			StringBuilder sb = new StringBuilder();
			foreach(KeyValuePair<string,string> item in data)
			{
				// Each entry ends in a newline, so a value holding a line break would load back as
				// separate lines.
				sb.Append(item.Key).Append("=").AppendLine (item.Value);
			}
			File.WriteAllText(file,sb.ToString());
		}

		public static string GetString(string key)
		{
			return GetString(key,"");
		}

		public static string GetString(string key,string defaultValue)
		{
			string ret = getVal(key);
			if(ret == null)
			{
				return defaultValue;
			}

			return ret;
		}

		public static void SetString(string key,string value)
		{
			if(data.ContainsKey(key))
			{
				data[key] = value;
			}
			else
			{
				data.Add(key,value);
			}
			Save();
		}

		private static string getVal(string key)
		{
			if(key == null)
			{
				return null;
			}
			string ret = null;
			if(data.TryGetValue(key,out ret))
			{
				return ret;
			}
			return null;
		}

		public static int[] GetIntArray(string key)
		{
			string val = getVal(key);
			if(JsonParseUtil.IsNullOrEmpty(val))
			{
				return new int[0];
			}

			// "3,5,7" becomes [3,5,7]; int.Parse throws on any piece that is not an integer.
			string[] arrs = getVal(key).Split(',');
			int[] ret = new int[arrs.Length];
			for(int i=0; i<ret.Length; ++i)
			{
				ret[i] = int.Parse(arrs[i]);
			}
			return ret;
		}

		public static void SetIntArray(string key,int[] value)
		{
			if(value == null)
			{
				return;
			}
			StringBuilder sb = new StringBuilder();
			// Appends each element but the last with a separator, then the last alone, so [3,5,7]
			// gives "3,5,7" and an empty array gives "".
			for(int i=0; i<value.Length-1; ++i)
			{
				sb.Append (value[i]).Append (",");
			}
			if(value.Length > 0)
			{
				sb.Append(value[value.Length-1]);
			}

			if(data.ContainsKey(key))
			{
				data[key] = sb.ToString();
			}
			else
			{
				data.Add(key,sb.ToString());
			}
			Save();
		}

		public static string[] GetStringArray(string key)
		{
			string val = getVal(key);
			if(JsonParseUtil.IsNullOrEmpty(val))
			{
				return new string[0];
			}
			
			// An element that contained '|' when saved comes back split into several elements.
			return getVal(key).Split('|');
		}
		
		public static void SetStringArray(string key,string[] value)
		{
			if(value == null)
			{
				return;
			}
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<value.Length-1; ++i)
			{
				sb.Append (value[i]).Append ("|");
			}
			if(value.Length > 0)
			{
				sb.Append(value[value.Length-1]);
			}
			
			if(data.ContainsKey(key))
			{
				data[key] = sb.ToString();
			}
			else
			{
				data.Add(key,sb.ToString());
			}
			Save();
		}
	}
}
