/*
 * Holds the merged code library that the appliance helpers share, turns appliance types into
 * English or Chinese labels, and turns integer codes into types. It also has the same 8-byte id
 * and index packer as AC and AP.
 */
using Shared.Models;
using static Shared.Models.AppliancesModel;
using System;
using System.Text;

namespace Shared.BLL
{
    public class Appliances
    {

        /// <summary>
        /// Shared lookup read by AC.SelectMergeCodeLength: it must be non-null and have a positive
        /// MergeModelId before its CodeLibrary entries are matched by instructionsID.
        /// </summary>
        public static reCodeLibraryList CurrentMergeCodeLibrary;

       

        /// <summary>
        /// Any type value not listed, including one outside the enum, maps to "None".
        /// </summary>
        public static String eApplicationTypeToENGString(Models.AppliancesModel.Type t)
        {
            switch (t)
            {
                case Models.AppliancesModel.Type.AC:
                    return "AirConditioner";
                    break;
                case Models.AppliancesModel.Type.TV:
                    return "TV";
                    break;
                case Models.AppliancesModel.Type.STB:
                    return "TVBox";
                    break;
                case Models.AppliancesModel.Type.FAN:
                    return "Fan";
                    break;
                case Models.AppliancesModel.Type.PRJ:
                    return "Projector";
                    break;
                case Models.AppliancesModel.Type.TVN:
                    return "TelevisionNetwork";
                    break;
                case Models.AppliancesModel.Type.AP:
                    return "AirPurifier";
                    break;
                case Models.AppliancesModel.Type.Other:
                    return "Other";
                    break;
                default:
                    return "None";
                    break;
            }
        }

        /// <summary>
        /// Chinese-text counterpart of eApplicationTypeToENGString, with the same cases and its own
        /// default label.
        /// </summary>
        public static String eApplicationTypeToCHNString(Models.AppliancesModel.Type t)
        {
            switch (t)
            {
                case Models.AppliancesModel.Type.AC:
                    return "空调";
                    break;
                case Models.AppliancesModel.Type.TV:
                    return "电视";
                    break;
                case Models.AppliancesModel.Type.STB:
                    return "机顶盒";
                    break;
                case Models.AppliancesModel.Type.FAN:
                    return "风扇";
                    break;
                case Models.AppliancesModel.Type.PRJ:
                    return "投影仪";
                    break;
                case Models.AppliancesModel.Type.TVN:
                    return "网络电视机";
                    break;
                case Models.AppliancesModel.Type.AP:
                    return "空气净化";
                    break;
                case Models.AppliancesModel.Type.Other:
                    return "其它";
                    break;
                default:
                    return "未定义";
                    break;
            }
        }

        /// <summary>
        /// Codes 1 to 7 map to AC, TV, STB, FAN, PRJ, TVN and AP in that order. Every other
        /// integer, including 0 and negatives, becomes Other, so Other has no code of its own and
        /// cannot be mapped back to a single number.
        /// </summary>
        public static Shared.Models.AppliancesModel.Type eIntToApplicationType(int t)
        {
            switch (t)
            {
                case 1:
                    return Models.AppliancesModel.Type.AC;
                    break;
                case 2:
                    return Models.AppliancesModel.Type.TV;
                    break;
                case 3:
                    return Models.AppliancesModel.Type.STB;
                    break;
                case 4:
                    return Models.AppliancesModel.Type.FAN;
                    break;
                case 5:
                    return Models.AppliancesModel.Type.PRJ;
                    break;
                case 6:
                    return Models.AppliancesModel.Type.TVN;
                    break;
                case 7:
                    return Models.AppliancesModel.Type.AP;
                    break;
                default:
                    return Models.AppliancesModel.Type.Other;
                    break;
            }
        }

        /// <summary>
        /// Same layout as AC.PackagesAlt: the id fills bytes 0 to 3 and the index fills bytes 4 to
        /// 7, in host byte order.
        /// </summary>
        public static byte[] PackagesAlt(int MerageId, int Index)
        {

            byte[] ba = new byte[8];
            Array.Copy(BitConverter.GetBytes(MerageId), 0, ba, 0, 4);
            Array.Copy(BitConverter.GetBytes(Index), 0, ba, 4, 4);
            return ba;
        }

    }
}
