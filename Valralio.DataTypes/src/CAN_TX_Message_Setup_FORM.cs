/*
 * Edits one CAN transmit message: id, sending rate, length, and for each data byte either a fixed
 * value or a log item with its byte offset, mask, shift and byte order. OK writes everything back
 * into the message given and sets result; Cancel leaves it as it was.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Valralio.DataTypes
{
    public partial class CAN_TX_Message_Setup_FORM : Form
    {
        /// <summary>
        /// Stays false unless OK gets past the id check, so a dialog closed any other way reports
        /// no change.
        /// </summary>
        public bool result = false;
        private CAN_TX_Message mymessage;

        /// <summary>
        /// The control arrays exist from their field initializers, but their elements are created
        /// only in InitializeComponent. The controls are filled later, in the Load handler.
        /// </summary>
        public CAN_TX_Message_Setup_FORM(ref CAN_TX_Message message)
        {
            InitializeComponent();
            mymessage = message;
        }

        private void CAN_TX_Message_Setup_FORM_Load(object sender, EventArgs e)
        {
            // The id is shown as upper-case hex with no prefix: 0x18F shows as "18F".
            tb_id.Text = mymessage.id.ToString("X");
            chk_enabled.Checked = mymessage.enabled != 0;
            cb_frequency.Items.AddRange(CAN_TX_Message.frequency_options);
            // IndexOf gives -1 when the stored rate is not in ticks_5ms_values, and Math.Max turns
            // that into the first option.
            cb_frequency.SelectedIndex = Math.Max(0, Array.IndexOf(CAN_TX_Message.ticks_5ms_values, mymessage.frequency_10ms));
            cb_dlc.Items.AddRange(CAN_TX_Message.dlc_options);
            // A dlc outside 1 to 8 leaves nothing selected, and OK then keeps the stored dlc.
            if (mymessage.dlc >= 1 && mymessage.dlc <= 8) cb_dlc.SelectedIndex = mymessage.dlc - 1;

            for (int i = 0; i < 8; i++)
            {
                // With no logBuffer the parameter lists stay empty, so no stored parameter can be
                // selected.
                if (mymessage.logBuffer != null)
                    foreach (object item in mymessage.logBuffer) cb_parameter[i].Items.Add(((Data_Item)item).label);
                cb_offset[i].Items.AddRange(CAN_TX_Message.offset_options);

                chk_fixed[i].Checked = mymessage.is_fixed[i] == 1;
                nud_fixed_value[i].Value = mymessage.fixed_value[i];
                if (mymessage.parameter[i] < cb_parameter[i].Items.Count) cb_parameter[i].SelectedIndex = mymessage.parameter[i];
                if (mymessage.offset[i] < 8) cb_offset[i].SelectedIndex = mymessage.offset[i];
                // Four hex digits: a mask of 255 shows as "00FF".
                tb_mask[i].Text = mymessage.mask[i].ToString("X4");
                // Clamped to 0 to 31, the range of the shift box. Assigning a value outside it
                // would throw.
                nud_shift[i].Value = Math.Min(31, Math.Max(0, mymessage.shift[i]));
                chk_little_endian[i].Checked = mymessage.is_little_endian[i] == 1;
            }
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            uint id;
            // An id that is not hexadecimal keeps the dialog open.
            if (!uint.TryParse(tb_id.Text.Trim(), NumberStyles.HexNumber, null, out id))
            {
                tb_id.Focus();
                return;
            }
            mymessage.id = id;
            mymessage.enabled = (byte)(chk_enabled.Checked ? 1 : 0);
            // The selected index maps back through the same array used when loading.
            if (cb_frequency.SelectedIndex >= 0) mymessage.frequency_10ms = CAN_TX_Message.ticks_5ms_values[cb_frequency.SelectedIndex];
            if (cb_dlc.SelectedIndex >= 0) mymessage.dlc = (byte)(cb_dlc.SelectedIndex + 1);

            for (int i = 0; i < 8; i++)
            {
                mymessage.is_fixed[i] = (byte)(chk_fixed[i].Checked ? 1 : 0);
                mymessage.fixed_value[i] = (byte)nud_fixed_value[i].Value;
                if (cb_parameter[i].SelectedIndex >= 0) mymessage.parameter[i] = (byte)cb_parameter[i].SelectedIndex;
                if (cb_offset[i].SelectedIndex >= 0) mymessage.offset[i] = (byte)cb_offset[i].SelectedIndex;
                ushort mask;
                // Text that is not hexadecimal keeps the old mask rather than blocking OK.
                if (ushort.TryParse(tb_mask[i].Text.Trim(), NumberStyles.HexNumber, null, out mask)) mymessage.mask[i] = mask;
                mymessage.shift[i] = (int)nud_shift[i].Value;
                mymessage.is_little_endian[i] = (byte)(chk_little_endian[i].Checked ? 1 : 0);
            }
            // Runs after every field is written and before result is set.
            mymessage.Verify_Settings();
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
