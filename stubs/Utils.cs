// Stand-in for the runtime library's utilities that the pages and procedures call: string, date
// and picture formatting, hidden fields, the message list, collections, SDTs, files and sessions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		/// <summary>Ordinal comparison that ignores trailing blanks.</summary>
		public static int StrCmp( string left, string right )
		{
			return string.CompareOrdinal(RTrim(left), RTrim(right));
		}

		/// <summary>The number rounded to the decimals, right-aligned in the length; asterisks when it does not fit.</summary>
		public static string Str( decimal value, int length, int decimals )
		{
			string text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
			return text.Length > length ? new string('*', length) : text.PadLeft(length);
		}

		public static string LTrimStr( decimal value, int length, int decimals )
		{
			return Str(value, length, decimals).TrimStart();
		}

		public static string RTrim( string value )
		{
			return (value ?? "").TrimEnd();
		}

		public static string Trim( string value )
		{
			return (value ?? "").Trim();
		}

		public static string Upper( string value )
		{
			return (value ?? "").ToUpper();
		}

		public static string NewLine( )
		{
			return "\r\n";
		}

		public static string StringReplace( string value, string oldValue, string newValue )
		{
			return (value ?? "").Replace(oldValue, newValue);
		}
	}

	public static class DateTimeUtil
	{
		public static DateTime Now( GxContext context )
		{
			DateTime now = DateTime.Now;
			return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
		}

		public static DateTime ResetTime( DateTime value )
		{
			return value.Date;
		}

		/// <summary>The database's CURRENT_DATE, through the data store given.</summary>
		public static DateTime ServerDate( GxContext context, IDataStoreProvider dataStore )
		{
			return dataStore.serverDate();
		}
	}

	public class LocalUtil
	{
		/// <summary>Pictures 99/99/99 (dd/mm/yy) and 99/99/99 99:99; an empty date gives blanks.</summary>
		public string Format( DateTime value, string picture )
		{
			if ( value == DateTime.MinValue )
				return picture.Replace('9', ' ');
			return value.ToString(picture.Length > 8 ? "dd/MM/yy HH:mm" : "dd/MM/yy", CultureInfo.InvariantCulture);
		}

		/// <summary>Numeric pictures: 9 a digit, Z a digit shown blank while it is a leading zero.</summary>
		public string Format( decimal value, string picture )
		{
			int point = picture.IndexOf('.');
			int decimals = point < 0 ? 0 : picture.Length - point - 1;
			string digits = Math.Round(Math.Abs(value), decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
			if ( digits.Length > picture.Length )
				return new string('*', picture.Length);
			char[] chars = digits.PadLeft(picture.Length, '0').ToCharArray();
			for ( int i = 0; i < chars.Length - 1 && picture[i] == 'Z' && chars[i] == '0'; i++ )
				chars[i] = ' ';
			return (value < 0 ? "-" : "") + new string(chars);
		}

		public string Format( string value, string picture )
		{
			return value ?? "";
		}

		/// <summary>The date as dd/mm/yy (or dd/mm/yyyy) with the separator given; an empty date gives blanks.</summary>
		public string DToC( DateTime value, int yearDigits, string separator )
		{
			string format = "dd" + separator + "MM" + separator + (yearDigits == 2 ? "yy" : "yyyy");
			if ( value == DateTime.MinValue )
				return format.Replace('d', ' ').Replace('M', ' ').Replace('y', ' ');
			return value.ToString(format.Replace(separator, "'" + separator + "'"), CultureInfo.InvariantCulture);
		}
	}

	public static class GxWebStd
	{
		public static void gx_hidden_field( GxContext context, string name, string value )
		{
			context.httpAjaxContext.hidden[name] = value;
		}
	}

	/// <summary>The messages that a page answers.</summary>
	public class msglist
	{
		public readonly List<string> Items = new List<string>();

		public void addItem( string message )
		{
			Items.Add(message);
		}
	}

	/// <summary>A collection whose items are numbered from 1.</summary>
	public class GxSimpleCollection<T> : IEnumerable
	{
		protected readonly List<T> items = new List<T>();

		public int Count => items.Count;

		public void Add( T item )
		{
			items.Add(item);
		}

		public long GetNumeric( int index )
		{
			return Convert.ToInt64(items[index - 1]);
		}

		public string GetString( int index )
		{
			return Convert.ToString(items[index - 1]);
		}

		public IEnumerator GetEnumerator( )
		{
			return items.GetEnumerator();
		}
	}

	/// <summary>A collection of SDTs, numbered from 1.</summary>
	public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
	{
		public T Item( int index )
		{
			return items[index - 1];
		}
	}

	/// <summary>
	/// The base of the SDTs: their JSON form has one key per gxTpr_ property, named without the
	/// prefix.
	/// </summary>
	public abstract class GxUserType
	{
		public JObject ToJObject( )
		{
			var json = new JObject();
			foreach ( PropertyInfo property in GetType().GetProperties() )
			{
				if ( property.Name.StartsWith("gxTpr_") )
					json[property.Name.Substring(6)] = JToken.FromObject(property.GetValue(this));
			}
			return json;
		}

		public void FromJObject( JObject json )
		{
			foreach ( PropertyInfo property in GetType().GetProperties() )
			{
				JToken value = property.Name.StartsWith("gxTpr_") ? json[property.Name.Substring(6)] : null;
				if ( value != null )
					property.SetValue(this, value.ToObject(property.PropertyType));
			}
		}

		public string ToJSonString( )
		{
			return ToJObject().ToString(Newtonsoft.Json.Formatting.None);
		}

		public void FromJSonString( string json )
		{
			FromJObject(JObject.Parse(json));
		}
	}

	public class GxFile
	{
		public string Source { get; set; } = "";

		public GxSimpleCollection<string> ReadAllLines( string encoding )
		{
			var lines = new GxSimpleCollection<string>();
			foreach ( string line in File.ReadAllLines(Source, string.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding)) )
				lines.Add(line);
			return lines;
		}
	}

	public interface IGxSession
	{
		void Set( string key, string value );
		string Get( string key );
	}
}
