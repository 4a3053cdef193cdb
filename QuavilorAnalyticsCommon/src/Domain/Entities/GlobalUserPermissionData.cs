/*
 * The user's global agreement and its date, sent as a GLOBAL_USER_PERMISSION log and returned as
 * response data. The setters return the same instance so calls chain, as in new
 * GlobalUserPermissionData().SetAgreed(true).SetDate(d); Agreed is null until it is set.
 */
using System;
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities
{
    /// <summary>
    /// Whether the user agreed globally, and when.
    /// </summary>
    public class GlobalUserPermissionData : BaseLog
    {
        public bool? Agreed { get; set; }
        public DateTime Date { get; set; }

        public GlobalUserPermissionData() : base(LogTypes.GLOBAL_USER_PERMISSION)
        {
        }

        public GlobalUserPermissionData SetAgreed(bool agreed)
        {
            Agreed = agreed;
            return this;
        }

        public GlobalUserPermissionData SetDate(DateTime date)
        {
            Date = date;
            return this;
        }
    }
}
