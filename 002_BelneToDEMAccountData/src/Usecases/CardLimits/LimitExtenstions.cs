/*
 * Converts entitlement Limit records into LimitContainer view objects. It copies the condition's
 * amount, currency, count and period text, and turns the channel and period strings into enums
 * with fallbacks.
 */
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using System;
using System.Collections.Generic;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    public static class LimitExtenstions
    {
        /// <summary>
        /// A null Condition gives amount 0, count 0, a null currency, Channel.any and
        /// Period.unknow.
        /// </summary>
        public static LimitContainer ToContainer(this Limit l)
        {
            LimitContainer ret = new LimitContainer()
            {
                Source = l,
                PeriodLimitAmount = new Core.Models.ACurrency()
                {
                    Amount = l.Condition?.Amount ?? 0,
                    Code = l.Condition?.Currency
                },
                PeriodLimitCount = l.Condition?.Count ?? 0,
                LimitChannel = String2Channel(l.Condition?.Channel),
                LimitPeriod = String2Period(l.Condition?.Period),
                LimitId = l.LimitId,
                PeriodString = l.Condition?.Period
            };

            return ret;
        }

        /// <summary>
        /// Only "P1M" maps to monthly, and any other text, such as "P7D", maps to daily. A null
        /// value throws inside the try and yields unknow.
        /// </summary>
        public static Period String2Period(string period)
        {
            try
            {
                return (period.Equals("P1M")) ? Period.monthly : Period.daily;
            }catch
            {
               return Period.unknow;
            }
        }

        /// <summary>
        /// Matches enum names case-sensitively; a null or unmatched name falls back to Channel.any.
        /// </summary>
        public static Channel String2Channel(string channel)
        {
            try
            {
                return (Channel)Enum.Parse(typeof(Channel),channel);
            }
            catch
            {
                return Channel.any;
            }
        }

        /// <summary>
        /// Keeps the input order; the list must not be null.
        /// </summary>
        public static List<LimitContainer> ToContainerList(this List<Limit> ll)
        {
            var ret = new List<LimitContainer>();

            foreach(var l in ll){
                ret.Add(l.ToContainer());
            }

            return ret;
        }
    }
}
