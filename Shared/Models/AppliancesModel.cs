/*
 * Defines enum vocabularies for appliance commands: Type names the appliance kind, and a nested
 * class per kind holds an int Index with that kind's stats enum, while ACModel splits its settings
 * into stats, temp, model, speed and direction. The classes hold data only. No enum gives explicit
 * values, so each member's number is its position counting from zero.
 */
namespace Shared.Models
{
	public class AppliancesModel
	{
		/// <summary>
		/// Other is 0, AC 1, TV 2, STB 3, FAN 4, PRJ 5, TVN 6 and AP 7.
		/// </summary>
		public enum Type
		{
			Other,
			AC,
			TV,
			STB,
			FAN,
			PRJ,
			TVN,
			AP
		}

		public class ACModel
		{
			public enum Stats
			{
				NONE,
				OPEN,
				CLOSE
			}

			/// <summary>
			/// TEMPn has the number n minus 16, so TEMP20 is 4 and TEMP30 is 14; NONE comes last at
			/// 15 rather than first as in Stats.
			/// </summary>
			public enum Temp
			{
				TEMP16,
				TEMP17,
				TEMP18,
				TEMP19,
				TEMP20,
				TEMP21,
				TEMP22,
				TEMP23,
				TEMP24,
				TEMP25,
				TEMP26,
				TEMP27,
				TEMP28,
				TEMP29,
				TEMP30,
				NONE
			}

			public enum Model
			{
				COOL,
				HOT,
				AUTO,
				WET,
				WIND,
				NONE
			}

			public enum Speed
			{
				AUTO,
				LOW,
				MIDDLE,
				HIGH,
				NONE
			}

			public enum Direction
			{
				WIND_LEFT_RIGHT,
				WIND_UP_DOWN,
				WIND_LEFT_GIGHT_UP_DOWN,
				WIND_OFF
			}

			public int Index
			{
				get;
				set;
			}

			public AppliancesModel.ACModel.Stats stats
			{
				get;
				set;
			}

			/// <summary>
			/// Defaults to TEMP16, the zero member, not NONE; likewise model, speed and direction
			/// default to COOL, AUTO and WIND_LEFT_RIGHT, while stats defaults to NONE.
			/// </summary>
			public AppliancesModel.ACModel.Temp temp
			{
				get;
				set;
			}

			public AppliancesModel.ACModel.Model model
			{
				get;
				set;
			}

			public AppliancesModel.ACModel.Speed speed
			{
				get;
				set;
			}

			public AppliancesModel.ACModel.Direction direction
			{
				get;
				set;
			}
		}

		public class TVModel
		{
			/// <summary>
			/// OPEN is 1 and VOLUMEADD 6, and the digits run from ZERO at 20 to NINE at 29, so
			/// digit d is 20 + d, e.g. FIVE is 25. STBModel.Stats and TVNModel.Stats list the same
			/// members in the same order, so their numbers agree.
			/// </summary>
			public enum Stats
			{
				NONE,
				OPEN,
				CLOSE,
				SOURCE,
				PROGRAMADD,
				PROGRAMREDUCE,
				VOLUMEADD,
				VOLUMEREDUCE,
				UP,
				DOWN,
				LEFT,
				RIGHT,
				CONFIRM,
				RETURN,
				MUTE,
				MENU,
				EXIT,
				HOME,
				I,
				M,
				ZERO,
				ONE,
				TWO,
				THREE,
				FOUR,
				FIVE,
				SIX,
				SEVEN,
				EIGHT,
				NINE,
				REVIEW,
				CHANNEL,
				SPARE1,
				SPARE2,
				SPARE3,
				SPARE4,
				SPARE5,
				SPARE6,
				SPARE7,
				SPARE8,
				SPARE9,
				SPARE10,
				SPARE11,
				SPARE12,
				SPARE13,
				SPARE14,
				SPARE16,
				SPARE17,
				SPARE18,
				SPARE19,
				SPARE20
			}

			public int Index
			{
				get;
				set;
			}

			public AppliancesModel.TVModel.Stats stats
			{
				get;
				set;
			}
		}

		public class STBModel
		{
			public enum Stats
			{
				NONE,
				OPEN,
				CLOSE,
				SOURCE,
				PROGRAMADD,
				PROGRAMREDUCE,
				VOLUMEADD,
				VOLUMEREDUCE,
				UP,
				DOWN,
				LEFT,
				RIGHT,
				CONFIRM,
				RETURN,
				MUTE,
				MENU,
				EXIT,
				HOME,
				I,
				M,
				ZERO,
				ONE,
				TWO,
				THREE,
				FOUR,
				FIVE,
				SIX,
				SEVEN,
				EIGHT,
				NINE,
				REVIEW,
				CHANNEL,
				SPARE1,
				SPARE2,
				SPARE3,
				SPARE4,
				SPARE5,
				SPARE6,
				SPARE7,
				SPARE8,
				SPARE9,
				SPARE10,
				SPARE11,
				SPARE12,
				SPARE13,
				SPARE14,
				SPARE16,
				SPARE17,
				SPARE18,
				SPARE19,
				SPARE20
			}

			public int Index
			{
				get;
				set;
			}

			public AppliancesModel.STBModel.Stats stats
			{
				get;
				set;
			}
		}

		public class FANModel
		{
		}

		public class PRJModel
		{
		}

		public class TVNModel
		{
			public enum Stats
			{
				NONE,
				OPEN,
				CLOSE,
				SOURCE,
				PROGRAMADD,
				PROGRAMREDUCE,
				VOLUMEADD,
				VOLUMEREDUCE,
				UP,
				DOWN,
				LEFT,
				RIGHT,
				CONFIRM,
				RETURN,
				MUTE,
				MENU,
				EXIT,
				HOME,
				I,
				M,
				ZERO,
				ONE,
				TWO,
				THREE,
				FOUR,
				FIVE,
				SIX,
				SEVEN,
				EIGHT,
				NINE,
				REVIEW,
				CHANNEL,
				SPARE1,
				SPARE2,
				SPARE3,
				SPARE4,
				SPARE5,
				SPARE6,
				SPARE7,
				SPARE8,
				SPARE9,
				SPARE10,
				SPARE11,
				SPARE12,
				SPARE13,
				SPARE14,
				SPARE16,
				SPARE17,
				SPARE18,
				SPARE19,
				SPARE20
			}

			public int Index
			{
				get;
				set;
			}

			public AppliancesModel.TVNModel.Stats stats
			{
				get;
				set;
			}
		}

		public class APModel
		{
			/// <summary>
			/// Only NONE, OPEN and CLOSE line up with the other Stats enums; MODE is 3, which is
			/// the number of SOURCE in TVModel.Stats.
			/// </summary>
			public enum Stats
			{
				NONE,
				OPEN,
				CLOSE,
				MODE,
				FAN,
				OXYGEN,
				UV_DISINFECTION,
				TIMING,
				COLD_WIND,
				WIND_SPEED,
				WIND_TYPE,
				WIND_DIRECTION,
				MOSQUITO_REPELLENT,
				SPARE1,
				SPARE2,
				SPARE3,
				SPARE4,
				SPARE5,
				SPARE6,
				SPARE7,
				SPARE8,
				SPARE9,
				SPARE10,
				SPARE11,
				SPARE12,
				SPARE13,
				SPARE14,
				SPARE16,
				SPARE17,
				SPARE18,
				SPARE19,
				SPARE20
			}

			public int Index
			{
				get;
				set;
			}

			public AppliancesModel.APModel.Stats stats
			{
				get;
				set;
			}
		}
	}
}
