/*
 * Copies values between WinForms controls on a panel and the same-named properties of a data
 * object by reflection, and gives derived settings pages a shared warning ErrorProvider and
 * logger. A control maps to a property by dropping the first three characters of its Name, so
 * cbxUseSSL pairs with UseSSL, and a label is used only if its name also ends in Value.
 * BindDataToControls fills the controls from the object and BindDataFromControls writes them back.
 * Each returns at once on a null object and handles each control separately, so a control that
 * fails is logged at debug level and the rest still bind.
 */
using System;
using System.Windows.Forms;

using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
	/// <summary>
	/// Класс 'Богатого' UserControl'а. Содержит в себе общие процедуры и объекты для пополняемых страниц деревьев настроек
	/// </summary>
	public class RichUserControl : UserControl
	{
		/// <summary>
		/// Created in InitializeComponent and given the warning icon in the constructor; derived
		/// designer code wraps it in BeginInit/EndInit, which works because the base constructor
		/// has already created it.
		/// </summary>
		protected ErrorProvider errorProvider;
		protected ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Designer
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichUserControl));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// RichUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "RichUserControl";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public RichUserControl()
		{
			// Must run first: errorProvider is null until InitializeComponent creates it.
			InitializeComponent();

			this.errorProvider.Icon = Applications.CommunicationSettings.Resources.ImageResource.warning;
		}

		/// <summary>
		/// Метод Bind'а объекта данных к элементам панели panel
		/// </summary>
		/// <param name="panel"></param>
		/// <param name="data"></param>
		protected virtual void BindDataToControls(Control panel, object data)
		{
			if (null == data)
				return;

			// Only direct children of panel are visited; controls nested inside child containers
			// are not bound.
			foreach (Control ctrl in panel.Controls)
			{
				try
				{
					object value;
					switch (ctrl.GetType().Name)
					{
						case ("CheckBox"):
							// The property name is Name minus its three-character prefix, e.g.
							// cbxUseSSL gives UseSSL; the value's text must parse as a Boolean,
							// otherwise Boolean.Parse throws and the catch below skips this
							// control.
							value = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).GetValue(data, null);
							if (null != value)
								((CheckBox)ctrl).Checked = Boolean.Parse(value.ToString());
							break;
						case ("Label"):
							// Only labels whose name ends in Value show data; other labels are
							// left untouched, and a name shorter than five characters throws and
							// is skipped by the catch.
							if (ctrl.Name.Substring(ctrl.Name.Length - 5, 5) != "Value")
								continue;

							// Strips the three-character prefix and the five-character Value
							// suffix: lblPortValue, length 12, gives Substring(3, 4) = Port.
							value = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 8))).GetValue(data, null);
							if (null != value)
								ctrl.Text = value.ToString();
							else
								ctrl.Text = "";
							
							break;
						case ("TextBox"):
							value = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).GetValue(data, null);
							if (null != value)
								((TextBox)ctrl).Text = value.ToString();
							else
								((TextBox)ctrl).Text = "";
							break;
						case ("PasswordTextBox"):
							value = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).GetValue(data, null);
							if (null != value)
								((PasswordTextBox)ctrl).Text = value.ToString();
							else
								((PasswordTextBox)ctrl).Text = "";
							break;
						case ("NumericUpDown"):
							value = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).GetValue(data, null);
							if (null == value)
								continue;

							decimal dec = decimal.Parse(value.ToString());
							// A value outside Minimum..Maximum is not assigned, so the control
							// keeps its previous value instead of NumericUpDown throwing.
							if ((dec >= ((NumericUpDown)ctrl).Minimum) && (dec <= ((NumericUpDown)ctrl).Maximum))
								((NumericUpDown)ctrl).Value = dec;
							break;
						case ("ComboBox"):
							//если клиент использует для хранения данных строку, то картина выбора может оказаться такой, что выбранной позиции не будет

							value = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).GetValue(data, null);
							// The property must hold a boxed int used as the item index; any other
							// type fails the cast and is caught, leaving the selection unchanged.
							if (null != value)
								((ComboBox)ctrl).SelectedIndex = (int)value;

							break;
						default:
							break;
					}
				}
				catch (Exception ex)
				{
					// Errors are swallowed here and leave a trace only when debug logging is
					// enabled.
					if (logger.IsDebugEnabled)
					{
						logger.Debug("CommunicationSettings: RichUserControl: BindDataToControls: Control name: " + ctrl.Name);
						logger.Debug("CommunicationSettings: RichUserControl: BindDataToControls: e.Message: " + ex.Message);
						logger.Debug("CommunicationSettings: RichUserControl: BindDataToControls: e.StackTrace: " + ex.StackTrace);
						if (null != data)
							logger.Debug("CommunicationSettings: RichUserControl: BindDataToControls: data: " + data.ToString());
						else
							logger.Debug("CommunicationSettings: RichUserControl: BindDataToControls: data: = null");
					}
				}
			}
		}

		/// <summary>
		/// Метод Bind'а данных с элементов панели panel в объект data
		/// </summary>
		/// <param name="panel"></param>
		/// <param name="data"></param>
		protected virtual void BindDataFromControls(Control panel, object data)
		{
			if (null == data)
				return;

			int number;
			foreach (Control ctrl in panel.Controls)
			{
				try
				{
					// Hidden or disabled controls are not written back, except check boxes, which
					// are always saved.
					if (!ctrl.Visible || !ctrl.Enabled)
					{
						if (ctrl.GetType().Name != "CheckBox")
							continue;
					}
					System.Type t;
					switch (ctrl.GetType().Name)
					{
						case ("CheckBox"):
							data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, ((CheckBox)ctrl).Checked, null);

							break;
						case ("TextBox"):
							t = data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).PropertyType;
							// Int32 properties get the parsed text; when TryParse fails, number is
							// 0, so text such as abc stores 0.
							if (t.Name == "Int32")
							{
								Int32.TryParse(((TextBox)ctrl).Text, out number);
								data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, number, null);
							}
							else
								data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, ((TextBox)ctrl).Text, null);

							break;
						case ("PasswordTextBox"):
							data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, ((PasswordTextBox)ctrl).Text, null);

							break;
						case ("NumericUpDown"):
							// The text of Value picks the stored type: "5" parses and is stored as
							// int 5, while "2.5" fails and the decimal itself is stored.
							if (Int32.TryParse(((NumericUpDown)ctrl).Value.ToString(), out number))
								data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, number, null);
							else
								data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, ((NumericUpDown)ctrl).Value, null);

							break;
						// Stores the selected index, which is -1 when nothing is selected, so the
						// property must accept an int.
						case ("ComboBox"):
							//если клиент использует для хранения данных строку, то картина выбора может оказаться такой, что выбранной позиции не будет 

							data.GetType().GetProperty(ctrl.Name.Substring(3, (ctrl.Name.Length - 3))).SetValue(data, ((ComboBox)ctrl).SelectedIndex, null);

							break;
						default:
							break;
					}
				}
				catch (Exception ex)
				{
					if (logger.IsDebugEnabled)
					{
						logger.Debug("CommunicationSettings: RichUserControl: BindDataFromControls: Control name: " + ctrl.Name);
						logger.Debug("CommunicationSettings: RichUserControl: BindDataFromControls: e.Message: " + ex.Message);
						logger.Debug("CommunicationSettings: RichUserControl: BindDataFromControls: e.StackTrace: " + ex.StackTrace);
						if (null != data)
							logger.Debug("CommunicationSettings: RichUserControl: BindDataFromControls: data: " + data.ToString());
						else
							logger.Debug("CommunicationSettings: RichUserControl: BindDataFromControls: data: = null");
					}
				}
			}
		}
	}
}
