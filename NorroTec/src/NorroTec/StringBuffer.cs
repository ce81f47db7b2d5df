/*
 * Wraps a StringBuilder behind chainable append calls, and adds a format helper that turns a
 * "%.2f" marker into two-decimal output before String.Format.
 */
using System;

namespace NorroTec {
    public class StringBuffer {

	    private System.Text.StringBuilder sb;
	    public StringBuffer(int initCap) {
		    sb = new System.Text.StringBuilder(initCap);
	    }

	    public StringBuffer append(string str) {
		    sb.Append(str);
		    return this;
	    }

	    public StringBuffer appendInt(int val) {
		    sb.Append(val);
		    return this;
	    }

	    public string toString() {
		    return sb.ToString();
	    }

	    /// <summary>
	    /// Finds the first "%.2f" and takes the single digit after the nearest '{' before it as the
	    /// argument index. It replaces that argument with its decimal text rounded to two places
	    /// and removes every "%.2f". For example, "{0%.2f} kg" with 3.456 gives "3.46 kg". Errors
	    /// are printed and the argument is left as it was. The replacement is written into args, so
	    /// an array passed in directly is changed.
	    /// </summary>
	    public static string format(string str, params object[] args) {
		    int index = str.IndexOf("%.2f");
		    if (index > 0) {
			    try {
				    int lastIndex = str.LastIndexOf('{', index);
				    string index_str = str.Substring(lastIndex + 1, 1);
				    int arg_index = int.Parse(index_str);
				    object value = args[arg_index];
				    string value_str = Convert.ToDecimal(value).ToString("0.00");
				    args[arg_index] = value_str;
			    } catch (Exception ex) {
				    Console.WriteLine(ex);
			    }
			    str = str.Replace("%.2f", "");
		    }
		    return String.Format(str, args);
	    }
    }
}
