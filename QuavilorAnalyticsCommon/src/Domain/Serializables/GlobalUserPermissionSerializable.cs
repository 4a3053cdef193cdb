/*
 * Plain JSON form of the global permission: a nullable agreement and its date.
 */
using System;

namespace QuavilorAnalyticsCommon.Domain.Serializables
{
    public class GlobalUserPermissionSerializable
    {
        public bool? Agreed { get; set; }
        public DateTime Date { get; set; }
    }
}
