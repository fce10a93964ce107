/*
 * Asks for one number. The raw value given is shown in the display units chosen for the channel;
 * Enter turns the number typed back into the raw value (result), Escape keeps the value given.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Valralio.DataTypes
{
    public partial class NumericDataEdit : Form
    {
        public short result = 0;
        public bool position_center_screen = false;

        private byte internal_units;
        private byte display_units;

        public NumericDataEdit(short value, byte _internal_units, byte _display_units)
        {
            InitializeComponent();
            result = value;
            internal_units = _internal_units;
            display_units = _display_units;
            lb_units.Text = Data_Item.Get_Display_Units_and_Format(internal_units, display_units);
            tb_data.Text = Data_Item.Get_Real_Value_without_Units(value, internal_units, display_units);
            Location = Cursor.Position;
        }

        private void NumericDataEdit_Load(object sender, EventArgs e)
        {
            if (position_center_screen) CenterToScreen();
            tb_data.SelectAll();
        }

        private void tb_data_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                double typed;
                // A text that is not a number keeps the window open.
                if (double.TryParse(tb_data.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out typed)
                    || double.TryParse(tb_data.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out typed))
                {
                    result = Data_Item.Get_Base_Value_from_Display(typed, internal_units, display_units);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
