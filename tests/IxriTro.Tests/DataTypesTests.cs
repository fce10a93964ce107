/*
 * Tests the channel data types and the forms that edit them: CAN protocol files, the round trip of
 * channel records through the device byte image, unit conversion of typed values, and the
 * behaviour of the generic list form and setup dialogs. Dialogs that the code under test opens
 * modally are handled through Answer. Its WinForms timer ticks inside the modal loop and passes
 * the first form of the wanted type to a callback. Private event handlers are reached by
 * reflection. Parallel runs are off for the assembly, so Application.OpenForms only holds forms of
 * the running test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valralio.DataTypes;
using Valralio.SDM;
using Xunit;

namespace IxriTro.Tests
{
    public class DataTypesTests
    {
        /// <summary>
        /// Runs act while a timer hands every open form of type T to answer once.
        /// </summary>
        static void Answer<T>(Action<T> answer, Action act) where T : Form
        {
            // The timer stops at the first form of type T it finds, so answer runs at most once
            // per call. If act opens no such form, the timer is simply disposed when act returns.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (f != null) { timer.Stop(); answer(f); }
                };
                timer.Start();
                act();
            }
        }

        [Fact]
        public void CAN_receive_template_file_replaces_the_receive_list_with_the_bus_setup()
        {
            // The XML is a serialized list of two CAN_Data_Item entries; the second one sets only
            // label and id.
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n" +
                "<ArrayOfCAN_Data_Item xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n" +
                "  <CAN_Data_Item><label>RPM</label><enabled>1</enabled><internal_units>5</internal_units><type>3</type>" +
                "<id>1520</id><start_byte>6</start_byte><length>2</length><maskhex>65535</maskhex><offset>-40</offset><CAN_Item_Editable>1</CAN_Item_Editable></CAN_Data_Item>\r\n" +
                "  <CAN_Data_Item><label>ECT</label><id>1521</id></CAN_Data_Item>\r\n" +
                "</ArrayOfCAN_Data_Item>\r\n");
            try
            {
                // The bus starts with non-default hardware values, an old receive item and one
                // transmit message. The test checks that only the receive list is replaced.
                var protocol = new CAN_Protocol();
                protocol.hardware.CAN_Port = 2;
                protocol.hardware.CAN_Editable = 0;
                protocol.hardware.CAN_Details_Visible = 0;
                protocol.rx_list.Add(new CAN_Data_Item { label = "OLD" });
                protocol.tx_list.Add(new CAN_TX_Message());

                CAN_Protocol.Load_Protocol_From_File(file, ref protocol);

                Assert.Equal(new[] { "RPM", "ECT" }, protocol.rx_list.Select(i => i.label));
                CAN_Data_Item rpm = protocol.rx_list[0];
                Assert.Equal(new object[] { 1520u, (byte)6, (byte)2, 65535u, (short)-40, (byte)5, (byte)1 },
                             new object[] { rpm.id, rpm.start_byte, rpm.length, rpm.maskhex, rpm.offset, rpm.internal_units, rpm.enabled });
                // Loading sets type 4 and clears editable and visible on every item, even RPM,
                // whose file entry says type 3 and editable 1.
                Assert.All(protocol.rx_list, i => Assert.Equal(new byte[] { 4, 0, 0 }, new[] { i.type, i.CAN_Item_Editable, i.CAN_Item_Visible }));
                Assert.Single(protocol.tx_list);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void Channel_records_written_to_the_device_image_read_back_the_same()
        {
            var config = new SDM_500GPS_Config();
            var an = (ANALOG_Input)config.AN_Inputs[0];
            an.label = "OILP"; an.enabled = 1; an.internal_units = 10; an.display_units = 1;
            an.pull_up_enabled = 1; an.filter = 5; an.calibration_points = 2;
            an.calibration_mv[1] = 4500; an.calibration_value[1] = -100;
            var di = (DIGITAL_Input)config.DI_Inputs[0];
            di.label = "BRAKE"; di.enabled = 1; di.pull_up_enabled = 1; di.function = 2;
            var fr = (FREQUENCY_Input)config.FREQ_Inputs[0];
            fr.label = "WHEEL"; fr.multiplier = 3; fr.divider = 40; fr.display_units = 2;
            // The fourth condition of an output, switching on the analog input above (log item 0).
            var aux = (AUX_Output)config.AUX_Outputs[0];
            aux.condition_en[3] = 1; aux.compare_type[3] = 2; aux.compare_value[3] = -7;
            var can = new CAN_Data_Item { label = "ECT", id = 0x18FEEE00, start_byte = 3, length = 2, maskhex = 0xFF00, offset = -40, compound_idx = 4, CAN_Item_Editable = 0, enabled = 1, internal_units = 13 };
            ((CAN_Protocol)config.CAN_Buses[1]).rx_list.Add(can);
            ((CAN_Protocol)config.CAN_Buses[1]).hardware.CAN_Speed = 5; // 1.333Mbit, the last option
            var rs = new RS232_Data_Item { label = "TPS", start_byte = 9, maskhex = 0x0FF0, display_units = 1 };
            ((RS232_Protocol)config.RS232_Buses[0]).rx_list.Add(rs);
            config.MATH_Channels.Add(new MATH_Channel { label = "SUM", enabled = 1, function = 7 });
            // The image is written into the config's own write buffer, and the whole 65536 bytes
            // are then copied into back's read buffer, as a device read would fill it.
            config.Convert_Settings_To_Array(ref config.fram_buffer_config_write);

            var back = new SDM_500GPS_Config();
            // back gets one empty MATH channel before conversion, and the check reads its first
            // entry.
            back.MATH_Channels.Add(new MATH_Channel());
            Array.Copy(config.fram_buffer_config_write, back.fram_buffer_config_read, 65536);
            back.Convert_Array_To_Settings();

            var an2 = (ANALOG_Input)back.AN_Inputs[0];
            Assert.Equal(new object[] { "OILP", 1, 10, 1, 1, 5, 2, 4500, -100 },
                         new object[] { an2.label.Trim(), (int)an2.enabled, (int)an2.internal_units, (int)an2.display_units, (int)an2.pull_up_enabled, (int)an2.filter, (int)an2.calibration_points, (int)an2.calibration_mv[1], (int)an2.calibration_value[1] });
            var di2 = (DIGITAL_Input)back.DI_Inputs[0];
            Assert.Equal(new object[] { "BRAKE", 1, 1, 2 }, new object[] { di2.label.Trim(), (int)di2.enabled, (int)di2.pull_up_enabled, (int)di2.function });
            var fr2 = (FREQUENCY_Input)back.FREQ_Inputs[0];
            Assert.Equal(new object[] { "WHEEL", 3, 40, 2 }, new object[] { fr2.label.Trim(), (int)fr2.multiplier, (int)fr2.divider, (int)fr2.display_units });
            var aux2 = (AUX_Output)back.AUX_Outputs[0];
            // Besides the three values set, the fourth condition's parameter is expected to be 0,
            // the log item of the analog input.
            Assert.Equal(new object[] { 1, 2, -7, 0 }, new object[] { (int)aux2.condition_en[3], (int)aux2.compare_type[3], (int)aux2.compare_value[3], (int)aux2.parameter[3] });
            var can2 = ((CAN_Protocol)back.CAN_Buses[1]).rx_list.Single();
            Assert.Equal(5, ((CAN_Protocol)back.CAN_Buses[1]).hardware.CAN_Speed);
            // Two values are read back that were never set: type comes back as 4 and
            // CAN_Item_Visible as 1.
            Assert.Equal(new object[] { "ECT", 0x18FEEE00u, 3, 2, 0xFF00u, -40, 4, 0, 1, 1, 13, 4 },
                         new object[] { can2.label.Trim(), can2.id, (int)can2.start_byte, (int)can2.length, can2.maskhex, (int)can2.offset, (int)can2.compound_idx, (int)can2.CAN_Item_Editable, (int)can2.CAN_Item_Visible, (int)can2.enabled, (int)can2.internal_units, (int)can2.type });
            var rs2 = ((RS232_Protocol)back.RS232_Buses[0]).rx_list.Single();
            Assert.Equal(new object[] { "TPS", 9, 0x0FF0u, 1 }, new object[] { rs2.label.Trim(), (int)rs2.start_byte, rs2.maskhex, (int)rs2.display_units });
            var math2 = (MATH_Channel)back.MATH_Channels[0];
            Assert.Equal(new object[] { "SUM", 1, 7 }, new object[] { math2.label.Trim(), (int)math2.enabled, (int)math2.function });
        }

        [Theory]
        [InlineData(35, 1, "12")]       // FLOW MASS x 1g/sec shown in g/s
        [InlineData(7, 1, "1500.5")]    // FREQUENCY x 0.1Hz shown in Hz with one decimal
        [InlineData(6, 1, "150.0")]     // FREQUENCY x 1Hz likewise
        [InlineData(23, 0, "0.012500")] // ANGLE x 0.000001deg shown in degrees
        public void A_value_typed_in_its_display_unit_reads_back_the_same(int internal_units, int display_units, string typed)
        {
            // The text is parsed with the invariant culture so that '.' is the decimal sign, and
            // the round trip must give the typed string exactly. For example, 1500.5 Hz in 0.1 Hz
            // steps is raw 15005, within Int16, and 0.0125 degrees in 0.000001-degree steps is raw
            // 12500.
            Int16 raw = Data_Item.Get_Base_Value_from_Display(double.Parse(typed, System.Globalization.CultureInfo.InvariantCulture), internal_units, display_units);
            Assert.Equal(typed, Data_Item.Get_Real_Value_without_Units(raw, internal_units, display_units));
            if (internal_units == 7) Assert.Equal("1500.5 Hz", Data_Item.Get_Real_Value_with_Units(raw, internal_units, display_units));
        }

        /// <summary>
        /// Serves as a list item whose label fills the column and whose Edit always throws an
        /// IOException.
        /// </summary>
        public class FailingItem
        {
            public string label { get; set; } = "X";
            public void Edit() { throw new IOException("edit failed"); }
        }

        [Fact]
        public void List_form_ignores_header_clicks_and_takes_its_overlay_away_when_an_edit_fails()
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
            var right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
            var empty = new System.Collections.Generic.List<Object>();
            using (var form = new GENERIC_List_FORM(ref empty) { single_click_editing = true })
            {
                form.Show();
                // DataGridViewCellMouseEventArgs takes the column first. Column 0, row -1 is a
                // header cell, and on an empty list with single-click editing the handler must not
                // throw.
                typeof(GENERIC_List_FORM).GetMethod("generic_grid_CellMouseClick", Any).Invoke(form, new object[] { form, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            }
            var items = new System.Collections.Generic.List<Object> { new ANALOG_Input() };
            using (var form = new GENERIC_List_FORM(ref items))
            {
                form.column_headers.Add("label");
                form.Show();
                // DoEvents lets the shown form handle its pending messages before its handlers are
                // called directly.
                Application.DoEvents();
                byte enabled = ((ANALOG_Input)items[0]).enabled;
                // Column -1, row 0 is the row header. A right button there must leave the item's
                // enabled flag unchanged.
                typeof(GENERIC_List_FORM).GetMethod("generic_grid_CellMouseDown", Any).Invoke(form, new object[] { form, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, right) });
                Assert.Equal(enabled, ((ANALOG_Input)items[0]).enabled);
            }
            items = new System.Collections.Generic.List<Object> { new FailingItem() };
            using (var form = new GENERIC_List_FORM(ref items))
            {
                form.column_headers.Add("label");
                form.Show();
                Application.DoEvents();
                // Enter starts the edit. Reflection wraps the IOException from Edit in a
                // TargetInvocationException, and afterwards no FormDim may remain open.
                var error = Assert.Throws<TargetInvocationException>(() => typeof(GENERIC_List_FORM).GetMethod("GENERIC_List_FORM_KeyPress", Any).Invoke(form, new object[] { form, new KeyPressEventArgs('\r') }));
                Assert.IsType<IOException>(error.InnerException);
                Assert.Empty(Application.OpenForms.OfType<Valralio.FormHelpers.FormDim>());
            }
        }

        [Fact]
        public void Internal_units_column_opens_the_units_choice_and_keeps_the_pick()
        {
            var item = new ANALOG_Input();
            // The chosen index 13 must come back as internal_units.
            Answer<Data_Input_Window_dropbox>(w => { w.result_index = 13; w.Close(); },
                () => item.Edit_Value("INTERNAL_UNITS"));
            Assert.Equal(13, item.internal_units);
        }

        [Fact]
        public void Receive_list_editor_replaces_the_bus_list_only_on_OK()
        {
            var config = new SDM_500GPS_Config();
            var bus = (CAN_Protocol)config.CAN_Buses[0];
            bus.rx_list.Add(new CAN_Data_Item { label = "KEEP" });

            // Clearing the form's list and cancelling must leave the bus as it was.
            Answer<RX_Protocol_Setup_FORM>(f => { f.mycanprotocol.rx_list.Clear(); f.Cancel_and_Exit(); }, config.Show_CAN1RX);
            Assert.Equal("KEEP", ((CAN_Protocol)config.CAN_Buses[0]).rx_list.Single().label);

            // After OK the config holds a list labelled NEW, while the old bus object still says
            // KEEP, so the form edits a copy and OK puts that copy in its place.
            Answer<RX_Protocol_Setup_FORM>(f => { f.mycanprotocol.rx_list[0].label = "NEW"; f.Save_and_Exit(); }, config.Show_CAN1RX);
            Assert.Equal("NEW", ((CAN_Protocol)config.CAN_Buses[0]).rx_list.Single().label);
            Assert.Equal("KEEP", bus.rx_list.Single().label);
        }

        [Fact]
        public void Enter_on_a_custom_alarm_flag_leaves_the_list_open_and_the_flag_as_it_is()
        {
            var config = new SDM_500GPS_Config();
            var flag = (FLAG_Item)config.INT_Flags[0];
            string label = flag.label;
            MethodInfo keyPress = typeof(GENERIC_List_FORM).GetMethod("GENERIC_List_FORM_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Exception error = null;
            bool open = false;
            Answer<GENERIC_List_FORM>(f =>
            {
                // The exception is caught here rather than left to escape the tick handler, so the
                // asserts after Answer can report it.
                try { keyPress.Invoke(f, new object[] { f, new KeyPressEventArgs('\r') }); }
                catch (TargetInvocationException e) { error = e.InnerException; }
                open = f.Visible;
                // Character 27 is Escape, sent to leave the list so Show_Custom_Alarms can return.
                keyPress.Invoke(f, new object[] { f, new KeyPressEventArgs((char)27) });
            }, config.Show_Custom_Alarms);
            Assert.Null(error);
            Assert.True(open);
            Assert.Equal(label, flag.label);
        }
    }
}
