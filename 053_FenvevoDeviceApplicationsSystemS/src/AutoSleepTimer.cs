using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// The auto sleep switch that MngmTimer's Set button shows in multi-set style: the switch (its
    /// state copied in and, after OK, back by the caller), OK and Cancel. The switch can be changed
    /// only where the auto sleep timer (0x13A6) may be written.
    /// </summary>
    public class AutoSleepTimer : Form
    {
        public CheckBox chkAutoSleep;

        private readonly PropertyEntity.PropertyAccess access;

        public AutoSleepTimer(PropertyEntity.PropertyAccess access)
        {
            this.access = access;
            chkAutoSleep = new CheckBox { Text = LocalizeManager.GetLocalized("Auto Sleep"), ThreeState = true, AutoSize = true, Location = new Point(12, 12) };
            Button ok = new Button { Text = LocalizeManager.GetLocalized("OK"), DialogResult = DialogResult.OK, Location = new Point(60, 48) };
            Button cancel = new Button { Text = LocalizeManager.GetLocalized("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(145, 48) };
            Text = chkAutoSleep.Text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(232, 84);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { chkAutoSleep, ok, cancel });
        }

        protected override void OnLoad(System.EventArgs e)
        {
            chkAutoSleep.Enabled = chkAutoSleep.Enabled && access == PropertyEntity.PropertyAccess.ReadWrite;
            base.OnLoad(e);
        }
    }
}
