/*
 * Flags combine by bitwise or; each By name is an alias with the same value as its base flag.
 */
using System;

namespace Dao
{
    /// <summary>统计的分组方式，可组合</summary>
    [Flags]
    public enum StatisOption
    {
        None = 0,
        AP = 1,
        OP = 2,
        SP = 4,
        CLIENT = 8,
        ByAP = AP,
        ByOP = OP,
        BySp = SP,
        ByClient = CLIENT
    }
}
