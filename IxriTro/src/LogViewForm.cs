using System;
using System.Windows.Forms;

namespace IxriTro
{
    /// <summary>
    /// The log window: one chart of a downloaded or opened log file with the channels of the
    /// configuration's first dataset, and the combined cursor read-out of Charting.
    /// </summary>
    class LogViewForm : Form
    {
        internal AxTeeChart.AxTChart chart_log;
        LogFile logfile;
        Config_File config;

        public LogViewForm(LogFile myfile, Config_File myconfig)
        {
            logfile = myfile;
            config = myconfig;
            Text = "Log File " + myfile.time_date.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            Size = new System.Drawing.Size(1100, 600);

            chart_log = new AxTeeChart.AxTChart();
            ((System.ComponentModel.ISupportInitialize)(chart_log)).BeginInit();
            chart_log.Dock = DockStyle.Fill;
            Controls.Add(chart_log);
            ((System.ComponentModel.ISupportInitialize)(chart_log)).EndInit();

            int[] channels = new int[config.datasets.GetLength(1)];
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = config.datasets[0, i];
                chart_log.AddSeries(TeeChart.ESeriesClass.scLine);
            }
            // Tool 0 is the cursor, tool 1 the combined read-out (Cursor_Data_Multi_Chart type 0).
            chart_log.Tools.Add(TeeChart.EToolClass.tcCursor);
            chart_log.Tools.Add(TeeChart.EToolClass.tcRectangle);
            chart_log.OnCursorToolChange += new AxTeeChart.ITChartEvents_OnCursorToolChangeEventHandler(chart_log_OnCursorToolChange);

            Charting.Populate_Multi_Chart_With_Log_File(ref chart_log, channels, ref logfile, ref config);
        }

        private void chart_log_OnCursorToolChange(object sender, AxTeeChart.ITChartEvents_OnCursorToolChangeEvent e)
        {
            Charting.Cursor_Data_Multi_Chart(ref chart_log, 0, ref config, ref sender, e);
        }
    }
}
