/*
 * Describes a configuration item: CfgItemSettingInfo<T> holds an id, a kind, an int status and a
 * list of SenseSettingInfo conditions, each a value with a comparison rule. T is bound to
 * ExtendSettingInfo, so Extend holds a MusicExtendSettingInfo, an AirExtendSettingInfo or any
 * other ExtendSettingInfo.
 */
using System.Collections.Generic;

namespace Shared.Models
{
	public class SenseSettingInfo
	{
		public enum TypeEnum
		{
			None,
			Temperature,
			Humidity,
			Luminosity
		}

		public enum RuleEnum
		{
			NONE,
			EQ,
			GT,
			LT
		}

		public string Id;

		public string Type;

		public float Val;

		public RuleEnum Rule;
	}

	public class ExtendSettingInfo
	{
	}

	public class MusicExtendSettingInfo : ExtendSettingInfo
	{
		public enum PlayTypeEnum
		{
			NONE,
			RANDOM,
			FIXED,
			CUSTOM
		}

		public enum EffectEnum
		{
			NONE,
			NORMAL,
			FADEIN,
			FADEOUT
		}

		public PlayTypeEnum PlayType;

		public string Song;

		public string Song0;

		public string Song1;

		public string Song2;

		public string Song3;

		public string Song4;

		public string Song5;

		public string Song6;

		public EffectEnum Effect;

		public int Duration;
	}

	public class AirExtendSettingInfo : ExtendSettingInfo
	{
		/// <summary>
		/// ModeEnum, WindEnum and WindDirEnum repeat AppliancesModel.ACModel's Model, Speed and
		/// Direction members in the same order, so their numbers match, e.g. WET is 3 in both.
		/// </summary>
		public enum ModeEnum
		{
			COOL,
			HOT,
			AUTO,
			WET,
			WIND,
			NONE
		}

		public enum WindEnum
		{
			AUTO,
			LOW,
			MIDDLE,
			HIGH,
			NONE
		}

		public enum TempEnum
		{
			NONE,
			AUTO,
			FIXED,
			RANGE
		}

		public enum WindDirEnum
		{
			WIND_LEFT_RIGHT,
			WIND_UP_DOWN,
			WIND_LEFT_GIGHT_UP_DOWN,
			WIND_OFF
		}

		public ModeEnum Mode;

		public WindEnum Wind;

		/// <summary>
		/// TempEnum starts at NONE, so an unset Temp reads NONE while an unset Mode reads COOL.
		/// </summary>
		public TempEnum Temp;

		public WindDirEnum WindDir;

		public int T;

		public int T0;

		public int T1;

		public int Duration;

		public int SwitchType;

		public int SwitchCondition;
	}

	public class CfgItemSettingInfo<T> where T : ExtendSettingInfo
	{
		public enum TypeEnum
		{
			NONE,
			LIGHT,
			CURTAIN,
			MUSIC,
			SENSOR,
			APPLIANCES
		}

		public string Id;

		public TypeEnum Type;

		public int Status;

		public List<SenseSettingInfo> Sense;

		public T Extend;
	}
}
