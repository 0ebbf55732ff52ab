using System;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums {
    /// <summary>
    /// Operator.
    /// </summary>
    [EnumSource(587202631)]
    public enum WhenScriptNodeOperator : UInt32 {
        /// <summary>
        /// <
        /// </summary>
        [Description("LessThan")]
        LessThan = 1,

        /// <summary>
        /// <=
        /// </summary>
        [Description("LessThanOrEqual")]
        LessThanOrEqual = 2,

        /// <summary>
        /// >
        /// </summary>
        [Description("GreaterThan")]
        GreaterThan = 3,

        /// <summary>
        /// >=
        /// </summary>
        [Description("GreaterThanOrEqual")]
        GreaterThanOrEqual = 4,

        /// <summary>
        /// ==
        /// </summary>
        [Description("Equal")]
        Equal = 5,

        /// <summary>
        /// !=
        /// </summary>
        [Description("NotEqual")]
        NotEqual = 6
    } // end WhenScriptNodeOperator
}
