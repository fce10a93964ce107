using System;

namespace IxriTro
{
    static class Charting
    {
        public static void Populate_Multi_Chart_With_Log_File(ref AxTeeChart.AxTChart mychart, int[] paramsarray, ref LogFile myfile, ref Config_File myconfig)
        {
            int numofseries = paramsarray.Length;
            int time = -1;
            int missedpts = 0;
            // Parameters beyond the chart's series count are ignored, so Series(i) stays in range.
            if (numofseries > mychart.SeriesCount) { numofseries = mychart.SeriesCount; }

            //Clear all the data series
            for (int i = 0; i < numofseries; i++)
            {
                mychart.Series(i).Clear();
                //Assign the label
                mychart.Series(i).LegendTitle = myconfig.ecu_labels[paramsarray[i]];
            }

            //Iterate through all the pages of data and add them to the chart
            foreach (LogPage thispage in myfile.Data)
            {
                // A page is plotted only if its logging_time is later than the previous page's
                // and less than 50 ticks after it. If the previous time is 1000, then 1049 is
                // kept, while 1050 and 990 are skipped and counted in missedpts. The start value
                // of -1 accepts a first page only below 49.
                if ((thispage.logging_time > time) && (thispage.logging_time < time + 50))
                {
                    // Every series gets a point for the same page, so all series share one list of
                    // x values at the same indexes.
                    for(int j=0;j<numofseries;j++)
                    {
                        // Ticks are hundredths of a second. For example, 1234 is plotted at x =
                        // 12.34 and labelled "12.34".
                        mychart.Series(j).AddXY(thispage.logging_time / 100.0, thispage.Value(ref myconfig, paramsarray[j]), (thispage.logging_time / 100.0).ToString(), (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow));
                    }
                }
                else
                {
                    missedpts++;
                }
                // Every page moves the reference time, so after a gap or a late first page the
                // pages that follow on from it are plotted again.
                time = (int)thispage.logging_time;

            }

            // Limits the first view to 20 on the bottom axis by moving only Maximum. A 0–35 s log
            // opens showing 0–20.
            if (mychart.Axis.Bottom.Maximum - mychart.Axis.Bottom.Minimum > 20)
            {
                mychart.Axis.Bottom.Maximum = 20;
            }
            mychart.Repaint();
        }

        public static void Populate_Single_Chart_With_Log_File(ref AxTeeChart.AxTChart mychart, int parameter, ref LogFile myfile, ref Config_File myconfig, int dataset)
        {
            // The dataset and parameter are mapped to the index used for labels and values.
            int paramnumber = myconfig.datasets[dataset, parameter]; //There could be more than one data set - at present point there is not.
            int time = -1;
            int missedpts = 0;

            mychart.Series(0).Clear();

            //Assign the label
            mychart.Series(0).LegendTitle = myconfig.ecu_labels[paramnumber];


            //Iterate through all the pages of data and add them to the chart
            foreach (LogPage thispage in myfile.Data)
            {
                // The same order and gap rule as the multi-series chart applies.
                if ((thispage.logging_time > time) && (thispage.logging_time < time + 50))
                {
                    mychart.Series(0).AddXY(thispage.logging_time / 100.0, thispage.Value(ref myconfig, paramnumber), (thispage.logging_time / 100.0).ToString(), (uint)System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow));
                }
                else
                {
                    missedpts++;
                }
                time = (int)thispage.logging_time;

            }

            mychart.Axis.Left.Automatic = true;
            if (mychart.Axis.Bottom.Maximum - mychart.Axis.Bottom.Minimum > 20)
            {
                mychart.Axis.Bottom.Maximum = 20;
            }

            mychart.Repaint();
        }



        /// <summary>
        /// Tool 0 is the cursor. When type is 0, tool 1 shows one combined readout. Otherwise tool
        /// i+1 shows the readout for series i, so the chart needs one rectangle tool per series
        /// after the cursor.
        /// </summary>
        public static void Cursor_Data_Multi_Chart(ref AxTeeChart.AxTChart mychart, int type, ref Config_File myconfig, ref object sender, AxTeeChart.ITChartEvents_OnCursorToolChangeEvent e)
        {
            double xval = mychart.Tools[0].asTeeCursor.XVal;
            double yval = mychart.Tools[0].asTeeCursor.YVal;
            int pos;
            int numofseries = mychart.SeriesCount;
            uint[] recordcolour = new uint[numofseries];
            string temp;

            for (int i = 0; i < numofseries; i++)
            {
                recordcolour[i] = mychart.Series(i).Color;
            }
            temp = "";
            //Type 0 is the combined values version, type 1 is the individual values
            if (type == 0)
            {
                mychart.Tools[1].Active = true;
                // The index found in series 0 is reused for every series. This relies on each
                // series holding the same x values, which the multi-series populate method
                // guarantees.
                pos = mychart.Series(0).XValues.Locate(mychart.Tools[0].asTeeCursor.XVal);
                if (pos != -1)
                {
                    temp = "TIME: " + xval.ToString();
                    for (int i = 0; i < numofseries; i++)
                    {
                        temp += "\r\n";
                            temp += mychart.Series(i).LegendTitle;
                            // Title and value are joined with no separator, so the label text has
                            // to supply any spacing.
                            temp += mychart.Series(i).YValues[pos];
                    }
                    temp = temp.TrimEnd();
                    mychart.Tools[1].asRectangle.Shape.Font.Color = recordcolour[0];
                    mychart.Tools[1].asRectangle.Shape.RoundSize = 4;
                    mychart.Tools[1].asRectangle.Text = temp;
                    // The combined readout sits 20 px right of the located point and 10 px from
                    // the top.
                    mychart.Tools[1].asRectangle.Left = mychart.Series(0).CalcXPos(pos) + 20;
                    mychart.Tools[1].asRectangle.Top = 10;
                }
            }
            else //Do the individual value method
            {
                for (int i = 0; i < numofseries; i++)
                {
                    //Appears to be a bug in the checkbox - sometimes doesn't hide the series
                    if (mychart.Series(i).Active)
                    {

                        // Readouts for inactive series are never updated.
                        mychart.Tools[i + 1].Active = true;
                        pos = mychart.Series(i).XValues.Locate(mychart.Tools[0].asTeeCursor.XVal);
                        if (pos != -1)
                        {
                            temp = "";
                            temp += mychart.Series(i).YValues[pos];
                            temp += " ";
                            temp += mychart.Series(i).LegendTitle;
                            temp = temp.TrimEnd();
                            mychart.Tools[i + 1].asRectangle.Shape.Font.Color = recordcolour[i];
                            mychart.Tools[i + 1].asRectangle.Shape.RoundSize = 4;
                            mychart.Tools[i + 1].asRectangle.Text = temp;
                            // Each readout is offset 2 px right of the mouse and follows its
                            // series' located point vertically, so readouts do not share one spot.
                            mychart.Tools[i + 1].asRectangle.Left = e.x + 2;
                            mychart.Tools[i + 1].asRectangle.Top = mychart.Series(i).CalcYPos(pos) + 2;
                        }
                    }
                }
            }
        }

        public static void Cursor_Data_Single_Charts(ref AxTeeChart.AxTChart mychart, ref Config_File myconfig, ref object sender, AxTeeChart.ITChartEvents_OnCursorToolChangeEvent e)
        {
            double xval = mychart.Tools[0].asTeeCursor.XVal;
            double yval = mychart.Tools[0].asTeeCursor.YVal;
            int pos;
            uint recordcolour = mychart.Series(0).Color;
            string temp = "";

            //Do the individual value method
            //Appears to be a bug in the checkbox - sometimes doesn't hide the series
            if (mychart.Series(0).Active)
            {
                mychart.Tools[1].Active = true;
                pos = mychart.Series(0).XValues.Locate(mychart.Tools[0].asTeeCursor.XVal);
                if (pos != -1)
                {
                    temp = "";
                    temp += mychart.Series(0).YValues[pos];
                    temp += " ";
                    temp += mychart.Series(0).LegendTitle;
                    temp = temp.TrimEnd();
                    mychart.Tools[1].asRectangle.Shape.Font.Color = recordcolour;
                    mychart.Tools[1].asRectangle.Shape.RoundSize = 4;
                    mychart.Tools[1].asRectangle.Text = temp;
                    mychart.Tools[1].asRectangle.Left = e.x + 2;
                    // The readout follows the located point vertically, not the mouse.
                    mychart.Tools[1].asRectangle.Top = mychart.Series(0).CalcYPos(pos) + 2;
                }
            }
            else
            {
                // Hides the readout so a stale value does not stay on screen while the series is
                // hidden.
                mychart.Tools[1].Active = false;
            }
        }
    }
}
