using System.Windows.Forms;

namespace DORLERIO.eForm.ImageView.Tests
{
    /// <summary>
    /// Shows a control inside a Form, as a host page would, so that its Load runs with a parent.
    /// </summary>
    static class FormHost
    {
        public static Form Show(Control control)
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(640, 480);
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
