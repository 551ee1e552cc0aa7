/*
 * Declares the int-returning callback signature for wizard page events.
 */
using System.Windows.Forms;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{    
    public delegate int WizardPageEventHandler(object sender, WizardPageEventArgs e);
}
