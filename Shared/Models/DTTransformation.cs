/*
 * Holds device lookups: a radius per DT member, a resolution per device name, and two
 * ConvertDeviceTypeToName overloads that fold variant kinds into base kinds. The int overload
 * takes the DT member's name as text and rewrites it through an ordered chain of substring
 * replacements; the DT overload maps a fixed set of members directly.
 */
namespace Shared.Models
{
	public class DTTransformation
	{
		/// <summary>
		/// Seven members have a radius; any other DT returns 0.0.
		/// </summary>
		public static double GetDeviceRadius(DT d)
		{
			double result;
			switch (d)
			{
			case DT.X3:
				result = 339.0;
				return result;
			case DT.X4:
				result = 362.5;
				return result;
			case DT.M6:
				result = 339.0;
				return result;
			case DT.M7:
				result = 362.5;
				return result;
			case DT.M10:
				result = 500.0;
				return result;
			case DT.S7:
				result = 500.0;
				return result;
			case DT.S10:
				result = 500.0;
				return result;
			}
			result = 0.0;
			return result;
		}

		/// <summary>
		/// Keyed by upper-cased name and separate from DTResolution's table: S6 gives 612 here but
		/// 1024 from DTResolution.GetDeviceResolution(DT.S6). Unknown names give 1024, and a null
		/// name throws.
		/// </summary>
		public static int GetDeviceResolution(string DeviceType)
		{
			string text = DeviceType.ToUpper();
			int result;
			switch (text)
			{
			case "X3":
			case "X4":
			case "M7":
			case "S10":
			case "D8":
				result = 1024;
				return result;
			case "M6":
			case "S9":
				result = 896;
				return result;
			case "S4":
				result = 448;
				return result;
			case "S5":
				result = 544;
				return result;
			case "S50":
				result = 512;
				return result;
			case "S6":
				result = 612;
				return result;
			case "S6L":
				result = 704;
				return result;
			case "S7":
				result = 768;
				return result;
			case "S15":
			case "G15":
				result = 1792;
				return result;
			case "S20":
			case "G20":
				result = 1024;
				return result;
			}
			result = 1024;
			return result;
		}

		public static string ConvertEnumToString<T>(int itemValue)
		{
			return System.Enum.Parse(typeof(T), itemValue.ToString()).ToString();
		}

		public static string ConvertDeviceTypeToName(int itemValue)
		{
			// A number with no DT name yields its digits, which none of the replacements touch.
			string text = DTTransformation.ConvertEnumToString<DT>(itemValue);
			text = text.Replace("F100", "S10").Replace("S100B", "S10").Replace("S100C", "S10");
			// Must run before the F6 and F7 replacements, otherwise F65 would become S65 and F75
			// would become S75.
			text = text.Replace("F65", "M6").Replace("F75", "M7").Replace("M6B", "M6").Replace("M7B", "M7").Replace("M6C", "M6").Replace("M7C", "M7");
			text = text.Replace("F4", "S4").Replace("S4B", "S4").Replace("S4C", "S4").Replace("F6", "S6").Replace("S6B", "S6").Replace("S6C", "S6");
			text = text.Replace("F5", "S5").Replace("S5B", "S5").Replace("S5C", "S5").Replace("F7", "S7").Replace("S7B", "S7").Replace("S7C", "S7");
			// Trace: "S5SB" passes the S5B replacement untouched, since S5B is not a substring of
			// it, and becomes "S50" here; "S5A" also ends as "S50".
			text = text.Replace("S5SB", "S50").Replace("S5SC", "S50").Replace("S5S", "S50").Replace("S5A", "S50");
			text = text.Replace("S8A", "S8").Replace("S8B", "S8").Replace("S8C", "S8").Replace("S9A", "S9").Replace("S9B", "S9").Replace("S9C", "S9").Replace("S6LA", "S6L").Replace("S6LB", "S6L").Replace("S6LC", "S6L").Replace("D5A", "D5");
			text = text.Replace("S5S", "S50").Replace("S5A", "S50");
			return text;
		}

		/// <summary>
		/// Only the seven F members are remapped; any other member is returned as given.
		/// </summary>
		public static DT ConvertDeviceTypeToName(DT d)
		{
			DT result;
			switch (d)
			{
			case DT.F4:
				result = DT.S4;
				return result;
			case DT.F5:
				result = DT.S5;
				return result;
			case DT.F6:
				result = DT.S6;
				return result;
			case DT.F7:
				result = DT.S7;
				return result;
			case DT.F65:
				result = DT.M6;
				return result;
			case DT.F75:
				result = DT.M7;
				return result;
			case DT.F100:
				result = DT.S10;
				return result;
			}
			result = d;
			return result;
		}
	}
}
