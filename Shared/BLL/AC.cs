/*
 * Converts an AC state (stats, temp, model, speed, direction) to and from one integer command
 * index, and edits the shared CurrentAC state. Indices 1 and 2 stand for the OPEN and CLOSE
 * states, and 483 to 487 are fixed codes for AUTO, WET and the three WIND speeds. Indices 3 to 482
 * pack the other states as temp*32 + model*16 + speed*4 + direction + 3. The Switch, Add and
 * Reduce methods change one field of CurrentAC and clear its stats but never touch Index. The
 * GetACIndex overloads recompute Index, IndexToStata decodes it, and SelectMergeCodeLength looks
 * it up in Appliances.CurrentMergeCodeLibrary.
 */
using static Shared.Models.AppliancesModel;
using System;
using System.Linq;
using System.Text;

namespace Shared.BLL
{
    public class AC
    {
        /// <summary>
        /// Shared state that the Switch, Add and Reduce methods edit in place; it must be assigned
        /// before any of them runs, or they throw NullReferenceException.
        /// </summary>
        public static ACModel CurrentAC;

        /// <summary>
        /// Returns the Length of the library entry whose instructionsID equals the state's index,
        /// or -1 when there is no library, its MergeModelId is not positive, or no entry matches.
        /// </summary>
        public static int SelectMergeCodeLength(ACModel ac)
        {
            // Recomputes Index in place, so the caller's object can change (WIND with AUTO speed
            // becomes LOW); a null argument is replaced by a fresh model instead of failing.
            ac = GetACIndex(ac);
            if (Appliances.CurrentMergeCodeLibrary == null)
            {
                return -1;
            }
            if (Appliances.CurrentMergeCodeLibrary.MergeModelId <= 0)
            {
                return -1;
            }
            // If several entries share the same instructionsID, the first one in CodeLibrary wins.
            var o = Appliances.CurrentMergeCodeLibrary.CodeLibrary.FirstOrDefault(t => t.instructionsID == ac.Index);
            if (o == null)
            {
                return -1;
            }
            return o.Length;
        }

        /// <summary>
        /// Takes a degree value; 16 through 30 inclusive are mapped by eCHNStringToTemp, and
        /// anything else returns false with temp unchanged.
        /// </summary>
        public static bool SwitchACTemp(int temp)
        {
            // stats is cleared before the range check, so even a rejected value drops a pending
            // OPEN or CLOSE state; the other Switch, Add and Reduce methods do the same.
            CurrentAC.stats = ACModel.Stats.NONE;
            if (temp >= 16 && temp <= 30)
            {
                CurrentAC.temp = BLL.AC.eCHNStringToTemp(temp);
            }
            else
            {
               return false;
            }
            return true;
        }

        public static bool AddACTemp()
        {
            // Moves the enum up one step and refuses at TEMP30, returning false without changing
            // temp.
            CurrentAC.stats = ACModel.Stats.NONE;
            if (CurrentAC.temp < ACModel.Temp.TEMP30)
            {
                CurrentAC.temp++;
            }
            else
            {
                return false;
            }
            return true;
        }

        public static bool ReduceACTemp()
        {
            CurrentAC.stats = ACModel.Stats.NONE;
            // Moves the enum down one step and refuses at TEMP16, returning false without changing
            // temp.
            if (CurrentAC.temp > ACModel.Temp.TEMP16)
            {
                CurrentAC.temp--;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cycles WIND_OFF -&gt; WIND_LEFT_RIGHT -&gt; WIND_UP_DOWN -&gt; WIND_LEFT_GIGHT_UP_DOWN
        /// -&gt; WIND_OFF; any other value returns false and is left as it is.
        /// </summary>
        public static bool SwitchACDirection()
        {
            CurrentAC.stats = ACModel.Stats.NONE;
            switch (CurrentAC.direction)
            {
                case ACModel.Direction.WIND_OFF:
                    CurrentAC.direction = ACModel.Direction.WIND_LEFT_RIGHT;
                    break;
                case ACModel.Direction.WIND_LEFT_RIGHT:
                    CurrentAC.direction = ACModel.Direction.WIND_UP_DOWN;
                    break;
                case ACModel.Direction.WIND_UP_DOWN:
                    CurrentAC.direction = ACModel.Direction.WIND_LEFT_GIGHT_UP_DOWN;
                    break;
                case ACModel.Direction.WIND_LEFT_GIGHT_UP_DOWN:
                    CurrentAC.direction = ACModel.Direction.WIND_OFF;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Cycles AUTO -&gt; COOL -&gt; HOT -&gt; WET -&gt; WIND -&gt; AUTO; a value outside this
        /// cycle returns false.
        /// </summary>
        public static bool SwitchACMode()
        {
            CurrentAC.stats = ACModel.Stats.NONE;
            switch (CurrentAC.model)
            {
                case ACModel.Model.AUTO:
                    CurrentAC.model = ACModel.Model.COOL;
                    break;
                case ACModel.Model.COOL:
                    CurrentAC.model = ACModel.Model.HOT;
                    break;
                case ACModel.Model.HOT:
                    CurrentAC.model = ACModel.Model.WET;
                    break;
                case ACModel.Model.WET:
                    CurrentAC.model = ACModel.Model.WIND;
                    break;
                case ACModel.Model.WIND:
                    CurrentAC.model = ACModel.Model.AUTO;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Cycles AUTO -&gt; LOW -&gt; MIDDLE -&gt; HIGH -&gt; AUTO; any other speed, such as NONE,
        /// returns false.
        /// </summary>
        public static bool SwitchACSpeed()
        {
            CurrentAC.stats = ACModel.Stats.NONE;
            switch (CurrentAC.speed)
            {
                case ACModel.Speed.AUTO:
                    CurrentAC.speed = ACModel.Speed.LOW;
                    break;
                case ACModel.Speed.LOW:
                    CurrentAC.speed = ACModel.Speed.MIDDLE;
                    break;
                case ACModel.Speed.MIDDLE:
                    CurrentAC.speed = ACModel.Speed.HIGH;
                    break;
                case ACModel.Speed.HIGH:
                    CurrentAC.speed = ACModel.Speed.AUTO;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Decodes a command index into ac (a new model if ac is null) and returns it; an index
        /// outside 1 to 487 returns null instead of ac.
        /// </summary>
        public static ACModel IndexToStata(ACModel ac, int index)
        {
            if (ac == null)
                ac = new ACModel();
            if (index < 1 || index > 487)
                return null;
            // Indices 1 and 2 set only stats; temp, model, speed and direction keep whatever ac
            // already held.
            if (index == 1)
            {
                ac.stats = ACModel.Stats.OPEN;
            }
            else if (index == 2)
            {
                ac.stats = ACModel.Stats.CLOSE;
            }
            else if (index == 483)
            {
                // The fixed codes 483 to 487 carry no temperature, so TEMP26 is filled in, and
                // stats keeps its previous value.
                ac.model = ACModel.Model.AUTO;
                ac.temp = ACModel.Temp.TEMP26;
                ac.speed = ACModel.Speed.AUTO;
                ac.direction = ACModel.Direction.WIND_OFF;
            }
            else if (index == 484)
            {
                ac.model = ACModel.Model.WET;
                ac.temp = ACModel.Temp.TEMP26;
                ac.speed = ACModel.Speed.AUTO;
                ac.direction = ACModel.Direction.WIND_OFF;
            }
            else if (index == 485)
            {
                ac.model = ACModel.Model.WIND;
                ac.speed = ACModel.Speed.LOW;
                ac.temp = ACModel.Temp.TEMP26;
                ac.direction = ACModel.Direction.WIND_OFF;
            }
            else if (index == 486)
            {
                ac.model = ACModel.Model.WIND;
                ac.speed = ACModel.Speed.MIDDLE;
                ac.temp = ACModel.Temp.TEMP26;
                ac.direction = ACModel.Direction.WIND_OFF;
            }
            else if (index == 487)
            {
                ac.model = ACModel.Model.WIND;
                ac.speed = ACModel.Speed.HIGH;
                ac.temp = ACModel.Temp.TEMP26;
                ac.direction = ACModel.Direction.WIND_OFF;
            }
            else
            {
                // Example: index 100 gives code 97, temp 97/32 = 3 with remainder 1, model 1/16 =
                // 0, speed 1/4 = 0, direction 1. The largest packed index, 482, gives temp 14,
                // model 1, speed 3, direction 3, so model is only ever 0 or 1 here.
                int code = index - 3;
                int tempValue = code / 32;
                int modelValue = (code - tempValue * 32) / 16;
                int speedValue = (code - tempValue * 32 - modelValue * 16) / 4;
                int directionValue = ((code - tempValue * 32 - modelValue * 16 - speedValue * 4));
                // A packed index never stands for OPEN or CLOSE, so stats is reset.
                ac.stats = ACModel.Stats.NONE;
                ac.temp = (ACModel.Temp)tempValue;
                ac.model = (ACModel.Model)modelValue;
                ac.speed = (ACModel.Speed)speedValue;
                ac.direction = (ACModel.Direction)directionValue;
            }
            // Every decode that succeeds is written to the console.
            Console.WriteLine("Index=" + index + " stats:" + ac.stats + " temp:" + ac.temp + " model:" + ac.model + " speed:" + ac.speed + " direction:" + ac.direction);
            return ac;
        }

        /// <summary>
        /// Reverses the packed branch of IndexToStata: temp 3, model 0, speed 0, direction 1 gives
        /// 96 + 0 + 0 + 1 + 3 = 100. It round-trips only for temp 0 to 14, model 0 to 1, speed 0 to
        /// 3 and direction 0 to 3, which give indices 3 to 482.
        /// </summary>
        private static int StataToIndex(ACModel ac)
        {
            return ((int)ac.temp)*32 + ((int)ac.model) * 16 + ((int)ac.speed)*4+(int)ac.direction+3;
        }

        /// <summary>
        /// Sets Index from the whole state, checking stats first so that OPEN and CLOSE override
        /// every other field. For the fixed-code modes it also overwrites speed and direction, so
        /// decoding the index gives back the same fields except temp.
        /// </summary>
        public static ACModel GetACIndex(ACModel ac)
        {
            if (ac == null)
                ac = new ACModel();
            if (ac.stats == ACModel.Stats.OPEN)
            {
                ac.stats = ACModel.Stats.OPEN;
                ac.Index = 1;
            }
            else if (ac.stats == ACModel.Stats.CLOSE)
            {
                ac.stats = ACModel.Stats.CLOSE;
                ac.Index = 2;
            }
            else {
                // AUTO and WET each map to one fixed index whatever the temperature, speed and
                // direction are.
                if (ac.model == ACModel.Model.AUTO)
                {
                    ac.Index = 483;
                    ac.speed = ACModel.Speed.AUTO;
                    ac.direction = ACModel.Direction.WIND_OFF;
                }
                else if (ac.model == ACModel.Model.WET)
                {
                    ac.Index = 484;
                    ac.model = ACModel.Model.WET;
                    ac.speed = ACModel.Speed.AUTO;
                    ac.direction = ACModel.Direction.WIND_OFF;
                }
                else if (ac.model == ACModel.Model.WIND)
                {
                    // Under WIND only the speed counts: AUTO is folded into LOW (485), and a speed
                    // not listed here, such as NONE, leaves Index at its previous value.
                    switch (ac.speed)
                    {
                        case ACModel.Speed.LOW:
                            ac.Index = 485;
                            ac.model = ACModel.Model.WIND;
                            ac.speed = ACModel.Speed.LOW;
                            ac.direction = ACModel.Direction.WIND_OFF;
                            break;
                        case ACModel.Speed.MIDDLE:
                            ac.Index = 486;
                            ac.model = ACModel.Model.WIND;
                            ac.speed = ACModel.Speed.MIDDLE;
                            ac.direction = ACModel.Direction.WIND_OFF;
                            break;
                        case ACModel.Speed.HIGH:
                            ac.Index = 487;
                            ac.model = ACModel.Model.WIND;
                            ac.speed = ACModel.Speed.HIGH;
                            ac.direction = ACModel.Direction.WIND_OFF;
                            break;
                        case ACModel.Speed.AUTO:
                            ac.Index = 485;
                            ac.model = ACModel.Model.WIND;
                            ac.speed = ACModel.Speed.LOW;
                            ac.direction = ACModel.Direction.WIND_OFF;
                            break;
                    }
                }
                else {
                    // Every other mode uses the packed formula, which also encodes temp and
                    // direction.
                    ac.Index = StataToIndex(ac);
                }
                return ac;

            }
           
            return ac;
           
        }

        /// <summary>
        /// Stores a new temperature and recomputes Index without looking at stats; under AUTO, WET
        /// and WIND the index ignores temperature, so only packed modes get a new index.
        /// </summary>
        public static ACModel GetACIndex(ACModel ac, ACModel.Temp temp)
        {
            if (ac == null)
                ac = new ACModel();
            if (ac.model == ACModel.Model.AUTO)
            {
                ac.temp = temp;
                ac.Index = 483;
            }
            else if (ac.model == ACModel.Model.WET)
            {
                ac.temp = temp;
                ac.Index = 484;
            }
            else if (ac.model == ACModel.Model.WIND)
            {
                ac.temp = temp;
                // Unlike the one-argument form, nothing is normalized here: WIND with AUTO or any
                // speed other than LOW, MIDDLE or HIGH keeps the old Index.
                switch (ac.speed)
                {
                    case ACModel.Speed.LOW:
                        ac.Index = 485;
                        break;
                    case ACModel.Speed.MIDDLE:
                        ac.Index = 486;
                        break;
                    case ACModel.Speed.HIGH:
                        ac.Index = 487;
                        break;
                }
            }
            else
            {
                ac.temp = temp;
                ac.Index = StataToIndex(ac);
            }
            return ac;
        }

        /// <summary>
        /// Sets the mode and recomputes the index from the new mode: changing from AUTO to COOL
        /// gives the packed COOL index, not 483.
        /// </summary>
        public static ACModel GetACIndex(ACModel ac, ACModel.Model mode)
        {
            if (ac == null)
                ac = new ACModel();
            if (mode == ACModel.Model.AUTO)
            {
                ac.model = mode;
                ac.Index = 483;
            }
            else if (mode == ACModel.Model.WET)
            {
                ac.model = mode;
                ac.Index = 484;
            }
            else if (mode == ACModel.Model.WIND)
            {
                ac.model = mode;
                // Switching into WIND while speed is AUTO leaves Index unchanged, because only
                // LOW, MIDDLE and HIGH have codes in this switch.
                switch (ac.speed)
                {
                    case ACModel.Speed.LOW:
                        ac.Index = 485;
                        break;
                    case ACModel.Speed.MIDDLE:
                        ac.Index = 486;
                        break;
                    case ACModel.Speed.HIGH:
                        ac.Index = 487;
                        break;
                }
            }
            else
            {
                ac.model = mode;
                ac.Index = StataToIndex(ac);
            }
            return ac;
        }
        /// <summary>
        /// Stores the speed; under AUTO and WET it stays in the model but not in the index, and
        /// under WIND it picks 485 to 487, with AUTO leaving Index as it was.
        /// </summary>
        public static ACModel GetACIndex(ACModel ac, ACModel.Speed speed)
        {
            if (ac == null)
                ac = new ACModel();
            if (ac.model == ACModel.Model.AUTO)
            {
                ac.speed = speed;
                ac.Index = 483;
            }
            else if (ac.model == ACModel.Model.WET)
            {
                ac.speed = speed;
                ac.Index = 484;
            }
            else if (ac.model == ACModel.Model.WIND)
            {
                ac.speed = speed;
                switch (ac.speed)
                {
                    case ACModel.Speed.LOW:
                        ac.Index = 485;
                        break;
                    case ACModel.Speed.MIDDLE:
                        ac.Index = 486;
                        break;
                    case ACModel.Speed.HIGH:
                        ac.Index = 487;
                        break;
                }
            }
            else
            {
                ac.speed = speed;
                ac.Index = StataToIndex(ac);
            }
            return ac;
        }

        /// <summary>
        /// Stores the direction; only the packed modes encode it, so AUTO, WET and WIND keep their
        /// fixed index.
        /// </summary>
        public static ACModel GetACIndex(ACModel ac, ACModel.Direction direction)
        {
            if (ac == null)
                ac = new ACModel();
            
                if (ac.model == ACModel.Model.AUTO)
                {
                    ac.direction = direction;
                    ac.Index = 483;
                }
                else if (ac.model == ACModel.Model.WET)
                {
                    ac.direction = direction;
                    ac.Index = 484;
                }
                else if (ac.model == ACModel.Model.WIND)
                {
                    ac.direction = direction;
                    switch (ac.speed)
                    {
                        case ACModel.Speed.LOW:
                            ac.Index = 485;
                            break;
                        case ACModel.Speed.MIDDLE:
                            ac.Index = 486;
                            break;
                        case ACModel.Speed.HIGH:
                            ac.Index = 487;
                            break;
                    }
                }
                else
                {
                    ac.direction = direction;
                    ac.Index = StataToIndex(ac);
                }
                return ac;
            
        }

        /// <summary>
        /// Turns the enum into degrees by adding 16, so (Temp)10 gives 26; NONE gives 0 instead.
        /// </summary>
        public static int eTempToCHNString(ACModel.Temp t)
        {
            if (t == ACModel.Temp.NONE)
            {
                return 0;
            }
            else
                return (int)t + 16;
        }

        /// <summary>
        /// Reverses eTempToCHNString for 16 to 30 (26 gives (Temp)10); values outside that range
        /// return NONE, which SwitchACTemp never reaches because it checks the range first.
        /// </summary>
        public static ACModel.Temp eCHNStringToTemp(int t)
        {
            if (t < 16 || t > 30)
            {
                return ACModel.Temp.NONE;
            }
            else
                return (ACModel.Temp)(t - 16);
        }

        /// <summary>
        /// Builds an 8-byte payload: bytes 0 to 3 hold MerageId and bytes 4 to 7 hold Index, each
        /// in BitConverter's byte order, which follows the host machine's endianness.
        /// </summary>
        public static byte[] PackagesAlt(int MerageId, int Index)
        {

            byte[] ba = new byte[8];
            Array.Copy(BitConverter.GetBytes(MerageId), 0, ba, 0, 4);
            Array.Copy(BitConverter.GetBytes(Index), 0, ba, 4, 4);
            return ba;
        }

        /// <summary>
        /// Any model value not listed returns "None".
        /// </summary>
        public static String eModelToENGString(ACModel.Model t)
        {
            switch (t)
            {
                case ACModel.Model.COOL:
                    return "Cool";
                    break;
                case ACModel.Model.HOT:
                    return "Hot";
                    break;
                case ACModel.Model.AUTO:
                    return "Auto";
                    break;
                case ACModel.Model.WET:
                    return "Wet";
                    break;
                case ACModel.Model.WIND:
                    return "Wind";
                    break;
                default:
                    return "None";
                    break;
            }
        }

        /// <summary>
        /// NONE is listed on its own but returns the same text as the default.
        /// </summary>
        public static String eSpeedToENGString(ACModel.Speed t)
        {
            switch (t)
            {
                case ACModel.Speed.AUTO:
                    return "Auto";
                    break;
                case ACModel.Speed.LOW:
                    return "Low";
                    break;
                case ACModel.Speed.MIDDLE:
                    return "Middle";
                    break;
                case ACModel.Speed.HIGH:
                    return "High";
                    break;
                case ACModel.Speed.NONE:
                    return "None";
                    break;
                default:
                    return "None";
                    break;
            }
        }

        /// <summary>
        /// WIND_OFF gives "No", which differs from the "None" returned for unlisted values.
        /// </summary>
        public static String eDirectionToENGString(ACModel.Direction t)
        {
            switch (t)
            {
                case ACModel.Direction.WIND_OFF:
                    return "No";
                    break;
                case ACModel.Direction.WIND_LEFT_RIGHT:
                    return "Horizontal";
                    break;
                case ACModel.Direction.WIND_UP_DOWN:
                    return "Vertical";
                    break;
                case ACModel.Direction.WIND_LEFT_GIGHT_UP_DOWN:
                    return "4-dimension";
                    break;
                default:
                    return "None";
                    break;
            }
        }

        /// <summary>
        /// Chinese-text counterpart of eModelToENGString, with one label per mode and a separate
        /// default label for anything else.
        /// </summary>
        public static String eModelToCHNString(ACModel.Model t)
        {
            switch (t)
            {
                case ACModel.Model.COOL:
                    return "制冷";
                    break;
                case ACModel.Model.HOT:
                    return "制热";
                    break;
                case ACModel.Model.AUTO:
                    return "自动";
                    break;
                case ACModel.Model.WET:
                    return "除湿";
                    break;
                case ACModel.Model.WIND:
                    return "扫风";
                    break;
                default:
                    return "未知";
                    break;
            }
        }

        /// <summary>
        /// Chinese-text counterpart of eSpeedToENGString; NONE has no case of its own and falls to
        /// the default label.
        /// </summary>
        public static String eSpeedToCHNString(ACModel.Speed t)
        {
            switch (t)
            {
                case ACModel.Speed.AUTO:
                    return "自动";
                    break;
                case ACModel.Speed.LOW:
                    return "低速";
                    break;
                case ACModel.Speed.MIDDLE:
                    return "中速";
                    break;
                case ACModel.Speed.HIGH:
                    return "高速";
                    break;
                default:
                    return "未知";
                    break;
            }
        }

        /// <summary>
        /// Chinese-text counterpart of eDirectionToENGString, with the same four cases and a
        /// default label.
        /// </summary>
        public static String eDirectionToCHNString(ACModel.Direction t)
        {
            switch (t)
            {
                case ACModel.Direction.WIND_OFF:
                    return "无扫风";
                    break;
                case ACModel.Direction.WIND_LEFT_RIGHT:
                    return "左右扫风";
                    break;
                case ACModel.Direction.WIND_UP_DOWN:
                    return "上下扫风";
                    break;
                case ACModel.Direction.WIND_LEFT_GIGHT_UP_DOWN:
                    return "上下左右扫风";
                    break;
                default:
                    return "未知";
                    break;
            }
        }
    }
}
