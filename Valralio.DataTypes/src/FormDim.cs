/*
 * A borderless dark overlay laid over an owner form while a dialog is open on top of it. Shadow
 * shows it over the owner's bounds at the given opacity; Close takes it away again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valralio.FormHelpers
{
    public class FormDim : Form
    {
        private Form owner_form;

        public FormDim(Form owner, double opacity)
        {
            owner_form = owner;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ControlBox = false;
            BackColor = Color.Black;
            Opacity = opacity;
        }

        public void Shadow()
        {
            // Covers the owner exactly; a minimised or hidden owner gets no overlay.
            if (owner_form == null || !owner_form.Visible || owner_form.WindowState == FormWindowState.Minimized) return;
            Bounds = owner_form.Bounds;
            Show(owner_form);
        }
    }
}
