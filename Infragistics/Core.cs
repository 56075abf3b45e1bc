/*
 * Declares compile-time string constants that name product versions and the features grouped under
 * each, plus two public delegate signatures for page-setup-dialog and printing events. The
 * constants carry no state or logic. Each version label is its own const field, followed by the
 * feature-name consts declared beside it. The grouping into versions exists only through regions
 * and declaration order, not through any data structure. The delegates take a sender object and a
 * typed event-args parameter and return nothing.
 */
using System.Security.Permissions;

namespace Infragistics
{
    #region FeatureInfo

    /// <summary>
    /// The class is static and holds only const fields, so it is never instantiated. Each reference
    /// to a field is replaced by its literal value at compile time, so a changed value reaches a
    /// caller only once that caller's code is recompiled.
    /// </summary>
    internal static class FeatureInfo
    {
        #region 9.2

        /// <summary>
        /// Version labels are plain text in major.minor form, not Version objects. An ordinal
        /// string comparison would put "10.1" before "9.2" because '1' sorts before '9', so
        /// ordering by version needs the parts parsed as numbers.
        /// </summary>
        internal const string
            Version_9_2 = "9.2";

        /// <summary>
        /// Each value here matches its field name minus the FeatureName_ prefix, but the class
        /// keeps no such rule. Later groups use values containing spaces, so only the string value,
        /// not the field name, should be relied on.
        /// </summary>
        internal const string
            FeatureName_ColumnMovingIndicators          = "ColumnMovingIndicators",
            FeatureName_ControlContainerEditor          = "ControlContainerEditor",
            FeatureName_RowSelectorStateSpecificImages  = "RowSelectorStateSpecificImages",
            FeatureName_UltraTilePanel                  = "UltraTilePanel",
            FeatureName_UltraTimeLineView               = "UltraTimeLineView",
            FeatureName_CellActiveAppearance            = "CellActiveAppearance";

        #endregion // 9.2

        #region 10.1

        internal const string
            Version_10_1 = "10.1";

        /// <summary>
        /// The SubFeatureName value is just "TaskSettings". The link to UltraGanttView exists only
        /// in the field name, so the string alone does not say which feature it belongs to.
        /// </summary>
        internal const string
            FeatureName_AutoSuggestFilterMode                                   = "AutoSuggestFilterMode",
            FeatureName_UltraGanttView                                          = "UltraGanttView",
            FeatureName_UltraSplitter                                           = "UltraSplitter",
            FeatureName_ActivityIndicator                                       = "ActivityIndicator",
            FeatureName_UltraMessageBox                                         = "UltraMessageBox",
            SubFeatureName_UltraGanttView_TaskSettings                          = "TaskSettings";

        internal const string
            Version_10_2 = "10.2";

        /// <summary>
        /// These names follow the Version_10_2 const, and nothing but their declaration position
        /// ties them to it.
        /// </summary>
        internal const string
            FeatureName_UltraGanttView_TaskWorkingHourMode
                                                                                = "UltraGanttView_TaskWorkingHourMode",
            FeatureName_UltraFormManager
                                                                                = "UltraFormManager",
            FeatureName_RuntimeDialogRestyling
                                                                                = "RuntimeDialogRestyling",
            FeatureName_TimeSpanEditor
                                                                                = "TimeSpanEditor";

        internal const string
            Version_10_3 = "10.3";

        internal const string
            FeatureName_Office2010BackStage
                                                                                = "Office2010BackStage",
            FeatureName_Editors_WindowsMessages
                                                                                = "Editors_WindowsMessages",
            FeatureName_Office2010Ribbon
                                                                                = "Office2010Ribbon";

        #endregion // 10.1

        #region 11.1

        internal const string
            Version_11_1 = "11.1";

        internal const string
            FeatureName_IGWord
                                                                                = "IGWord",
            FeatureName_WinGridWordWriter
                                                                                = "WinGridWordWriter",
            FeatureName_RibbonCustomizaton
                                                                                = "RibbonCustomization",
            FeatureName_FormattedTextWordWriter
                                                                                = "FormattedTextWordWriter",
            FeatureName_IGWordDOM
                                                                                = "IGWordDOM";

        #endregion // 11.1

        #region 11.2

        internal const string
            Version_11_2
                                                                                = "11.2";

        /// <summary>
        /// Several values here contain spaces and so differ from their field names. Any lookup
        /// keyed on these strings must use the exact text shown, including spacing.
        /// </summary>
        internal const string
            FeatureName_WinGridAsynchronousExporting
                                                                                = "WinGrid Asynchronous Exporting",
            FeatureName_ExcelAdditions
                                                                                = "ExcelAdditions",
            FeatureName_GanttViewCustomColumns
                                                                                ="GanttView Custom Columns",
            FeatureName_ExcelShapesSupport
                                                                                ="ExcelShapesSupport",
            FeatureName_IGGrammar
                                                                                = "IGGrammar";

        /// <summary>
        /// Unlike the earlier sub-feature value, this one repeats its parent feature's text as a
        /// prefix. It differs from FeatureName_GanttViewCustomColumns only by its trailing word.
        /// </summary>
        internal const string
            SubFeatureName_GanttViewCustomColumns_Sorting
                                                                                ="GanttView Custom Columns Sorting";

        #endregion // 11.2
    }

    #endregion FeatureInfo
}

namespace Infragistics.Win.Printing
{
    #region Printing.Core

    #region Delegates

    #region PageSetupDialogDisplayingEventHandler

    /// <summary>
    /// Used to handle when the <see cref="EditablePageSetupDialog"/> is 
    /// about to be displayed.
    /// </summary>
    /// <param name="sender">
    /// The sender of the event.
    /// </param>
    /// <param name="e"></param>
    public delegate void PageSetupDialogDisplayingEventHandler( object sender, PageSetupDialogDisplayingEventArgs e );
    #endregion // PageSetupDialogDisplayingEventHandler

    #region PrintingEventHandler

    /// <summary>
    /// A delegate type for handling <see cref="PrintController"/> events related to printing.
    /// </summary>
    /// <param name="sender">
    /// The sender of the event.
    /// </param>
    /// <param name="e"></param>
    public delegate void PrintingEventHandler( object sender, PrintingEventArgs e );

    #endregion // PrintingEventHandler

    #endregion // Delegates
    #endregion Printing.Core
}
