namespace ZenbeVel.Common
{
    /// <summary>A query condition; All applies no filter.</summary>
    public class WhereClip
    {
        public static readonly WhereClip All = new WhereClip();
    }

    /// <summary>A query order; Default adds no ORDER BY.</summary>
    public class OrderByClip
    {
        public static readonly OrderByClip Default = new OrderByClip();
    }
}
