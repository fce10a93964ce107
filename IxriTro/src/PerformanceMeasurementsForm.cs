/*
 * Lists the performance runs held in a Performance_Logs object in a read-only grid, one row per
 * Performance_Log. The owner chooses units by calling SetImperialUnits or SetMetricUnits, and each
 * call rebuilds the whole grid. The imperial flag changes only the distance labels and the speed
 * values; times are always shown in seconds. The Open button reloads the same object through
 * Performance_LOGS and redraws the grid, and Save writes it back through Performance_LOGS.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valralio.SDM;

namespace IxriTro
{
    /// <summary>
    /// Shows the ten performance runs read from the unit (speeds in km/h, times in seconds) in
    /// metric or imperial units; Save and Open go through Performance_LOGS' own file methods.
    /// </summary>
    public class PerformanceMeasurementsForm : Form
    {
        /// <summary>
        /// The object the grid shows. Open passes it by ref to LoadPerformanceFromFile, so a newly
        /// loaded set can replace it before the grid is refilled.
        /// </summary>
        Performance_LOGS performance;
        bool imperial = false;
        internal DataGridView grid_performance;
        Button bt_save_performance;
        Button bt_open_performance;

        /// <summary>
        /// The constructor never calls Fill_Grid, so the grid stays empty until the owner calls
        /// SetImperialUnits or SetMetricUnits.
        /// </summary>
        public PerformanceMeasurementsForm(Form owner, ref Performance_LOGS logs)
        {
            performance = logs;
            Owner = owner;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Performance Measurements";
            Size = new Size(1200, 400);

            grid_performance = new DataGridView();
            grid_performance.Dock = DockStyle.Fill;
            grid_performance.ReadOnly = true;
            grid_performance.AllowUserToAddRows = false;
            grid_performance.RowHeadersVisible = false;
            grid_performance.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            bt_save_performance = new Button();
            bt_save_performance.Text = "Save";
            bt_save_performance.Click += bt_save_performance_Click;
            bt_open_performance = new Button();
            bt_open_performance.Text = "Open";
            bt_open_performance.Click += bt_open_performance_Click;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            buttons.Controls.Add(bt_save_performance);
            buttons.Controls.Add(bt_open_performance);

            // The grid is added before the bottom-docked panel. WinForms docks controls in reverse
            // z-order, so the panel takes its strip first and the Fill grid gets the rest.
            // Swapping the two adds would let the grid extend under the buttons.
            Controls.Add(grid_performance);
            Controls.Add(buttons);
        }

        public void SetImperialUnits()
        {
            imperial = true;
            Fill_Grid();
        }

        public void SetMetricUnits()
        {
            imperial = false;
            Fill_Grid();
        }

        /// <summary>
        /// Clears and re-adds every column on each call, so the headers always match the current
        /// unit choice. The 0-100/200/300 km/h and 1 km/1 mi headers do not change with units.
        /// </summary>
        void Fill_Grid()
        {
            string speed = imperial ? "mph" : "km/h";
            grid_performance.Columns.Clear();
            grid_performance.Columns.Add("run", "#");
            grid_performance.Columns.Add("date", "Date");
            grid_performance.Columns.Add("p0_100", "0-100 km/h s");
            grid_performance.Columns.Add("p0_200", "0-200 km/h s");
            grid_performance.Columns.Add("p0_300", "0-300 km/h s");
            grid_performance.Columns.Add("p18m", (imperial ? "60 ft" : "18 m") + " s");
            grid_performance.Columns.Add("p18m_speed", (imperial ? "60 ft " : "18 m ") + speed);
            grid_performance.Columns.Add("p201m", (imperial ? "1/8 mi" : "201 m") + " s");
            grid_performance.Columns.Add("p201m_speed", (imperial ? "1/8 mi " : "201 m ") + speed);
            grid_performance.Columns.Add("p402m", (imperial ? "1/4 mi" : "402 m") + " s");
            grid_performance.Columns.Add("p402m_speed", (imperial ? "1/4 mi " : "402 m ") + speed);
            grid_performance.Columns.Add("p1km", "1 km s");
            grid_performance.Columns.Add("p1km_speed", "1 km " + speed);
            grid_performance.Columns.Add("p1mi", "1 mi s");
            grid_performance.Columns.Add("p1mi_speed", "1 mi " + speed);
            grid_performance.Columns.Add("top_speed", "Top " + speed);

            // Runs are numbered from 1 in the order they appear in performance.Data, not by date.
            int run = 1;
            foreach (Performance_Log log in performance.Data)
            {
                grid_performance.Rows.Add(run++, log.FromUnixTime(log.epochtime).ToLocalTime().ToString(),
                    log.perf_0_100.ToString("0.00"), log.perf_0_200.ToString("0.00"), log.perf_0_300.ToString("0.00"),
                    log.perf_18m.ToString("0.00"), Speed(log.perf_18m_speed),
                    log.perf_201m.ToString("0.00"), Speed(log.perf_201m_speed),
                    log.perf_402m.ToString("0.00"), Speed(log.perf_402m_speed),
                    log.perf_1km.ToString("0.00"), Speed(log.perf_1km_speed),
                    log.perf_1mi.ToString("0.00"), Speed(log.perf_1mi_speed),
                    Speed(log.perf_top_speed));
            }
        }

        /// <summary>
        /// Stored speeds are km/h. In imperial mode 160.9344 becomes 160.9344 / 1.609344 = 100.0;
        /// in metric mode it stays 160.9344 and prints as "160.9".
        /// </summary>
        string Speed(double kph)
        {
            return (imperial ? kph / 1.609344 : kph).ToString("0.0");
        }

        private void bt_save_performance_Click(object sender, EventArgs e)
        {
            Performance_LOGS.SavePerformanceToFile(ref performance);
        }

        private void bt_open_performance_Click(object sender, EventArgs e)
        {
            // Only a return value of 1 redraws the grid; any other result leaves the rows already
            // shown.
            if (Performance_LOGS.LoadPerformanceFromFile(ref performance) == 1)
            {
                Fill_Grid();
            }
        }
    }
}
