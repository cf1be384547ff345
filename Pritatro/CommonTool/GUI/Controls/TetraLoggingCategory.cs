namespace Pritatro.CommonTool.GUI.Controls
{
    /// <summary>Log categories; each name (ToString()) is a logger name.</summary>
    public enum TetraLoggingCategory
    {
        /// <summary>Exceptions.</summary>
        Exp_Logger,

        /// <summary>Feature operations.</summary>
        Feature_Logger
    }
}
