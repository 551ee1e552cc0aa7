/*
 * Defines the view contract for a dialog that lists option kits and reports user actions as
 * parameterless events. A caller fills and reads the list through the item methods and switches
 * the toolbar buttons and context-menu items on or off through the boolean properties. The
 * converter properties turn kit values into display text when rows are built. Progress and the
 * counts let the caller show work in progress and check the selection before it acts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FunctionManagement.Controller.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Dialog
{
    public interface IOptionalFunctionDialog
    {
        #region Events
        event Action DialogLoadEvent;
        /// <summary>
        /// The implementation raises this from both the toolbar button and the context-menu item,
        /// and likewise for the trial event.
        /// </summary>
        event Action ActivateOfficialEvent;
        event Action ActivateTrialEvent;
        event Action RefreshEvent;
        event Action HelpEvent;
        event Action HelpKeyEvent;
        event Action SelectedFunctionsChanged;
        event Action DialogClosedEvent;
        /// <summary>
        /// Raised by the footer Cancel button in the implementation.
        /// </summary>
        event Action ButtonCloseEvent;
        event Action CanceledEvent;
        #endregion

        #region Public Property
        string WindowTitle { get; set; }
        string DialogHeader { get; set; }
        string StatusInfo { get; set; }
        IWin32Window Win32Window { get; }
        Form Current { get; }
        bool ToolButtonActivateOfficialEnabled { get; set; }
        bool ToolButtonActivateTrialEnabled { get; set; }
        bool ToolButtonRefreshEnabled { get; set; }
        bool ToolButtonHelpEnabled { get; set; }

        bool ContextMenuActivateOfficialEnabled { get; set; }
        bool ContextMenuActivateTrialEnabled { get; set; }
        bool ContextMenuRefreshEnabled { get; set; }
        #endregion

        #region Public API
        void Close();
        void ClearItems();
        /// <summary>
        /// Replaces the current rows instead of appending to them.
        /// </summary>
        void ShowItems(IEnumerable<IOptionalKit> items);
        IEnumerable<IOptionalKit> GetSelectedItems();
        IEnumerable<IOptionalKit> GetItems();
        /// <summary>
        /// Counts are unsigned because a row count is never negative.
        /// </summary>
        uint GetItemsCount();
        uint GetSelectedItemsCount();
        /// <summary>
        /// Kits that match no listed row are ignored, and null clears the selection.
        /// </summary>
        void SetSelectedItems(IEnumerable<IOptionalKit> optionalKits);

        SimpleProgress Progress { get; }
        /// <summary>
        /// The implementation reads the type and license converters while building rows, so they
        /// must be set before ShowItems is given any kits.
        /// </summary>
        OptionKitTypeToLocalizedStringConverter OptionKitTypeToLocalizedStringConverter { get;set; }
        OptionKitStatusTypeToStringConverter OptionKitStatusTypeToStringConverter { get; set; }
        ActivateModeTypeToStringConverter LicenseToStringConverter { get; set; }
        #endregion
    }
}
