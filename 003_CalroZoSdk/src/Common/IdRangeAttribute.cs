using System;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// 属性设置ID范围
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class IdRangeAttribute : Attribute
    {
        /// <summary>
        /// 属性设置ID范围最小值
        /// </summary>
        public uint MinValue { get; private set; }

        /// <summary>
        /// 属性设置ID范围最大值
        /// </summary>
        public uint MaxValue { get; private set; }

        /// <summary>
        /// 属性设置ID范围
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public IdRangeAttribute(uint min, uint max)
        {
            // No check that min is at most max. An inverted pair is stored as given.
            MinValue = min;
            MaxValue = max;
        }
    }
}
