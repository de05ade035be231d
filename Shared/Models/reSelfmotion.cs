/*
 * Models an automation as a tree. A reSelfmotion owns its Units. Each reSelfmotionUnit owns lists
 * of triggers and actions and one reSelfmotionRule. Each trigger's Criteria decides which
 * SelfmotionTriggerConfig subclass CreateConfig builds for it. The trigger and action config
 * classes turn their values into short display text through ToString, and the trigger configs show
 * 未设置 when there is nothing to display. The collections and the Rule are created along with their
 * owner, so a new object can be filled without null checks.
 */
using Shared.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Shared.Models
{
    /// <summary>
    /// 对应表 D_Selfmotion
    /// </summary>
    public class reSelfmotion
    {
        public int Id;
        public int HouseBe_Id;
        public int UserBe_Id;
        public string Name;
        public int Status;
        public System.DateTime Created;
        public System.DateTime Updated;
        public string Remarks;
        public string Attr1;
        public string Attr2;
        public string Attr3;
        public string Attr4;
        public string Attr5;

        /// <summary>
        /// Units starts as an empty list, so Add works on a new reSelfmotion without first
        /// assigning one.
        /// </summary>
        public IList<Shared.Models.reSelfmotionUnit> Units = new List<Shared.Models.reSelfmotionUnit>();
    }

    /// <summary>
    /// 对应表 D_Selfmotion_Unit
    /// </summary>
    public class reSelfmotionUnit
    {
        public int Id;
        public int Selfmotion_Id;
        public int Status;
        public int Sort;
        public string ConfigJSON;
        public string Attr1;
        public string Attr2;
        public string Attr3;
        public string Attr4;
        public string Attr5;

        //用于软件修改
        public string Name {get;set;}

        //以下是需要查询 Trigger 和 Action 表后关联生成的项目
        public IList<Shared.Models.reSelfmotionTrigger> Triggers = new List<Shared.Models.reSelfmotionTrigger>();
        /// <summary>
        /// Triggers and Actions both start as empty lists. Rule starts as a default
        /// reSelfmotionRule whose fields are all 0 or null, so Rule is not null on a new unit.
        /// </summary>
        public IList<Shared.Models.reSelfmotionAction> Actions = new List<Shared.Models.reSelfmotionAction>();
        public Shared.Models.reSelfmotionRule Rule = new reSelfmotionRule();
    }

    /// <summary>
    /// 对应表 D_Selfmotion_Trigger
    /// </summary>
    public class reSelfmotionTrigger
    {
        /// <summary>
        /// Members are numbered from 0 in order: UNKOWN 0, RANGE 1, GT 2, LT 3, EQ 4, ONOFF 5,
        /// TIMER 6, COUNTDOWN 7, TIME 8. If these are stored as numbers, inserting or reordering
        /// members changes the meaning of saved values. Each Description attribute carries a
        /// Chinese and English label for display.
        /// </summary>
        public enum CriteriaEnum
        {
            [Description("未知/Unkown")]
            UNKOWN, [Description("范围/Range")]
            RANGE, [Description("大于/GT.")]
            GT, [Description("小于/LT.")]
            LT, [Description("等于/EQ.")]
            EQ, [Description("状态/ONOFF")]
            ONOFF, [Description("定时/Timer")]
            TIMER, [Description("计时/CountDown")]
            COUNTDOWN, [Description("时间/Time")]
            TIME
        }; 

        /// <summary>
        /// Numbered UNKOWN 0, NORMAL 1, TIMER 2, COUNTDOWN 3, TIME 4; the same rule applies about
        /// not reordering them.
        /// </summary>
        public enum TargetTypeEnum
        {
            [Description("未知")]
            UNKOWN, [Description("普通")]
            NORMAL, [Description("定时")]
            TIMER, [Description("计时")]
            COUNTDOWN, [Description("时间")]
            TIME
        };

        /// <summary>
        /// It has one member, STRING, with the value 0, which is also the default for a new
        /// trigger.
        /// </summary>
        public enum ValueTypeEnum
        {
            STRING
        };

        public int Id { get; set; }
        public int SelfmotionUnit_Id { get; set; }
        public int Target_Id { get; set; }
        public int Target_OP { get; set; }
        public string Target_Name { get; set; }
        public int Status { get; set; }
        public TargetTypeEnum TargetType { get; set; }
        public ValueTypeEnum ValueType { get; set; }
        public int Trigger { get; set; }
        public int Duration { get; set; }
        public CriteriaEnum Criteria { get; set; }
        public string ConfigJSON { get; set; }
        /// <summary>
        /// Val1 to Val7 are public double fields, not properties like the columns around them, so
        /// anything that reads only properties will skip them.
        /// </summary>
        public double Val1;
        public double Val2;
        public double Val3;
        public double Val4;
        public double Val5;
        public double Val6;
        public double Val7;
        public string Attr1 { get; set; }
        public string Attr2 { get; set; }
        public string Attr3 { get; set; }
        public string Attr4 { get; set; }
        public string Attr5 { get; set; }

        /// <summary>
        /// No code in this class fills Config; SelfmotionTriggerConfig.CreateConfig builds an empty
        /// config that matches a given Criteria.
        /// </summary>
        public SelfmotionTriggerConfig Config { get; set; }
    }

    public class SelfmotionTriggerConfig
    {
        /// <summary>
        /// The base class shows 未设置, which is what CreateConfig returns for UNKOWN and for any
        /// value outside the enum.
        /// </summary>
        public override string ToString()
        {
            return "未设置";
        }

        /**
         * 静态函数，根据判定条件生成对应的配置类
         */
        public static SelfmotionTriggerConfig CreateConfig(reSelfmotionTrigger.CriteriaEnum criteria)
        {
            SelfmotionTriggerConfig result = null;
            // RANGE maps to the Range config. GT, LT, EQ and COUNTDOWN map to Normal. ONOFF maps
            // to ONOFF. TIMER and TIME both map to Time. Every branch assigns, so the result is
            // never null, and every generic config is built with T as string.
            switch (criteria)
            {
                case reSelfmotionTrigger.CriteriaEnum.RANGE: result = new SelfmotionTriggerConfig4Range<string>(); break;
                case reSelfmotionTrigger.CriteriaEnum.GT:
                case reSelfmotionTrigger.CriteriaEnum.LT:
                case reSelfmotionTrigger.CriteriaEnum.EQ: result = new SelfmotionTriggerConfig4Normal<string>(); break;
                case reSelfmotionTrigger.CriteriaEnum.ONOFF: result = new SelfmotionTriggerConfig4ONOFF<string>(); break;
                case reSelfmotionTrigger.CriteriaEnum.TIMER: result = new SelfmotionTriggerConfig4Time<string>(); break;
                case reSelfmotionTrigger.CriteriaEnum.COUNTDOWN: result = new SelfmotionTriggerConfig4Normal<string>(); break;
                case reSelfmotionTrigger.CriteriaEnum.TIME: result = new SelfmotionTriggerConfig4Time<string>(); break;
                default:
                    result = new SelfmotionTriggerConfig();
                    break;
            }
            return result;        
        }
    }

    /// <summary>
    /// Shows Val1 as text. With T as string, a Val1 of 25 shows as 25, while a null or empty Val1
    /// shows as 未设置.
    /// </summary>
    public class SelfmotionTriggerConfig4Normal<T> : SelfmotionTriggerConfig
    {
        public T Val1;

        public override string ToString()
        {
            string result = "";
            if (Val1 != null) result += Val1;
            if (result == "") result = "未设置";
            return result;
        }
    }

    /// <summary>
    /// Joins the two bounds with a comma: 10 and 20 give 10,20. Val1 alone still leaves its comma,
    /// as in 10, and Val2 alone gives 20. If both are null, the text is 未设置.
    /// </summary>
    public class SelfmotionTriggerConfig4Range<T> : SelfmotionTriggerConfig
    {
        public T Val1;
        public T Val2;

        public override string ToString()
        {
            string result = "";
            if (Val1 != null) result += Val1 + ",";
            if (Val2 != null) result += Val2;
            if (result == "") result = "未设置";
            return result;
        }
    }

    /// <summary>
    /// Shows 开 only when ONOFF1's text is exactly 1, ON or True. A bool true also matches, because
    /// its ToString gives True. Any other value, including null or lower-case on, shows as 关, so an
    /// unset value displays as off.
    /// </summary>
    public class SelfmotionTriggerConfig4ONOFF<T> : SelfmotionTriggerConfig
    {
        public T ONOFF1;

        public override string ToString()
        {
            string result = "关";
            if (ONOFF1?.ToString() == "1" || ONOFF1?.ToString() == "ON" || ONOFF1?.ToString() ==  "True") result = "开";
            if (result == "") result = "未设置";
            return result;
        }
    }

    /// <summary>
    /// ONOFF1 to ONOFF7 stand for Sunday through Saturday in that order. Only the text 1 counts
    /// here, unlike the ONOFF config. Each selected day adds its name and a comma, then Val1 with a
    /// comma, then Val2. For example, ONOFF2 and ONOFF6 set to 1 with Val1 08:00 and no Val2 give
    /// 周一,周五,08:00,.
    /// </summary>
    public class SelfmotionTriggerConfig4Time<T> : SelfmotionTriggerConfig
    {
        public T Val1;
        public T Val2;
        public T ONOFF1;
        public T ONOFF2;
        public T ONOFF3;
        public T ONOFF4;
        public T ONOFF5;
        public T ONOFF6;
        public T ONOFF7;

        public override string ToString()
        {
            string result = "";
            if (ONOFF1?.ToString() == "1") result += "周日,";
            if (ONOFF2?.ToString() == "1") result += "周一,";
            if (ONOFF3?.ToString() == "1") result += "周二,";
            if (ONOFF4?.ToString() == "1") result += "周三,";
            if (ONOFF5?.ToString() == "1") result += "周四,";
            if (ONOFF6?.ToString() == "1") result += "周五,";
            if (ONOFF7?.ToString() == "1") result += "周六,";
            if (Val1 != null) result += Val1 + ",";
            if (Val2 != null) result += Val2;
            if (result == "") result = "未设置";
            return result;
        }
    }

    /// <summary>
    /// 表 D_Selfmotion_Action
    /// </summary>
    public class reSelfmotionAction
    {
        /// <summary>
        /// Members are numbered in order from UNKOWN 0, SCENE 1 and DEVICE 2 up to NOTIFICATION 20,
        /// SMS 21 and EMAIL 22. Adding a member anywhere before the end shifts every value after
        /// it. Only some members carry a Description attribute.
        /// </summary>
        public enum TargetTypeEnum
        {
            [Description("未知")]
            UNKOWN, [Description("情景")]
            SCENE, [Description("普通设备")]
            DEVICE ,
            LIGHTADJ ,
            LIGHTADJ1,
            LIGHTADJ2,
            LIGHTADJ3,
            AIR,
            AIR1,
            AIR2,
            AIR3,
            MULTIMEDIA,
            MULTIMEDIA1,
            MULTIMEDIA2,
            MULTIMEDIA3,
            UNDEFINED1,
            UNDEFINED2,
            UNDEFINED3,
            UNDEFINED4,
            UNDEFINED5,
            [Description("通知")]
            NOTIFICATION, [Description("短信")]
            SMS, [Description("邮件")]
            EMAIL
        }

        public int Id { get; set; }
        public int SelfmotionUnit_Id { get; set; }
        public int Target_Id { get; set; }
        public int Target_OP { get; set; }
        public string Target_Name { get; set; }
        public int Status { get; set; }
        public TargetTypeEnum TargetType { get; set; }
        public string ConfigJSON { get; set; }
        /// <summary>
        /// As on the trigger, Val1 to Val7 are public fields rather than properties.
        /// </summary>
        public double Val1;
        public double Val2;
        public double Val3;
        public double Val4;
        public double Val5;
        public double Val6;
        public double Val7;
        public string Attr1;
        public string Attr2;
        public string Attr3;
        public string Attr4;
        public string Attr5;

        //得到操作类
        public SelfmotionActionConfig Config { get; set; }
    }

    /// <summary>
    /// The base class shows 未知. Each subclass shows or holds the values for one kind of action, and
    /// nothing in this class ties a subclass to a TargetType.
    /// </summary>
    public class SelfmotionActionConfig
    {
        public override string ToString()
        {
            return "未知";
        }
    }

    /// <summary>
    /// Carries no values and always shows 情景.
    /// </summary>
    public class SelfmotionActionConfig4Scene : SelfmotionActionConfig
    {
        public override string ToString()
        {
            return "情景";
        }
    }

    public class SelfmotionActionConfig4Normal : SelfmotionActionConfig
    {
        public int Status;
        public override string ToString()
        {
            // A Status of 0 shows 关; any other value, including a negative one, shows 开.
            return Status == 0 ? "关" : "开";
        }
    }

    /// <summary>
    /// Holds four integer settings: Temp, Mode, Wind and WindDir. It does not override ToString, so
    /// it displays the base text 未知.
    /// </summary>
    public class SelfmotionActionConfig4Air : SelfmotionActionConfig
    {
        public int Temp;
        public int Mode;
        public int Wind;
        public int WindDir;
    }

    /// <summary>
    /// This is the one rule owned by each reSelfmotionUnit. R4True, R4False, Timeout and Limit are
    /// public int fields that start at 0.
    /// </summary>
    public class reSelfmotionRule
    {
        public int Id { get; set; }
        public int SelfmotionUnit_Id { get; set; }
        public int Status { get; set; }
        public int R4True;
        public int R4False;
        public int Timeout;
        public int Limit;
        public string Attr1;
        public string Attr2;
        public string Attr3;
        public string Attr4;
        public string Attr5;
    }
}
