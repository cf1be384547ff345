namespace Tetra.Functional.LabView
{
    using BELVEVEX.Utility;

    /// <summary>
    /// Error code of CPS GUI.
    /// </summary>
    public enum LVErrorCode
    {
        /// <summary>
        /// Failed when go to lab page.
        /// </summary>
        [ErrorStringNoRequired]
        LV0000_FailedWhenGo2Lab,

        /// <summary>
        /// Go to lab page while already in lab page.
        /// </summary>
        [ErrorStringNoRequired]
        LV0001_Go2LabHappenInLabView,

        /// <summary>
        /// LabView init failed.
        /// </summary>
        [ErrorStringNoRequired]
        LV0002_LVInit,

        /// <summary>
        /// LabView update failed.
        /// </summary>
        [ErrorStringNoRequired]
        LV0003_LVUpdate,

        /// <summary>
        /// Field field.
        /// </summary>
        [ErrorStringNoRequired]
        LV0005_FieldField,

        /// <summary>
        /// Visit field tetra node exception
        /// </summary>
        [ErrorStringNoRequired]
        LV0007_VisitFieldError,

        /// <summary>
        /// CP field type not specified.
        /// </summary>
        [ErrorStringNoRequired]
        LV0008_CPFieldTypeError
    }
}
