/*
 * Validates registered controls, mostly DateTimePickers, and shows a warning next to each control
 * that fails. Registration stores a ControlContext per control in ctrlsState and hooks KeyPress,
 * plus Enter and Leave when checking on exit is asked for. KeyPress drops typed characters that
 * CheckIntermediateValue rejects; Leave shows a retry/cancel box for a failing value, and Cancel
 * restores the text saved on Enter. CheckAllAndAlarm runs CheckValue over all registered controls
 * and either attaches an error icon, narrowing the control, or inserts a WarningPanel into a given
 * FlowLayoutPanel; ClearErrorProvider undoes either. Subclasses override CheckValue and
 * ValueDescription.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;
using Fenvevo.Device.Applications.CommonDeviceProperties.Properties;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Checks values of registered DateTimePicker controls and shows warnings for them.
	/// </summary>
	public class DateTimePickerValueChecker
	{
		/// <summary>
		/// Pixels taken from a control's width when an error icon is added and given back when it
		/// is cleared; SetErrorProvider only narrows controls at least 32 pixels wide.
		/// </summary>
		public const int ControlResizeSize = 16;

		/// <summary>
		/// Static, so a message set on any instance is shared by all checkers;
		/// ShowErrorMessageBox(caption) shows it once and then resets it to empty.
		/// </summary>
		static private string MessageString = String.Empty;

		public void SetMessageString( string message )
		{
			MessageString = message;
		}
		
		public virtual String ValueDescription
		{
			get
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// By default the full check is the keystroke check, which accepts everything, so the base
		/// class rejects nothing.
		/// </summary>
		public virtual bool CheckValue( String s )
		{
			return CheckIntermediateValue( s );
		}

		public virtual bool CheckIntermediateValue( String s )
		{
			return true;
		}

    public virtual bool CheckValue(Control ctrl)
    {
      return CheckValue(GetControlsTime(ctrl));
    } 

    /// <summary>
    /// Both branches read Text; for a DateTimePicker that is its formatted display string, so every
    /// check compares text, not DateTime values.
    /// </summary>
    public static String GetControlsTime(Control ctrl)
    {
      if (ctrl is DateTimePicker)
        return ((DateTimePicker)ctrl).Text;
      else
        return ctrl.Text;
    }
    public static void SetControlsText(Control ctrl, string text)
    {
      if (ctrl is DateTimePicker)
        ((DateTimePicker)ctrl).Text = text;
      else
        ctrl.Text = text;
    }
    /// <summary>
    /// Checks only the single typed character, not the text it would produce; the control argument
    /// is not used.
    /// </summary>
    public bool CheckIntermediateValue(Control ctrl, KeyPressEventArgs args)
    {
      return CheckIntermediateValue(args.KeyChar.ToString());
    }
    public void RegisterDateTimePicker( DateTimePicker dt )
		{
			RegisterDateTimePicker(dt, false);
		}

		public void RegisterDateTimePicker( DateTimePicker dt, bool onExitCheck )
		{
			RegisterControl(dt, onExitCheck);
		}

		public void RegisterDateTimePicker(DateTimePicker dt, FlowLayoutPanel flLtPnl)
		{
			RegisterControl(dt, false, flLtPnl);
		}

		public void RegisterControl(Control dt, bool onExitCheck)
		{
			RegisterControl(dt, onExitCheck, null);
		}

    /// <summary>
    /// A null control or one already registered is ignored, so registering twice adds no second set
    /// of handlers. Both saved texts start as the current text, so they serve as restore points
    /// until Enter replaces them.
    /// </summary>
    public void RegisterControl(Control dt, bool onExitCheck, FlowLayoutPanel flLtPnl)
    {
      if (dt != null && !ctrlsState.ContainsKey(dt))
      {
        ControlContext context;
        context.prevText = GetControlsTime(dt);
        context.enterText = GetControlsTime(dt);
        context.onExitCheck = onExitCheck;
				context.errorProvider = null;
				context.clearProviderOnChange = false;
        context.isResized = false;
				context.flowLayoutPanel = flLtPnl;
				context.warningPanel = null;

        dt.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        // Enter and Leave are hooked only for on-exit checking; KeyPress filtering applies to
        // every registered control.
        if (onExitCheck)
        {
          dt.Enter += new EventHandler(tb_Enter);
          dt.Leave += new EventHandler(tb_Leave);
        }

        // ControlContext is a struct, so every later change is made on a copy and must be written
        // back into the dictionary, as the Save and SetErrorProvider methods do.
        ctrlsState[dt] = context;
      }
    }

    public void UnregisterDateTimePicker(DateTimePicker dt)
    {
      UnregisterControl(dt);
    }
    /// <summary>
    /// The warning is removed first, while the context is still in the dictionary. Removing Enter
    /// and Leave handlers that were never added has no effect.
    /// </summary>
    public void UnregisterControl(Control dt)
    {
      if (ctrlsState.ContainsKey(dt))
      {
        ClearErrorProvider(dt);
        dt.KeyPress -= new KeyPressEventHandler(tb_KeyPress);
        dt.Enter -= new EventHandler(tb_Enter);
        dt.Leave -= new EventHandler(tb_Leave);

        ctrlsState.Remove(dt);
      }
    }

		/// <summary>
		/// Checks every registered control but marks only visible, enabled ones; a failing control
		/// that is hidden or disabled has its warning cleared and does not make the result false.
		/// The loop runs over a copy of the keys because Set and ClearErrorProvider write back into
		/// ctrlsState, and writing through the indexer can invalidate an enumerator over the live
		/// dictionary.
		/// </summary>
		public virtual bool CheckAllAndAlarm( bool clearErrorOnChange )
		{
			bool validated = true;
      foreach (Control dt in new List<Control>(ctrlsState.Keys))
      {
        bool wrong = !CheckValue(dt);
        if (dt.Visible && dt.Enabled && wrong)
        {
					SetErrorProvider(dt, clearErrorOnChange);
          validated = false;
        }
        else
					ClearErrorProvider(dt);
      }
			return validated;
		}

		/// <summary>
		/// The message is a resource key localized here; under a right-to-left UI culture the box
		/// is right aligned with right-to-left reading.
		/// </summary>
		public static void ShowErrorMessageBox( string caption, string mes )
		{
			string displayLogText = mes;
			displayLogText = LocalizeManager.GetLocalized( displayLogText );

			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				MessageBox.Show(displayLogText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show( displayLogText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// A message from SetMessageString takes precedence and is cleared after one display;
		/// otherwise the generic SomeFieldsIncorrect text is shown.
		/// </summary>
		public static void ShowErrorMessageBox( string caption )
		{
			if ( !String.IsNullOrEmpty( MessageString ) )
			{
				ShowErrorMessageBox( caption, MessageString );
				MessageString = String.Empty;
				return;

			}

			string displayLogText = "SomeFieldsIncorrect";
			displayLogText = LocalizeManager.GetLocalized( displayLogText );
			
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				MessageBox.Show(displayLogText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show( displayLogText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Same generic message, with the localized simpleError text as caption.
		/// </summary>
		public static void ShowErrorMessageBox()
		{
			string displayLogText = "SomeFieldsIncorrect";
			displayLogText = LocalizeManager.GetLocalized( displayLogText );
			
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				MessageBox.Show(displayLogText, LocalizeManager.GetLocalized("simpleError"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show( displayLogText, LocalizeManager.GetLocalized("simpleError"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			
		}
		
		private void tb_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters such as backspace fall below 0x20 and always pass, so editing
			// keys keep working.
			if (e.KeyChar >= 0x20) //not a control character
			{
				Control tb = sender as Control;
				if (CheckIntermediateValue(tb, e) == false)
				{
					// Setting KeyChar to zero keeps the rejected character from being inserted.
					e.KeyChar = '\0';
					return;
				}
				// An accepted key clears the warning only when it was set with clearErrorOnChange.
				if (ctrlsState[tb].clearProviderOnChange)
				{
					ClearErrorProvider(tb);
				}
			}
		}

		/// <summary>
		/// Only a passing value becomes the restore point, so if the control is entered with a
		/// failing value the older saved text is kept.
		/// </summary>
		private void tb_Enter(object sender, EventArgs e)
		{
			Control ctrl = sender as Control;
			if (CheckValue(ctrl))
			{
				SaveEnterText(ctrl);
				SavePrevTime(ctrl);
			}
		}

		/// <summary>
		/// A failing value shows CharSetInvalidValue, formatted with ValueDescription when that is
		/// non-empty. Retry puts focus back on the control; Cancel puts back the text saved on
		/// Enter.
		/// </summary>
		private void tb_Leave(object sender, EventArgs e)
		{ 
			Control ctrl = sender as Control;
			if (ctrl != null && !CheckValue(ctrl))
			{        
				string displayLogText = "CharSetInvalidValue";
				displayLogText = LocalizeManager.GetLocalized(displayLogText);
				
				string reason = ValueDescription;
				if (reason != null && !String.Empty.Equals(reason))
				{
					displayLogText = String.Format(displayLogText, reason );
				}

				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				{
					if (MessageBox.Show(displayLogText,
						LocalizeManager.GetLocalized("Error"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Retry)
					{
						ctrl.Focus();
					}
					else
					{
						RestoreEnterText(ctrl);
					}
				}
				else
				{
					if (MessageBox.Show(displayLogText, 
						LocalizeManager.GetLocalized("Error"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
					{
						ctrl.Focus();
					}
					else
					{
						RestoreEnterText(ctrl);
					}
				}
			}
		}

    void SavePrevTime( Control ctrl )
    {
      ControlContext context = ctrlsState[ctrl];
      context.prevText = GetControlsTime(ctrl);
      ctrlsState[ctrl] = context;
    }
    void RestorePrevTime( Control ctrl )
    {
      SetControlsText(ctrl, ctrlsState[ctrl].prevText);
    }
    void SaveEnterText( Control ctrl )
    {
      ControlContext context = ctrlsState[ctrl];
      context.enterText = GetControlsTime(ctrl);
      ctrlsState[ctrl] = context;
    }
    void RestoreEnterText( Control ctrl )
    {
      SetControlsText(ctrl, ctrlsState[ctrl].enterText);
    }

		/// <summary>
		/// Per-control state: the two saved texts, whether an error icon narrowed the control, and
		/// which warning form, errorProvider or warningPanel, is active.
		/// </summary>
		protected struct ControlContext
		{
			public String prevText;
			public String enterText;
			public bool onExitCheck;
			public ErrorProvider errorProvider;
			public bool clearProviderOnChange;
			public bool isResized;
			public WarningPanel warningPanel;
			public FlowLayoutPanel flowLayoutPanel;

		}

		protected Dictionary<Control, ControlContext> ctrlsState = new Dictionary<Control, ControlContext>();

    /// <summary>
    /// Without a FlowLayoutPanel, any old icon is cleared and a new non-blinking one carrying
    /// ValueDescription is attached, and the control is narrowed once. Under right-to-left it also
    /// moves right so its right edge stays put: a 200-pixel control at X 10 becomes 184 wide at X
    /// 26, still ending at 210.
    /// </summary>
    protected void SetErrorProvider( Control ctrl, bool clearErrorOnChange )
    {
      ControlContext ctrlCxt = ctrlsState[ctrl];
      if (ctrlCxt.flowLayoutPanel == null)
      {
        ClearErrorProvider(ctrl);
        // Re-read because ClearErrorProvider wrote its changes back; the old local copy would
        // still hold the disposed provider and the old isResized flag.
        ctrlCxt = ctrlsState[ctrl];

		    // Version 3.0: unexpected (read only) for flag spcdet
		    ctrlCxt.errorProvider = new ErrorProviderFixed();
		    ctrlCxt.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        ctrlCxt.errorProvider.Icon = Properties.Resources.warning;
        ctrlCxt.errorProvider.RightToLeft = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;

        ctrlCxt.errorProvider.SetError(ctrl, ValueDescription);
        ctrlCxt.clearProviderOnChange = clearErrorOnChange;
        if (ctrlCxt.isResized == false && ctrl.Width >= 32)
        {
          if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
          {
            ctrl.Width -= ControlResizeSize;
            ctrl.Location = new System.Drawing.Point(ctrl.Location.X + ControlResizeSize, ctrl.Location.Y);
            ctrlCxt.isResized = true;
          }
          else
          {
            ctrl.Width -= ControlResizeSize;
            ctrlCxt.isResized = true;
          }
        }
      }
			else
			{
				// Walks up from the control to panelChild, the ancestor directly inside the
				// FlowLayoutPanel; if the control is not inside that panel no warning is shown. An
				// existing panel only gets its text and width refreshed.
				if (ctrlCxt.warningPanel == null)
				{
					Control tempParent = ctrl.Parent;
					Control panelChild = null; // Child of parent control in the flowlayoutpanel
					while (tempParent != null)
					{
						if (tempParent == ctrlCxt.flowLayoutPanel)
						{
							break;
						}
						panelChild = tempParent;
						tempParent = tempParent.Parent;
					}

					if (tempParent == ctrlCxt.flowLayoutPanel && panelChild != null)
					{
						ctrlCxt.warningPanel = new WarningPanel();
						ctrlCxt.warningPanel.RightToLeft = panelChild.RightToLeft;
						ctrlCxt.warningPanel.DescriptionWidth = ctrl.Width;
						ctrlCxt.warningPanel.DescriptionX = ctrl.Location.X;
						ctrlCxt.warningPanel.Description = ValueDescription;
						ctrlCxt.warningPanel.MinimumSize = new System.Drawing.Size(panelChild.Width, 0);
						ctrlCxt.warningPanel.Width = panelChild.Width;

						ctrlCxt.warningPanel.Anchor = panelChild.Anchor;
						ctrlCxt.warningPanel.LblDescritpion.Anchor = ctrl.Anchor;

						ctrlCxt.flowLayoutPanel.Controls.Add(ctrlCxt.warningPanel);

            // Version 3.0 - VU 479 - Calendar/Time - you select the date and time before the 1st power on time, on the "Power OFF" tab.
            int controlIndex = ctrlCxt.flowLayoutPanel.Controls.IndexOf(panelChild);
            // Giving the warning panel the row's index puts it just before that row in the flow
            // order.
            ctrlCxt.flowLayoutPanel.Controls.SetChildIndex(ctrlCxt.warningPanel, controlIndex);

						ctrlCxt.clearProviderOnChange = clearErrorOnChange;
						ctrlCxt.warningPanel.DescriptionWidth = ctrlCxt.warningPanel.Width;
					}
				}
				else
				{
					ctrlCxt.warningPanel.DescriptionWidth = ctrlCxt.warningPanel.Width;
					ctrlCxt.warningPanel.Description = ValueDescription;
				}
			}
      ctrlsState[ctrl] = ctrlCxt;
    }
    /// <summary>
    /// Removes whichever warning form is present, the warning panel taking precedence; width and
    /// offset are restored only on the icon path, where isResized was set.
    /// </summary>
    protected void ClearErrorProvider( Control ctrl )
    {
      ControlContext ctrlCxt = ctrlsState[ctrl];
			if (ctrlCxt.warningPanel != null)
			{
				ctrlCxt.warningPanel.Parent = null;
				ctrlCxt.warningPanel.Dispose();
				ctrlCxt.warningPanel = null;
				ctrlsState[ctrl] = ctrlCxt;
			}
			else
			{
				if (ctrlCxt.errorProvider != null)
				{
					ctrlCxt.errorProvider.Clear();
					ctrlCxt.errorProvider.Dispose();
					ctrlCxt.errorProvider = null;
					if (ctrlCxt.isResized == true)
					{
						// The width is given back, and the right-to-left location shift made in
						// SetErrorProvider is undone here.
						ctrl.Width += ControlResizeSize;
						if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
						{
							ctrl.Location = new System.Drawing.Point(ctrl.Location.X - ControlResizeSize, ctrl.Location.Y);
						}
						ctrlCxt.isResized = false;
					}
					ctrlsState[ctrl] = ctrlCxt;
				}
			}
		}

		/// <summary>
		/// Loops over a copy of the keys for the same reason as CheckAllAndAlarm.
		/// </summary>
		public void ClearErrorProvider()
		{
			foreach (Control dt in new List<Control>(ctrlsState.Keys))
			{
				ClearErrorProvider(dt);
			}
		}
	}
}
