/*
 * Edits an internal channel: whether it is logged, its function and its display units. The label
 * and internal units belong to the device and are only shown. OK writes the choices back into the
 * channel given and sets result; Cancel leaves it as it was.
 */
using System;
using System.Windows.Forms;

namespace Valralio.DataTypes
{
    public partial class INTERN_Channel_Setup_FORM : Form
    {
        public bool result = false;
        private INTERN_Channel mychannel;

        public INTERN_Channel_Setup_FORM(ref INTERN_Channel channel)
        {
            InitializeComponent();
            mychannel = channel;
        }

        private void INTERN_Channel_Setup_FORM_Load(object sender, EventArgs e)
        {
            lb_label.Text = mychannel.label + "  " + mychannel.description;
            lb_internal_units.Text = mychannel.INTERNAL_UNITS;
            chk_enabled.Checked = mychannel.enabled != 0;

            for (int i = 0; i < Data_Item.Channel_Functions.Count; i++) cb_function.Items.Add(mychannel.Get_Function(i));
            if (mychannel.function < cb_function.Items.Count) cb_function.SelectedIndex = mychannel.function;

            cb_display_units.Items.AddRange(mychannel.Display_Units_and_Format_Combined_String(mychannel.internal_units).Split(','));
            if (mychannel.display_units < cb_display_units.Items.Count) cb_display_units.SelectedIndex = mychannel.display_units;
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            mychannel.enabled = (byte)(chk_enabled.Checked ? 1 : 0);
            if (cb_function.SelectedIndex >= 0) mychannel.function = (byte)cb_function.SelectedIndex;
            if (cb_display_units.SelectedIndex >= 0) mychannel.display_units = (byte)cb_display_units.SelectedIndex;
            mychannel.Verify_Settings();
            result = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            result = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
