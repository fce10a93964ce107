/*
 * Edits an auxiliary output: whether it is used, its label and its four switching conditions.
 * Each condition compares a log item (parameter 0-127) or a flag (128 + flag index) with a value.
 * OK writes everything back into the output given and sets result; Cancel leaves it as it was.
 */
using System;
using System.Windows.Forms;

namespace Valralio.DataTypes
{
    public partial class AUX_Output_Setup_FORM : Form
    {
        public bool result = false;
        private AUX_Output myoutput;

        public AUX_Output_Setup_FORM(ref AUX_Output output)
        {
            InitializeComponent();
            myoutput = output;
        }

        private void AUX_Output_Setup_FORM_Load(object sender, EventArgs e)
        {
            Text = "Auxiliary Output Setup: " + myoutput.PIN;
            chk_enabled.Checked = myoutput.enabled != 0;
            tb_label.Text = myoutput.label.TrimEnd();

            for (int i = 0; i < 4; i++)
            {
                // The parameter list holds the log items, then the flags.
                foreach (string name in Data_Item.LogBuffer_Items) cb_parameter[i].Items.Add(name);
                foreach (string name in Data_Item.FlagBuffer_Items) cb_parameter[i].Items.Add(name);
                cb_compare[i].Items.AddRange(AUX_Output.compare_text);

                chk_condition[i].Checked = myoutput.condition_en[i] != 0;
                int idx = Parameter_To_Index(myoutput.parameter[i]);
                if (idx >= 0 && idx < cb_parameter[i].Items.Count) cb_parameter[i].SelectedIndex = idx;
                if (myoutput.compare_type[i] < cb_compare[i].Items.Count) cb_compare[i].SelectedIndex = myoutput.compare_type[i];
                nud_value[i].Value = myoutput.compare_value[i];
            }
        }

        private int Parameter_To_Index(ushort parameter)
        {
            if (parameter < 128) return parameter;
            return Data_Item.LogBuffer_Items.Count + parameter - 128;
        }

        private ushort Index_To_Parameter(int idx)
        {
            if (idx < Data_Item.LogBuffer_Items.Count) return (ushort)idx;
            return (ushort)(128 + idx - Data_Item.LogBuffer_Items.Count);
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            myoutput.enabled = (byte)(chk_enabled.Checked ? 1 : 0);
            myoutput.label = tb_label.Text;
            for (int i = 0; i < 4; i++)
            {
                myoutput.condition_en[i] = (byte)(chk_condition[i].Checked ? 1 : 0);
                if (cb_parameter[i].SelectedIndex >= 0) myoutput.parameter[i] = Index_To_Parameter(cb_parameter[i].SelectedIndex);
                if (cb_compare[i].SelectedIndex >= 0) myoutput.compare_type[i] = (byte)cb_compare[i].SelectedIndex;
                myoutput.compare_value[i] = (short)nud_value[i].Value;
            }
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
