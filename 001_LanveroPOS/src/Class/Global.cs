/*
 * Static helpers shared across the POS. They read OleDb columns with type defaults, format and
 * parse dates, split and join pipe-delimited strings, unwrap exceptions, and build log text from
 * parameters. Other helpers reorder table-layout children, fetch the frequent-shop list from the
 * API, and send a test print to LPT1. DateTimeExtensions.MinDateTime (1900-01-01) is the shared
 * fallback: ToSafeDateTime and every string-to-date helper return it on failure and clamp earlier
 * dates up to it. Callers can therefore test for "no date" with CompareMinTime.
 */
using log4net;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lanvero.POS.Class
{
	/// <summary>
	/// On DBNull, each reader returns a fixed default: "", 0, false or MinDateTime. The ordinal
	/// overloads let conversion errors propagate. The column-name overloads swallow only the
	/// IndexOutOfRangeException that GetOrdinal throws for an unknown column.
	/// </summary>
	public static class OleDbExtensions
	{
		/// <summary>
		/// Safely gets a string from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="ordinal">The ordinal.</param>
		/// <returns>A <see cref="System.String"/></returns>
		public static string ToSafeString(this OleDbDataReader reader, int ordinal)
		{
			string result = "";
			if (!reader.IsDBNull(ordinal))
			{
				object value = reader.GetValue(ordinal);
				// A value that is not a string goes through Convert.ToString, which formats
				// numbers and dates with the current culture.
				if (value.GetType() != typeof(string))
					result = Convert.ToString(value);
				else
					result = (string)value;
			}
			return result;
		}

		/// <summary>
		/// Safely gets a integer from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="ordinal">The ordinal.</param>
		/// <returns>A <see cref="System.Int32"/></returns>
		public static int ToSafeInteger(this OleDbDataReader reader, int ordinal)
		{
			int result = 0;
			if (!reader.IsDBNull(ordinal))
			{
				object value = reader.GetValue(ordinal);
				// Convert.ToInt32 rounds a double to the nearest even number, so 2.5 becomes 2. An
				// out-of-range Int64 throws OverflowException, which is not caught here.
				if (value.GetType() != typeof(int))
					result = Convert.ToInt32(value);
				else
					result = (int)value;
			}
			return result;
		}

		/// <summary>
		/// Safely gets a boolean from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="ordinal">The ordinal.</param>
		/// <returns>A <see cref="System.Boolean"/></returns>
		public static bool ToSafeBoolean(this OleDbDataReader reader, int ordinal)
		{
			bool result = false;
			if (!reader.IsDBNull(ordinal))
			{
				object value = reader.GetValue(ordinal);
				// Numeric values convert as nonzero means true, so 1 gives true. A string converts
				// only if it is "True" or "False", ignoring case; anything else throws.
				if (value.GetType() != typeof(bool))
					result = Convert.ToBoolean(value);
				else
					result = (bool)value;
			}
			return result;
		}

		/// <summary>
		/// Safely gets a datetime from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="ordinal">The ordinal.</param>
		/// <returns>A <see cref="System.DateTime"/></returns>
		public static DateTime ToSafeDateTime(this OleDbDataReader reader, int ordinal)
		{
			// Starts at the 1900-01-01 floor, so DBNull, zero dates and unparsable text all come
			// back as MinDateTime rather than DateTime.MinValue.
			DateTime result	= DateTimeExtensions.MinDateTime;
			if (!reader.IsDBNull(ordinal))
			{
                        object value = reader.GetValue(ordinal);

                        if (value is DateTime)
            {
                result = (DateTime)value;
            }
            else
            {
                try
                {
                    // Zero-date text is skipped explicitly, and any other parse failure lands in
                    // the empty catch. Either way the floor value is kept.
                    string sz = value.ToString()?.Trim();
                    if (!string.IsNullOrEmpty(sz) && sz != "0000-00-00" && sz != "0000-00-00 00:00:00")
                    {
                        result = Convert.ToDateTime(sz);
                    }
                }
                catch
                {
                }
            }
                    }
			return result;
		}

		/// <summary>
		/// Safely gets a string from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="columnName">The Column Name.</param>
		/// <returns>A <see cref="System.String"/></returns>
		public static string ToSafeString(this OleDbDataReader reader, string columnName)
		{
			string result = "";
			try
			{
				// An unknown column name throws IndexOutOfRangeException here, and the catch turns
				// that into "". A conversion error still escapes the method.
				int ordinal = reader.GetOrdinal(columnName);
				if (!reader.IsDBNull(ordinal))
				{
					object value = reader.GetValue(ordinal);
					if (value.GetType() != typeof(string))
						result = Convert.ToString(value);
					else
						result = (string)value;
				}
			}
			catch (IndexOutOfRangeException ex)
			{
			}
			return result;
		}

		/// <summary>
		/// Safely gets a integer from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="columnName">The Column Name.</param>
		/// <returns>A <see cref="System.Int32"/></returns>
		public static int ToSafeInteger(this OleDbDataReader reader, string columnName)
		{
			int result = 0;
			try
			{
				int ordinal = reader.GetOrdinal(columnName);
				if (!reader.IsDBNull(ordinal))
				{
					object value = reader.GetValue(ordinal);
					if (value.GetType() != typeof(int))
						result = Convert.ToInt32(value);
					else
						result = (int)value;
				}
			}
			catch (IndexOutOfRangeException ex)
			{
			}
			return result;
		}

		/// <summary>
		/// Safely gets a boolean from the data reader.
		/// </summary>
		/// <param name="reader">The data reader.</param>
		/// <param name="columnName">The Column Name.</param>
		/// <returns>A <see cref="System.Boolean"/></returns>
		public static bool ToSafeBoolean(this OleDbDataReader reader, string columnName)
		{
			bool result = false;
			try
			{
				int ordinal = reader.GetOrdinal(columnName);
				if (!reader.IsDBNull(ordinal))
				{
					object value = reader.GetValue(ordinal);
					if (value.GetType() != typeof(bool))
						result = Convert.ToBoolean(value);
					else
						result = (bool)value;
				}
			}
			catch (IndexOutOfRangeException ex)
			{
			}
			return result;
		}
	}


	public static class DateTimeExtensions
	{
		private static string datetime_ko_format = "yyyy-MM-dd HH:mm:ss";
		private static string clock_mdhm_format = "MM.dd.(ddd) HH:mm";
		/// <summary>
		/// This value is the floor and fallback for every date helper in this class and for
		/// ToSafeDateTime.
		/// </summary>
		public static DateTime MinDateTime = new DateTime( 1900, 1, 1, 0, 0, 0);

         public static string ToDateString(this DateTime d)
        {
            return d.ToString("yyyy-MM-dd");
        }

        public static string ToAccessDateString(this DateTime d)
        {
            // In a custom format string, "/" is replaced by the current culture's date separator,
            // so the output is only slash-separated under cultures whose separator is "/".
            return d.ToString("MM/dd/yyyy");
        }

        public static string ToDateTimeString(this DateTime d)
		{
			return d.ToString(DateTimeExtensions.datetime_ko_format);
		}

		public static string ToClockTimeString( this DateTime d)
        {
			// "ddd" gives the abbreviated weekday name of the current culture inside the
			// parentheses.
			return d.ToString( DateTimeExtensions.clock_mdhm_format );
        }

		public static string ToYearDayString(this DateTime d)
        {
			return d.ToString("yyyy-MM-dd ddd");
        }

		

		/// <summary>
		/// Both strings must match "yyyy-MM-dd HH:mm:ss" exactly. A failed parse or a date before
		/// 1900 becomes MinDateTime, and the result is the sign of CompareTo. For example, "abc"
		/// compared with "" gives 0, because both become the floor.
		/// </summary>
		public static int CompareDateTime( this string s, string t)
		{
			if (!DateTime.TryParseExact(s, DateTimeExtensions.datetime_ko_format, null, System.Globalization.DateTimeStyles.None, out DateTime firstTime))
				firstTime = DateTimeExtensions.MinDateTime;

			if (firstTime < DateTimeExtensions.MinDateTime)
				firstTime = DateTimeExtensions.MinDateTime;

			if (!DateTime.TryParseExact(t, DateTimeExtensions.datetime_ko_format, null, System.Globalization.DateTimeStyles.None, out DateTime lastTime))
				lastTime = DateTimeExtensions.MinDateTime;

			if (lastTime < DateTimeExtensions.MinDateTime)
				lastTime = DateTimeExtensions.MinDateTime;

			return firstTime.CompareTo( lastTime);
		}
		
		/// <summary>
		/// Never negative: it returns 0 for any date at or before 1900-01-01 and a positive value
		/// otherwise, so it works as a "has a real date" test.
		/// </summary>
		public static int CompareMinTime( this DateTime s)
		{
			if (s < DateTimeExtensions.MinDateTime)
				s = DateTimeExtensions.MinDateTime;

			return s.CompareTo( DateTimeExtensions.MinDateTime);
		}

		/// <summary>
		/// Returns 0 when the text fails the exact format or is before 1900, and a positive value
		/// otherwise.
		/// </summary>
		public static int CompareMinTime( this string s)
		{
			if (!DateTime.TryParseExact(s, DateTimeExtensions.datetime_ko_format, null, System.Globalization.DateTimeStyles.None, out DateTime result))
				result = DateTimeExtensions.MinDateTime;

			if (result < DateTimeExtensions.MinDateTime)
				result = DateTimeExtensions.MinDateTime;

			return result.CompareTo( DateTimeExtensions.MinDateTime);
		}

		/// <summary>
		/// Uses the same exact format and floor as CompareDateTime, so "2024-1-5" (no zero padding)
		/// returns MinDateTime.
		/// </summary>
		public static DateTime ToDateTime( this string s)
		{
			if (!DateTime.TryParseExact(s, DateTimeExtensions.datetime_ko_format, null, System.Globalization.DateTimeStyles.None, out DateTime result))
				result = DateTimeExtensions.MinDateTime;

			if (result < MinDateTime)
				result = MinDateTime;

			return result;
		}

		/// <summary>
		/// Behaves like the overload above, but the caller supplies the exact format string.
		/// </summary>
		public static DateTime ToDateTime(this string s, string format)
		{
			if (!DateTime.TryParseExact(s, format, null, System.Globalization.DateTimeStyles.None, out DateTime result))
				result = DateTimeExtensions.MinDateTime;

			if (result < MinDateTime)
				result = MinDateTime;

			return result;
		}

		public static double ToDouble( this string s)
        {
			// Parses with the current culture, and any failure, including null, yields 0.0.
			if (!double.TryParse(s, out double d))
				d = 0.0;

			return d;
        }
	}

	public static class ExceptionExtensions
	{
		/// <summary>
		/// Returns te lastmost exception's message. Recusrsively gets the inner exceptions until it finds
		/// the last one and then extracts and returns its message.
		/// </summary>
		public static string InnerMessage(this Exception ex)
		{
			// Returns the message of the innermost exception, found by following InnerException
			// until it is null.
			return ex.InnerEx().Message;
		}

		/// <summary>
		/// Returns te lastmost exception. Recursivelt gets the inner exceptions until it finds the lastone.
		/// </summary>
		public static Exception InnerEx(this Exception ex)
		{
			while (ex.InnerException != null)
			{
				ex = ex.InnerException;
			}
			return ex;
		}
	}

	public static class StringExtenstions
	{
		public static bool IsNotEmpty(this string value)
		{
			return !IsEmpty(value);
		}

		public static bool IsEmpty(this string value)
		{
			// Whitespace counts as empty, so "  " returns true.
			return (value == null || string.IsNullOrEmpty(value.Trim()));
		}

		/// <summary>
		/// Returns "" when the object is not a string, is blank, or has no segment at that index.
		/// For example, "A|B" with index 1 gives "B", and with index 2 gives "".
		/// </summary>
		public static string SplitPipe( this object o, int index)
		{
			string result = "";
			if (o is string t && t.IsNotEmpty())
			{
				string[] list = t.Split('|');
				result = (list.Length > index) ? list[index] : "";
			}
			return result;
		}

		/// <summary>
		/// Keeps only the first segment and appends the number. For example, "A|B|C" with 5 gives
		/// "A|5", and a blank input gives "|5".
		/// </summary>
		public static string JoinPipe(this object o, int right)
        {
			string left = "";
			if (o is string t && t.IsNotEmpty())
			{
				string[] list = t.Split('|');
				left = (list.Length > 0) ? list[0] : "";
			}

			return left + "|" + right;
		}

		/// <summary>
		/// A receiver whose compile-time type is string binds to this overload, which does no
		/// splitting. For example, "A|B" with 5 gives "A|B|5".
		/// </summary>
		public static string JoinPipe( this string left, int right)
        {
			return left + "|" + right;
        }

		/// <summary>
		/// A non-string or blank input gives -1. A missing segment or a non-integer segment gives
		/// 0. For example, "3|x" with index 1 gives 0.
		/// </summary>
		public static int SplitInteger( this object o, int index)
		{
			int result = -1;
			if (o is string t && t.IsNotEmpty())
			{
				string[] list = t.Split( '|');
				result = (list.Length > index) ? ToInteger(list[index]) : 0;
			}

			return result;
		}


		public static int ToInteger( this string s)
		{
			if (!int.TryParse(s, out int result))
				result = 0;

			return result;
		}

		public static bool ToBoolean( this string s)
		{
			if (!bool.TryParse(s, out bool result))
				result = false;

			return result;
		}

		public static int ToMinutes( this string s)
        {
			// Strips every "분" character before parsing. For example, "15분" gives 15, while "1시간"
			// fails to parse and gives 0.
			string t = System.Text.RegularExpressions.Regex.Replace(s, "[분]", "");
			if (!int.TryParse( t, out int minutes))
				minutes = 0;

			return minutes;
		}

		public static string ToMinutes( this int v)
        {
			// This is the inverse of the string ToMinutes: 15 becomes "15분".
			return $"{v}분";
        }

		public static string ConvertToString(this NameValueCollection collection)
		{
			// Builds "key: value" pairs separated by ", ", then cuts the trailing separator. For
			// example, {a=1, b=2} gives "a: 1, b: 2", and an empty collection gives "".
			StringBuilder strBui = new StringBuilder();
			foreach (string key in collection.AllKeys)
			{
				// 비밀번호와 접속 토큰은 로그에 남기지 않음
				string value = key == "mb_pass" || key == "AccessToken" ? "****" : collection[key];
				strBui.Append(string.Format("{0}: {1}, ", key, value));
			}
			if (strBui.Length > 2)
			{
				strBui.Length -= 2;
			}
			return strBui.ToString();
		}

		/// <summary>
		/// A null or empty list gives "". Parameter values are written as they are, without the
		/// masking that the NameValueCollection overload applies.
		/// </summary>
		public static string ConvertToString(this List<OleDbParameter> collection)
		{
			StringBuilder strBui = new StringBuilder();
			if (collection != null)
			{
				foreach (var item in collection)
				{
					strBui.Append(string.Format("{0}: {1}, ", item.ParameterName, item.Value));
				}
				if (strBui.Length > 2)
				{
					strBui.Length -= 2;
				}
			}
			return strBui.ToString();
		}

	}


	public static class ControlExtenstions
	{
		public static int RemoveAll( this TableLayoutControlCollection controls)
		{
			int n = 0;

			// Iterates over a ToList snapshot because removing from the live collection while
			// enumerating it would break the enumeration. Only controls with a non-null Tag are
			// removed, and the count of removed controls is returned.
			foreach(var control in controls.Cast<Control>().ToList())
			{
				if (control.Tag != null)
				{
					controls.Remove( control);
					++n;
				}
			}

			return n;
		}

		public static void Append(this TableLayoutControlCollection controls, Control control)
		{
			controls.Add( control);
			// Add already places the control last. SetChildIndex then fixes its position in the
			// collection order: last here, first in Insert.
			controls.SetChildIndex( control, controls.Count - 1);
		}

		public static void Insert(this TableLayoutControlCollection controls, Control control)
        {
			controls.Add( control);
			controls.SetChildIndex( control, 0);
		}
	}

	internal static class MFrequent
	{
		private static ILog _logger = LogManager.GetLogger(typeof(MFrequent));

		/// <summary>
		/// Returns the first list entry only when resultMsg is "ok". A non-ok result, an empty or
		/// null list, or any exception (logged) all give null.
		/// </summary>
		public static async System.Threading.Tasks.Task<Data.Entity.CMK118.Data> GetFrequentList()
        {
			try
			{
				var response = await Helper.MSingleton.ApiRequest.cmk118_frequent_list();
				if (response.data.resultMsg == "ok")
				{
					return response.data.list?.FirstOrDefault();
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex.ToString());
			}

			return null;
		}

		public static async System.Threading.Tasks.Task<Data.Entity.CMK118.ShopData> GetFrequentInfo(string sp_idx)
		{
			try
			{
				var response = await Helper.MSingleton.ApiRequest.cmk118_frequent_list(sp_idx);
				if (response.data.resultMsg == "ok")
				{
					// Returns only the entry whose sp_idx equals the argument, so a response that
					// lacks that shop gives null.
					return response.data.default_shop_list?.FirstOrDefault(x => x.sp_idx == sp_idx);
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex.ToString());
			}

			return null;
		}
	}

	/// <summary>
	/// Sends a fixed two-line ASCII test text to the LPT1 port through a raw kernel32 handle.
	/// </summary>
	public class MLPTSetting
	{
		private ILog _logger = LogManager.GetLogger(typeof(MLPTSetting));

		[DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
		private static extern SafeFileHandle CreateFile(
			string lpFileName,
			FileAccess dwDesiredAccess,
			uint dwShareMode,
			IntPtr lpSecurityAttributes,
			FileMode dwCreationDisposition,
			uint dwFlagsAndAttributes,
			IntPtr hTemplateFile);

		public bool Print()
		{
			bool result = false;
			// The line break is carriage return (13) followed by line feed (10).
			string lineBreak = Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString();
			string PrinterText = "Hello World!" + lineBreak + "Enjoy Printing...";
			try
			{
				byte[] rawBytes = Encoding.ASCII.GetBytes(PrinterText);
				// Share mode 0 requests exclusive access, so opening fails if another process
				// holds the port. An invalid handle returns false without logging, while a thrown
				// exception is logged and also gives false.
				SafeFileHandle LPTPort = CreateFile("LPT1:", FileAccess.Write, 0, IntPtr.Zero, FileMode.Open, 0, IntPtr.Zero);
				if (!LPTPort.IsInvalid)
				{
					using (FileStream lpt = new FileStream(LPTPort, FileAccess.ReadWrite))
					{
						lpt.Write(rawBytes, 0, rawBytes.Length);
						lpt.Close();
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				_logger.Error("", ex);
			}

			return result;
		}
	}
}
