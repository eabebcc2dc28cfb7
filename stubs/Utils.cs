/* Stand-in for the GeneXus runtime (GeneXus.Utils), written from this project's callers.
   The empty date is DateTime.MinValue. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class TypeConstants
	{
		public const int BOOLEAN = 7;
		public const int DATE = 8;
		public const int STRING = 10;
	}

	public static class StringUtil
	{
		public static int StrCmp( string s1, string s2 )
		{
			return string.CompareOrdinal(s1, s2);
		}

		/* The number rounded to dec decimals, right-aligned in length characters. */
		public static string Str( decimal value, int length, int dec )
		{
			return Math.Round(value, dec).ToString("F" + dec, CultureInfo.InvariantCulture).PadLeft(length);
		}

		public static string Trim( string s )
		{
			return s.Trim();
		}

		public static string Upper( string s )
		{
			return s.ToUpperInvariant();
		}
	}

	public static class NumberUtil
	{
		/* The number a text holds, with decimalPoint as its decimal point; 0 when it holds none. */
		public static decimal Val( string s, string decimalPoint )
		{
			return decimal.TryParse(s.Trim().Replace(decimalPoint, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal value) ? value : 0;
		}
	}

	public static class DateTimeUtil
	{
		public static int Day( DateTime date )
		{
			return date.Day;
		}

		public static int Month( DateTime date )
		{
			return date.Month;
		}

		public static int Year( DateTime date )
		{
			return date.Year;
		}

		public static DateTime Today( IGxContext context )
		{
			return DateTime.Today;
		}

		/* A result before the smallest date is the empty date. */
		public static DateTime DAdd( DateTime date, int days )
		{
			return (date - DateTime.MinValue).TotalDays + days < 0 ? DateTime.MinValue : date.AddDays(days);
		}

		/* The last day of a month stays the last day of the month it moves to: 05_02 takes the end of the
		   month before as AddMth(DateEndOfMonth(d), -1). A result before the smallest date is the empty date. */
		public static DateTime AddMth( DateTime date, int months )
		{
			if ( date.Year * 12 + date.Month - 1 + months < 12 )
			{
				return DateTime.MinValue;
			}
			DateTime result = date.AddMonths(months);
			return date == DateEndOfMonth(date) ? DateEndOfMonth(result) : result;
		}

		public static DateTime DateEndOfMonth( DateTime date )
		{
			return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
		}

		/* The month's name in the language named by its ISO 639-2 code ("spa"). */
		public static string CMonth( DateTime date, string language )
		{
			CultureInfo culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures).First(c => c.ThreeLetterISOLanguageName == language);
			return culture.DateTimeFormat.GetMonthName(date.Month);
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	/* The base of the structured data types: ToJSonString writes their public properties in order,
	   collections as arrays, letters such as "Á" as they are. */
	public abstract class GxUserType
	{
		private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		protected IGxContext context;

		protected GxUserType( IGxContext context )
		{
			this.context = context;
		}

		public string ToJSonString( bool includeState, bool includeNonInitialized )
		{
			return JsonSerializer.Serialize(this, GetType(), JsonOptions);
		}
	}

	/* A collection of structured data types: Item is 1-based. */
	public class GXBaseCollection<T> : IEnumerable<T>
	{
		private List<T> items = new List<T>();

		public GXBaseCollection( IGxContext context, string type, string nameSpace )
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		/* The callers add at the end: index 0. */
		public void Add( T item, int index )
		{
			items.Add(item);
		}

		public T Item( int index )
		{
			return items[index - 1];
		}

		/* order names a property ("Total" for gxTpr_Total); in parentheses, largest first. Equal items keep their order. */
		public void Sort( string order )
		{
			PropertyInfo property = typeof(T).GetProperty("gxTpr_" + order.Trim('(', ')', ' '), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			items = (order.StartsWith("(") ? items.OrderByDescending(item => property.GetValue(item)) : items.OrderBy(item => property.GetValue(item))).ToList();
		}

		public IEnumerator<T> GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator( )
		{
			return GetEnumerator();
		}
	}
}
