/*
 * Turns a reMergeBaseApiModel into a reMergeApiModel by copying the user, device type, HightLow,
 * name and id fields. Along the way it converts width and height into integer column and row
 * counts, and makes sure the mergeanddev list is never null.
 */
using Shared.Models;
using System;
using System.Collections.Generic;

namespace Shared.Model
{
    public class Build
    {
        public static reMergeApiModel BuildMergeBaseToMerge(reMergeBaseApiModel mb)
        {
            reMergeApiModel result = new reMergeApiModel();
            // The value is first converted to a double and then rounded to the nearest integer,
            // with halves going to the even number: 2.5 gives 2 and 3.5 gives 4. The same rule
            // applies to row below.
            result.column = Convert.ToInt32(Convert.ToDouble(mb.width));
            result.row = Convert.ToInt32(Convert.ToDouble(mb.height));
            result.userid = mb.userid;
            result.devicetype = mb.devicetype;
            result.HightLow = mb.HightLow;
            // A null list becomes a new empty list, so callers can iterate without a check.
            // Otherwise the same list object is reused, so a change made through either model
            // shows in both.
            if (mb.mergeanddev == null)
            {
                result.mergeanddev = new List<reMergeAndDevApiModel>();
            }
            else
            {
                result.mergeanddev = mb.mergeanddev;
            }
            result.name = mb.name;
            result.id = mb.id;
            return result;
        }
    }
}
