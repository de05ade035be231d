/*
 * Looks up per-device numbers: GetDeviceResolution maps a DT member to an int, GetDeviceTypeID and
 * GetDeviceModelName convert between type names and integer codes, and GetDeviceModel classifies a
 * code by its last decimal digit. Unmatched inputs get a fixed fallback instead of an exception.
 */
namespace Shared.Models
{
	public class DTResolution
	{
		/// <summary>
		/// Only M6 (896), S7 (768), S5 (544) and S4 (448) differ; every other member, listed or
		/// not, yields 1024.
		/// </summary>
		public static int GetDeviceResolution(DT d)
		{
			int result;
			switch (d)
			{
			case DT.X3:
			case DT.X4:
				result = 1024;
				return result;
			case DT.M6:
				result = 896;
				return result;
			case DT.M7:
			case DT.S13:
			case DT.S15:
			case DT.G20:
			case DT.S20:
			case DT.M12:
				result = 1024;
				return result;
			case DT.M10:
			case DT.S10:
				result = 1024;
				return result;
			case DT.S7:
				result = 768;
				return result;
			case DT.S6:
				result = 1024;
				return result;
			case DT.S5:
				result = 544;
				return result;
			case DT.S4:
				result = 448;
				return result;
			}
			result = 1024;
			return result;
		}

		public static int GetDeviceTypeID(string DeviceTypeName)
		{
			// Upper-casing makes the match case-insensitive, so "s6l" gives 124; unknown names
			// give 0, and a null name throws.
			DeviceTypeName = DeviceTypeName.ToUpper();
			int result = 0;
			switch (DeviceTypeName)
			{
			case "S6L":
				result = 124;
				break;
			case "S4":
				result = 34;
				break;
			case "S5":
				result = 4;
				break;
			case "S6":
				result = 24;
				break;
			case "F6":
				result = 224;
				break;
			case "S7":
				result = 14;
				break;
			case "X3":
				result = 2;
				break;
			case "X4":
				result = 12;
				break;
			case "M6":
				result = 63;
				break;
			case "M7":
				result = 73;
				break;
			case "M10":
				result = 103;
				break;
			case "S10":
				result = 104;
				break;
			case "F4":
				result = 44;
				break;
			}
			return result;
		}

		/// <summary>
		/// Inverts GetDeviceTypeID for twelve codes, e.g. 63 gives "M6"; any other code gives
		/// "NONO".
		/// </summary>
		public static string GetDeviceModelName(int deviceType)
		{
			string result;
			switch (deviceType)
			{
			case 4:
				result = "S5";
				return result;
			case 14:
				result = "S7";
				return result;
			case 24:
				result = "S6";
				return result;
			case 34:
				result = "S4";
				return result;
			case 124:
				result = "S6L";
				return result;
			case 224:
				result = "F6";
				return result;
			case 2:
				result = "X3";
				return result;
			case 12:
				result = "X4";
				return result;
			case 63:
				result = "M6";
				return result;
			case 73:
				result = "M7";
				return result;
			case 103:
				result = "M10";
				return result;
			case 104:
				result = "S10";
				return result;
			}
			result = "NONO";
			return result;
		}

		public static int GetDeviceModel(int deviceType)
		{
			int result;
			// 63 gives 3, 12 gives 2 and 104 gives 0. C# % keeps the sign, so -3 % 10 is -3 and a
			// negative code always returns 0.
			if (deviceType % 10 == 1)
			{
				result = 1;
				return result;
			}
			if (deviceType % 10 == 2)
			{
				result = 2;
				return result;
			}
			if (deviceType % 10 == 3)
			{
				result = 3;
				return result;
			}
			result = 0;
			return result;
		}

		/// <summary>
		/// Enum.Parse accepts the number as text; a value with no named member comes back as its
		/// digits, e.g. 999 gives "999", and a non-enum T throws.
		/// </summary>
		public static string ConvertEnumToString<T>(int itemValue)
		{
			return System.Enum.Parse(typeof(T), itemValue.ToString()).ToString();
		}
	}
}
