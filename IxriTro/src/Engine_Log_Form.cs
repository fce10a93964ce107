/*
 * Shows one engine log record in a dialog: scaled peak and minimum labels, one bar chart that is
 * redrawn for each histogram, and an alarm list read newest first from a 100-slot ring. The
 * constructor calls Set_labels, Populate_Histograms and Display_Alarms in that order. Each button
 * click clears series 0 and refills it from one histogram array of history_file, reusing barcolor
 * and the axis set up by Populate_Histograms. The two clear buttons send a USB command first and
 * refresh the display only when the device call reports success. history_file is the only data
 * source, and every display method reads it again each time it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valralio.SDM;

namespace IxriTro
{
    public partial class Engine_Log_Form : Form
    {
        /// <summary>
        /// Every label, histogram and alarm line is built from this field, so it must hold decoded
        /// data before any display method runs; bt_clear_engine_log_Click passes it by ref to the
        /// USB read and bt_clear_trip_Click writes tripmeter1 directly.
        /// </summary>
        public Engine_Log history_file;
        /// <summary>
        /// Holds the colour that series 0 had when Populate_Histograms ran; every AddXY call passes
        /// it, so all bars keep that one colour. It stays zero until Populate_Histograms has run.
        /// </summary>
        uint barcolor;

        private void bt_clear_engine_log_Click(object sender, EventArgs e)
        {
            // The display changes only when the read that follows returns 1 (success); after a
            // failed read the labels, chart and alarm list keep showing the earlier data.
            USB_Comms.Clear_Engine_Log();
            int result = USB_Comms.Read_Engine_Log(ref history_file);
            if (result == 1)
            {
                // Runs before the three display calls because they read the fields of history_file
                // rather than the raw data just read.
                history_file.Process_Engine_Log_Raw();
                Set_labels();
                // Switches the chart back to the RPM warm view whatever histogram was selected
                // before. This call clears the series first, so the redraw does not add bars on
                // top of the old ones.
                Select_Rpm_hot_Histogram();
                Display_Alarms();
            }
        }

        /// <summary>
        /// Expects myfile to already hold decoded data. InitializeComponent must come first because
        /// the other calls write to its controls. Populate_Histograms draws the RPM warm bars
        /// without clearing the series, and the designer already shows the RPM warm button as
        /// selected, so the first view and the button highlight agree.
        /// </summary>
        public Engine_Log_Form(ref Engine_Log myfile)
        {
            InitializeComponent();
            // pointer to Engine_Log Properties
            history_file = myfile;
            Set_labels();
            Populate_Histograms();
            Display_Alarms();
        }

        private void Set_labels()
        {
            // The raw maxima are stored as scaled integers. Each is cast to decimal before
            // dividing, so the result is exact: speed 1234 shows "123.4 km/h", MAP 1850 shows
            // "1.85 bar", ECT 905 shows "90.5 deg C" and battery 1375 shows "13.75 V". The number
            // format follows the current culture.
            lb_maxrpm.Text = history_file.engine_log_max_rpm.ToString();
            lb_maxspeed.Text = ((decimal)history_file.engine_log_max_speed / 10).ToString() + " km/h";
            lb_maxmap.Text = ((decimal)history_file.engine_log_max_map / 1000).ToString() + " bar";
            lb_maxect.Text = ((decimal)history_file.engine_log_max_ect / 10).ToString() + " deg C";
            lb_maxait.Text = ((decimal)history_file.engine_log_max_ait / 10).ToString() + " deg C";
            lb_maxoilt.Text = ((decimal)history_file.engine_log_max_oilt / 10).ToString() + " deg C";
            lb_maxfuelt.Text = ((decimal)history_file.engine_log_max_fuelt / 10).ToString() + " deg C";
            lb_minbatv.Text = ((decimal)history_file.engine_log_min_bat_v / 100).ToString() + " V";
            // The EGT maxima are shown as stored, with no divisor.
            lb_maxegt1.Text = ((decimal)history_file.engine_log_max_egt1).ToString() + " deg C";
            lb_maxegt2.Text = ((decimal)history_file.engine_log_max_egt2).ToString() + " deg C";
            lb_last_cleared.Text = history_file.engine_log_last_cleared.ToString();
            // The division happens before the cast to decimal. If odometer is an integer type, the
            // result is truncated to whole km, so 100000 shows "2 km".
            lb_odometer.Text = ((decimal)(history_file.odometer / 45000)).ToString() + " km";
            // Float division with three decimals: 540000 shows "1.500 km".
            lb_tripmeter.Text = ((float)history_file.tripmeter1 / 360000).ToString("F3") + " km";
        }

        /// <summary>
        /// Makes the first drawing of the chart. It reads barcolor from series 0 and fixes the
        /// bottom axis to 2000–12000. It then adds 20 bars, one per 500 rpm, from
        /// histogram_rpm_hot; bar i sits at i*500+2000, so bar 0 is at 2000 and bar 19 at 11500.
        /// The series is not cleared here, so the chart must still hold its designer state.
        /// histogram_rpm_hot needs at least 20 entries.
        /// </summary>
        private void Populate_Histograms()
        {
            int i;

            barcolor = chart_histogram.Series(0).Color;
            chart_histogram.Axis.Bottom.AutomaticMaximum = false;
            chart_histogram.Axis.Bottom.AutomaticMinimum = false;
            chart_histogram.Axis.Bottom.Maximum = 12000;
            chart_histogram.Axis.Bottom.Minimum = 2000;
            chart_histogram.Header.Text.Clear();
            chart_histogram.Series(0).Active = true;
            chart_histogram.Header.Text.Add("Time spent within each RPM range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "rpm";
            for (i = 0; i < 20; i++)
            {
                // Each bin is divided by 10 before plotting, under a header that says seconds.
                // Below 10 the cast to double keeps the fraction, so 7 plots as 0.7. From 10 up
                // the array's own type decides the division; if it is an integer type, 25 plots as
                // 2.
                if (history_file.histogram_rpm_hot[i] < 10)
                {
                    chart_histogram.Series(0).AddXY(((i * 500) + 2000), (double)history_file.histogram_rpm_hot[i] / 10, ((i * 500) + 2000).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY(((i * 500) + 2000), history_file.histogram_rpm_hot[i] / 10, ((i * 500) + 2000).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Does the same plot as Populate_Histograms, but first clears the series and sets the
        /// button highlight, so it can be called again at any time. Like all the Select methods, it
        /// needs barcolor to be set already.
        /// </summary>
        private void Select_Rpm_hot_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_rpm_hot.BackColor = Color.Blue;
            bt_select_rpm_hot.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            // The order of the two axis writes keeps Minimum no greater than Maximum after each
            // write. If the current minimum is below the new maximum, Maximum is set first: from
            // EGT's 650–1150 the axis goes 650–12000, then 2000–12000. Otherwise Minimum is
            // lowered first.
            if (chart_histogram.Axis.Bottom.Minimum < 12000)
            {
                chart_histogram.Axis.Bottom.Maximum = 12000;
                chart_histogram.Axis.Bottom.Minimum = 2000;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 2000;
                chart_histogram.Axis.Bottom.Maximum = 12000;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each RPM range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "rpm";
            for (i = 0; i < 20; i++)
            {
                if (history_file.histogram_rpm_hot[i] < 10)
                {
                    chart_histogram.Series(0).AddXY(((i * 500) + 2000), (double)history_file.histogram_rpm_hot[i] / 10, ((i * 500) + 2000).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY(((i * 500) + 2000), history_file.histogram_rpm_hot[i] / 10, ((i * 500) + 2000).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Uses the same 20 bins of 500 rpm, axis range and header as the warm view, but reads
        /// histogram_rpm_cold, which needs at least 20 entries.
        /// </summary>
        private void Select_Rpm_cold_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_rpm_cold.BackColor = Color.Blue;
            bt_select_rpm_cold.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 12000)
            {
                chart_histogram.Axis.Bottom.Maximum = 12000;
                chart_histogram.Axis.Bottom.Minimum = 2000;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 2000;
                chart_histogram.Axis.Bottom.Maximum = 12000;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each RPM range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "rpm";
            for (i = 0; i < 20; i++)
            {
                if (history_file.histogram_rpm_cold[i] < 10)
                {
                    chart_histogram.Series(0).AddXY(((i * 500) + 2000), (double)history_file.histogram_rpm_cold[i] / 10, ((i * 500) + 2000).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY(((i * 500) + 2000), history_file.histogram_rpm_cold[i] / 10, ((i * 500) + 2000).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Plots 20 bins 20 kPa wide, from 0 to 380 on an axis of 0–400, from histogram_map, which
        /// needs at least 20 entries.
        /// </summary>
        private void Select_Map_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_map.BackColor = Color.Blue;
            bt_select_map.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 400)
            {
                chart_histogram.Axis.Bottom.Maximum = 400;
                chart_histogram.Axis.Bottom.Minimum = 0;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 0;
                chart_histogram.Axis.Bottom.Maximum = 400;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each MAP range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "kPa";
            for (i = 0; i < 20; i++)
            {
                if (history_file.histogram_map[i] < 10)
                {
                    chart_histogram.Series(0).AddXY((i * 20), (double)history_file.histogram_map[i] / 10, (i * 20).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY((i * 20), history_file.histogram_map[i] / 10, (i * 20).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Plots 10 bins 10 % wide, from 0 to 90. Coming from the RPM view (2000–12000), the
        /// current minimum of 2000 is not below 100, so the else branch lowers Minimum to 0 first
        /// (0–12000) and then sets Maximum to 100.
        /// </summary>
        private void Select_Tps_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_tps.BackColor = Color.Blue;
            bt_select_tps.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 100)
            {
                chart_histogram.Axis.Bottom.Maximum = 100;
                chart_histogram.Axis.Bottom.Minimum = 0;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 0;
                chart_histogram.Axis.Bottom.Maximum = 100;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each TPS range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "%";
            for (i = 0; i < 10; i++)
            {
                if (history_file.histogram_tps[i] < 10)
                {
                    chart_histogram.Series(0).AddXY((i * 10), (double)history_file.histogram_tps[i] / 10, (i * 10).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY((i * 10), history_file.histogram_tps[i] / 10, (i * 10).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Plots 10 bins 10 degrees wide, from 40 to 130 on an axis of 40–140, from the first 10
        /// entries of histogram_ect.
        /// </summary>
        private void Select_Ect_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_ect.BackColor = Color.Blue;
            bt_select_ect.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 140)
            {
                chart_histogram.Axis.Bottom.Maximum = 140;
                chart_histogram.Axis.Bottom.Minimum = 40;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 40;
                chart_histogram.Axis.Bottom.Maximum = 140;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each ECT range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "deg";
            for (i = 0; i < 10; i++)
            {
                if (history_file.histogram_ect[i] < 10)
                {
                    chart_histogram.Series(0).AddXY((i * 10 + 40), (double)history_file.histogram_ect[i] / 10, (i * 10 + 40).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY((i * 10 + 40), history_file.histogram_ect[i] / 10, (i * 10 + 40).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Plots 10 bins 10 degrees wide, from 50 to 140 on an axis of 50–150, from the first 10
        /// entries of histogram_oilt.
        /// </summary>
        private void Select_Oilt_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_oilt.BackColor = Color.Blue;
            bt_select_oilt.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 150)
            {
                chart_histogram.Axis.Bottom.Maximum = 150;
                chart_histogram.Axis.Bottom.Minimum = 50;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 50;
                chart_histogram.Axis.Bottom.Maximum = 150;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each OILT range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "deg";
            for (i = 0; i < 10; i++)
            {
                if (history_file.histogram_oilt[i] < 10)
                {
                    chart_histogram.Series(0).AddXY((i * 10 + 50), (double)history_file.histogram_oilt[i] / 10, (i * 10 + 50).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY((i * 10 + 50), history_file.histogram_oilt[i] / 10, (i * 10 + 50).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Plots 10 bins 50 degrees wide, from 650 to 1100 on an axis of 650–1150, from the first
        /// 10 entries of histogram_egt1.
        /// </summary>
        private void Select_Egt1_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_egt1.BackColor = Color.Blue;
            bt_select_egt1.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 1150)
            {
                chart_histogram.Axis.Bottom.Maximum = 1150;
                chart_histogram.Axis.Bottom.Minimum = 650;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 650;
                chart_histogram.Axis.Bottom.Maximum = 1150;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each EGT1 range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "deg";
            for (i = 0; i < 10; i++)
            {
                if (history_file.histogram_egt1[i] < 10)
                {
                    chart_histogram.Series(0).AddXY((i * 50 + 650), (double)history_file.histogram_egt1[i] / 10, (i * 50 + 650).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY((i * 50 + 650), history_file.histogram_egt1[i] / 10, (i * 50 + 650).ToString(), barcolor);
                }
            }
        }
        /// <summary>
        /// Uses the same bins and axis as EGT1 but reads histogram_egt2.
        /// </summary>
        private void Select_Egt2_Histogram()
        {
            int i;

            All_Buttons_Off();
            bt_select_egt2.BackColor = Color.Blue;
            bt_select_egt2.ForeColor = Color.White;
            chart_histogram.Series(0).Clear();
            if (chart_histogram.Axis.Bottom.Minimum < 1150)
            {
                chart_histogram.Axis.Bottom.Maximum = 1150;
                chart_histogram.Axis.Bottom.Minimum = 650;
            }
            else
            {
                chart_histogram.Axis.Bottom.Minimum = 650;
                chart_histogram.Axis.Bottom.Maximum = 1150;
            }
            chart_histogram.Header.Clear();
            chart_histogram.Header.Text.Add("Time spent within each EGT2 range in seconds");
            chart_histogram.Axis.Bottom.Title.Caption = "deg";
            for (i = 0; i < 10; i++)
            {
                if (history_file.histogram_egt2[i] < 10)
                {
                    chart_histogram.Series(0).AddXY((i * 50 + 650), (double)history_file.histogram_egt2[i] / 10, (i * 50 + 650).ToString(), barcolor);
                }
                else
                {
                    chart_histogram.Series(0).AddXY((i * 50 + 650), history_file.histogram_egt2[i] / 10, (i * 50 + 650).ToString(), barcolor);
                }
            }
        }

        /// <summary>
        /// Closes the dialog without sending anything to the device.
        /// </summary>
        private void bt_exit_no_clear_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_select_rpm_hot_Click(object sender, EventArgs e)
        {
            Select_Rpm_hot_Histogram();
        }

        private void bt_select_rpm_cold_Click(object sender, EventArgs e)
        {
            Select_Rpm_cold_Histogram();
        }

        private void bt_select_map_Click(object sender, EventArgs e)
        {
            Select_Map_Histogram();
        }

        private void bt_select_tps_Click(object sender, EventArgs e)
        {
            Select_Tps_Histogram();
        }

        private void bt_select_ect_Click(object sender, EventArgs e)
        {
            Select_Ect_Histogram();
        }

        private void bt_select_oilt_Click(object sender, EventArgs e)
        {
            Select_Oilt_Histogram();
        }

        private void bt_select_egt1_Click(object sender, EventArgs e)
        {
            Select_Egt1_Histogram();
        }

        private void bt_select_egt2_Click(object sender, EventArgs e)
        {
            Select_Egt2_Histogram();
        }

        /// <summary>
        /// Sets all eight histogram buttons back to the unselected colours used in the designer.
        /// Each Select method calls it and then highlights only its own button, so exactly one
        /// button looks selected.
        /// </summary>
        private void All_Buttons_Off()
        {
            bt_select_rpm_hot.BackColor = Color.LightGray;
            bt_select_rpm_hot.ForeColor = Color.Black;
            bt_select_rpm_cold.BackColor = Color.LightGray;
            bt_select_rpm_cold.ForeColor = Color.Black;
            bt_select_map.BackColor = Color.LightGray;
            bt_select_map.ForeColor = Color.Black;
            bt_select_tps.BackColor = Color.LightGray;
            bt_select_tps.ForeColor = Color.Black;
            bt_select_ect.BackColor = Color.LightGray;
            bt_select_ect.ForeColor = Color.Black;
            bt_select_oilt.BackColor = Color.LightGray;
            bt_select_oilt.ForeColor = Color.Black;
            bt_select_egt1.BackColor = Color.LightGray;
            bt_select_egt1.ForeColor = Color.Black;
            bt_select_egt2.BackColor = Color.LightGray;
            bt_select_egt2.ForeColor = Color.Black;
        }

        /// <summary>
        /// Treats the alarm arrays as a ring of 100 slots. It starts at last_alarm_index and steps
        /// backwards, wrapping from 0 to 99, so the newest entry is listed first as number 1. The
        /// index moves only when an entry passes the year test. Once a slot fails that test, the
        /// remaining passes keep testing that same slot, and nothing older than it is listed. The
        /// alarm arrays need at least 100 entries.
        /// </summary>
        private void Display_Alarms()
        {
            int index, count;
            string alarm_name = "";

            rtb_alarms.Clear();
            index = history_file.last_alarm_index;
            // An index outside 0–99, such as 150 or -1, restarts the walk at slot 0.
            if ((index >99) || (index < 0))
                index = 0;
            for (count = 0; count < 100; count++)
            {
                if (history_file.alarm_time[index].Year > 1970)     // anything earlier than this is probably garbage
                {
                    alarm_name="";
                    alarm_name += (count + 1).ToString() + ".  ";
                    // alarm_type is compared with each Warn_Enable_Items value cast to byte. An
                    // unknown code falls through to default and adds no name, so its line shows
                    // only the number, the value and the time.
                    switch (history_file.alarm_type[index])
                    {
                        case (byte)Warn_Enable_Items.OverBoost:
                            alarm_name += "OVER BOOST ";
                            break;
                        case (byte)Warn_Enable_Items.LowOilPressure:
                            alarm_name += "LOW OIL PRESSURE ";
                            break;
                        case (byte)Warn_Enable_Items.LowFuelPressure:
                            alarm_name += "LOW FUEL PRESSURE ";
                            break;
                        case (byte)Warn_Enable_Items.LeanLambda:
                            alarm_name += "LEAN LAMBDA ";
                            break;
                        case (byte)Warn_Enable_Items.KnockWarning:
                            alarm_name += "KNOCK WARNING ";
                            break;
                        case (byte)Warn_Enable_Items.HighEgt:
                            alarm_name += "HIGH EGT ";
                            break;
                        case (byte)Warn_Enable_Items.HighWatertemp:
                            alarm_name += "HIGH WATER TEMPERATURE ";
                            break;
                        case (byte)Warn_Enable_Items.HighOiltemp:
                            alarm_name += "HIGH OIL TMPERATURE ";
                            break;
                        case (byte)Warn_Enable_Items.HighCrankcase:
                            alarm_name += "HIGH CRANKCASE PRESSURE ";
                            break;
                        case (byte)Warn_Enable_Items.HighAirtemp:
                            alarm_name += "HIGH AIR TMPERATURE ";
                            break;
                        case (byte)Warn_Enable_Items.HighFueltemp:
                            alarm_name += "HIGH FUEL TEMPERATURE ";
                            break;
                        case (byte)Warn_Enable_Items.LowBatV:
                            alarm_name += "LOW BATTERY VOLTAGE ";
                            break;
                        case (byte)Warn_Enable_Items.HighDuty:
                            alarm_name += "HIGH INJECTOR DUTY ";
                            break;
                        case (byte)Warn_Enable_Items.EcuSen:
                            alarm_name += "ECU SENSOR FAULT ";
                            break;
                        case (byte)Warn_Enable_Items.LowFuelLevel:
                            alarm_name += "LOW FUEL LEVEL ";
                            break;
                        case (byte)Warn_Enable_Items.HighEcuTemp:
                            alarm_name += "HIGH ECU TEMPERATURE ";
                            break;
                        case (byte)Warn_Enable_Items.HighGearboxTemp:
                            alarm_name += "HIGH GEARBOX TEMPERATURE ";
                            break;
                        case (byte)Warn_Enable_Items.HighDifferentialTemp:
                            alarm_name += "HIGH DIFFERENTIAL TEMPERATURE ";
                            break;
                        default:
                            break;
                    }
                    // The value is shown with two decimals, so 1.5 becomes "1.50". The time uses
                    // DateTime.ToString and so follows the current culture.
                    alarm_name += " " + history_file.alarm_value[index].ToString("F2");
                    alarm_name += "    ";
                    alarm_name += history_file.alarm_time[index].ToString();
                    rtb_alarms.AppendText(alarm_name);
                    rtb_alarms.AppendText("\r\n");
                    // Steps back to the next older slot: from slot 0 the walk continues at 99.
                    if (--index < 0)
                        index = 99;
                }
            }

        }

        /// <summary>
        /// Only a positive return from the device zeroes tripmeter1 on this side and refreshes the
        /// labels. The log is not read again, so the other labels show the same values as before.
        /// </summary>
        private void bt_clear_trip_Click(object sender, EventArgs e)
        {
            if (USB_Comms.Clear_Tripmeter() > 0)
            {
                history_file.tripmeter1 = 0;
                Set_labels();
            }
        }
    }

    /// <summary>
    /// The alarm types as the unit stores them in Engine_Log.alarm_type.
    /// </summary>
    enum Warn_Enable_Items
    {
        OverBoost,
        LowOilPressure,
        LowFuelPressure,
        LeanLambda,
        KnockWarning,
        HighEgt,
        HighWatertemp,
        HighOiltemp,
        HighCrankcase,
        HighAirtemp,
        HighFueltemp,
        LowBatV,
        HighDuty,
        EcuSen,
        LowFuelLevel,
        HighEcuTemp,
        HighGearboxTemp,
        HighDifferentialTemp
    }
}
