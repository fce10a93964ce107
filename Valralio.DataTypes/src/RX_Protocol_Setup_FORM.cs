/*
 * Lets the user edit the receive list of a CAN or RS232 bus, shown in a read-only grid. The form
 * works on a copy of the protocol given (mycanprotocol or myrs232protocol): the copy shares the
 * hardware setup, transmit list and templates, and holds copies of the receive items. OK sets
 * result, and the caller then takes the copy in place of its protocol; Cancel drops the copy.
 * Add, edit, delete, clear and open need the bus to be editable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Valralio.FormHelpers;
using Valralio.XMLHelpers;

namespace Valralio.DataTypes
{
    public partial class RX_Protocol_Setup_FORM : PARAMETER_List_Setup_FORM
    {
        /// <summary>
        /// Only one of these two fields is set, depending on which constructor ran. Items,
        /// Is_Editable, the load handler and Add_Data_Item all pick the bus by testing
        /// mycanprotocol against null.
        /// </summary>
        public CAN_Protocol mycanprotocol;
        public RS232_Protocol myrs232protocol;

        public RX_Protocol_Setup_FORM(CAN_Protocol protocol)
        {
            InitializeComponent();
            mycanprotocol = new CAN_Protocol();
            mycanprotocol.rx_mode = protocol.rx_mode;
            mycanprotocol.hardware = protocol.hardware;
            mycanprotocol.tx_list = protocol.tx_list;
            mycanprotocol.protocol_templates = protocol.protocol_templates;
            // The receive items are copied rather than shared, so edits in this form do not touch
            // the caller's items until it takes the copy after OK.
            mycanprotocol.rx_list = Copy_Items(protocol.rx_list);
        }

        public RX_Protocol_Setup_FORM(RS232_Protocol protocol)
        {
            InitializeComponent();
            myrs232protocol = new RS232_Protocol();
            myrs232protocol.rx_mode = protocol.rx_mode;
            myrs232protocol.hardware = protocol.hardware;
            myrs232protocol.protocol_templates = protocol.protocol_templates;
            myrs232protocol.rx_list = Copy_Items(protocol.rx_list);
        }

        /// <summary>
        /// Copies the items through the same XML form a template file holds.
        /// </summary>
        private static List<T> Copy_Items<T>(List<T> items)
        {
            // The list is written to XML text and read back into a new list, so every item is a
            // new object. A type XmlSerializer cannot handle makes the constructor throw here.
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, items);
            return XML_Extensions.FromXml<List<T>>(writer.ToString());
        }

        /// <summary>
        /// The non-generic IList lets the grid, RemoveAt and Clear work on either bus's receive
        /// list without knowing its item type.
        /// </summary>
        private IList Items
        {
            get
            {
                if (mycanprotocol != null) return mycanprotocol.rx_list;
                return myrs232protocol.rx_list;
            }
        }

        /// <summary>
        /// Only a flag of exactly 1 allows changes; any other value leaves the list read-only for
        /// add, edit, delete, clear and open.
        /// </summary>
        private bool Is_Editable
        {
            get
            {
                if (mycanprotocol != null) return mycanprotocol.hardware.CAN_Editable == 1;
                return myrs232protocol.hardware.RS232_Editable == 1;
            }
        }

        private void RX_Protocol_Setup_FORM_Load(object sender, EventArgs e)
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.Font = new Font(new FontFamily("Microsoft Sans Serif"), 9, FontStyle.Regular);
            headerStyle.BackColor = Color.DimGray;
            headerStyle.ForeColor = Color.White;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rx_params_grid.ColumnHeadersDefaultCellStyle = headerStyle;

            // Each name must match a public property of the item, because it becomes the column's
            // DataPropertyName. The header shows the name with underscores turned into spaces,
            // e.g. "ID_hex" becomes "ID hex".
            string[] columns;
            if (mycanprotocol != null)
            {
                columns = new string[] { "ENABLED", "LABEL", "ID_hex", "START_BYTE", "LENGTH", "MASK", "OFFSET", "FUNCTION", "INTERNAL_UNITS", "DISPLAY_UNITS" };
                this.Text = "Receive Setup for CAN BUS PORT: " + mycanprotocol.hardware.CAN_Port.ToString();
                lb_bus_info.Text = mycanprotocol.hardware.INFO;
                // A template bus may hide its items.
                rx_params_grid.Visible = mycanprotocol.hardware.CAN_Details_Visible == 1;
            }
            else
            {
                columns = new string[] { "ENABLED", "LABEL", "START_BYTE", "MASK", "FUNCTION", "INTERNAL_UNITS", "DISPLAY_UNITS" };
                this.Text = "Receive Setup for RS232 PORT: " + myrs232protocol.hardware.RS232_Port.ToString();
                lb_bus_info.Text = myrs232protocol.hardware.name;
                rx_params_grid.Visible = myrs232protocol.hardware.RS232_Details_Visible == 1;
                // Open_Template_File loads into mycanprotocol only, so the button is hidden for
                // RS232.
                bt_open.Visible = false;
            }

            rx_params_grid.AutoGenerateColumns = false;
            foreach (string name in columns)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = name;
                column.HeaderText = name.Replace("_", " ");
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                rx_params_grid.Columns.Add(column);
            }
            Rebind();
        }

        /// <summary>
        /// A plain List raises no change events, so the grid is bound again after each change.
        /// </summary>
        private void Rebind()
        {
            // Clearing the source first makes the grid read the list again, even when the same
            // list object is assigned. An empty list leaves the source null.
            rx_params_grid.DataSource = null;
            if (Items.Count > 0) rx_params_grid.DataSource = Items;
            rx_params_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        private int Selected_Row()
        {
            // Gives -1 when no cell is current or the row lies past the list, e.g. after the list
            // has been cleared.
            if (rx_params_grid.CurrentCell == null) return -1;
            int idx = rx_params_grid.CurrentCell.RowIndex;
            if (idx >= 0 && idx < Items.Count) return idx;
            return -1;
        }

        private void Edit_Item(object item)
        {
            // The form is dimmed while the item's own editor runs, and the dim is closed only
            // after the grid is rebound.
            FormDim f = new FormDim(this, 0.6);
            f.Shadow();
            ((dynamic)item).Edit();
            Rebind();
            this.BringToFront();
            f.Close();
        }

        private void Add_Data_Item()
        {
            // The device keeps the item count in one byte.
            if (!Is_Editable || Items.Count >= 255) return;
            if (mycanprotocol != null)
            {
                CAN_Data_Item newitem = new CAN_Data_Item();
                // Items on CAN port 2 get the paxCanBus2 type code (4). Port 1 items keep the type
                // that CAN_Data_Item sets.
                if (mycanprotocol.hardware.CAN_Port == 2) newitem.type = (byte)channel_type.paxCanBus2;
                // The item is added to the list before its editor opens.
                mycanprotocol.rx_list.Add(newitem);
                Edit_Item(newitem);
            }
            else
            {
                RS232_Data_Item newitem = new RS232_Data_Item();
                myrs232protocol.rx_list.Add(newitem);
                Edit_Item(newitem);
            }
        }

        private void Edit_Data_Item()
        {
            int idx = Selected_Row();
            if (Is_Editable && idx >= 0) Edit_Item(Items[idx]);
        }

        private void Remove_Data_Item()
        {
            int idx = Selected_Row();
            if (Is_Editable && idx >= 0)
            {
                // RemoveAt shifts the later items up by one, and Rebind then shows the shorter
                // list.
                Items.RemoveAt(idx);
                Rebind();
            }
        }

        private void Open_Template_File()
        {
            if (!Is_Editable) return;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CAN receive configuration (*.ValralioCanRXConfig)|*.ValralioCanRXConfig|All files (*.*)|*.*";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The load takes mycanprotocol by ref, so it may replace the object. Items reads
                // the field again, which is why Rebind comes after the load.
                CAN_Protocol.Load_Protocol_From_File(ofd.FileName, ref mycanprotocol);
                Rebind();
            }
        }

        // BUTTON CLICK EVENTS

        private void bt_add_Click(object sender, EventArgs e)
        {
            Add_Data_Item();
        }

        private void bt_edit_Click(object sender, EventArgs e)
        {
            Edit_Data_Item();
        }

        private void bt_remove_Click(object sender, EventArgs e)
        {
            Remove_Data_Item();
        }

        private void bt_clear_all_Click(object sender, EventArgs e)
        {
            // The clear needs the bus to be editable, but the grid is rebound either way.
            if (Is_Editable) Items.Clear();
            Rebind();
        }

        private void bt_open_Click(object sender, EventArgs e)
        {
            Open_Template_File();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            // Sets result to true and closes with OK; the caller then reads mycanprotocol or
            // myrs232protocol.
            Save_and_Exit();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            Cancel_and_Exit();
        }

        private void rx_params_grid_DoubleClick(object sender, EventArgs e)
        {
            Edit_Data_Item();
        }

        private void RX_Protocol_Setup_FORM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. KeyPreview is on, so the form gets the key even when the
            // grid has focus.
            if (e.KeyChar == (char)27) Cancel_and_Exit();
        }
    }
}
