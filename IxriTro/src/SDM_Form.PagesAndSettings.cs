/*
 * Manages the display-page list and the settings grid of the SDM form, both read from the loaded
 * configuration cast to Valralio_Config. Page buttons and cell clicks change config.Display_Pages
 * by grid row index. Each change reconfigures and repaints grid_Pages, refreshes the preview image
 * and help text, and rewrites the "PAGES used/total" caption. The settings grid binds to
 * config.Settings and builds a three-level menu from leading spaces in the SETTING column; the
 * collapse, toggle and escape routines read those spaces to hide and show rows. Clicks and the
 * Enter and Escape keys go through shared handlers, and a last routine fills the CAN and RS232
 * receive-mode combo boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valralio.SDM;
using Valralio.FormHelpers;
using Valralio.DataTypes;
using Valralio.SDM.Display_Pages;

namespace IxriTro
{
    public partial class SDM_Form : Form
    {
        // Display pages
        private void Set_page_image()
        {
            // Shows the preview picture and help text for the page in the current grid row; with
            // no pages configured it returns without touching either control.
            if (((Valralio_Config)loaded_config).Display_Pages.Count > 0)
            {
                string sdm_path = AppDomain.CurrentDomain.BaseDirectory;

                // 255 matches no switch case, so when the current row lies outside the page list
                // the default branch runs, hiding the picture and blanking the help text.
                int sel_page = 255;
                Valralio_Config config = (Valralio_Config)loaded_config;

                // The grid row index is used directly as an index into config.Display_Pages, so
                // this relies on grid rows and list entries keeping the same order; REF_IDX is the
                // value the switch below selects on.
                if (grid_Pages.CurrentCell.RowIndex >= 0 && grid_Pages.CurrentCell.RowIndex < config.Display_Pages.Count)
                {
                    sel_page = ((Display_Page_300_500)config.Display_Pages[grid_Pages.CurrentCell.RowIndex]).REF_IDX;
                }
                // While grid_pages_events is false both controls are left exactly as they were,
                // including any earlier image.
                if (grid_pages_events)
                {
                    // The previous preview is released first, so its file is not held open.
                    pb_page_image.Image?.Dispose();
                    // Nulling after Dispose keeps the PictureBox from holding a disposed image.
                    // This matters for case 9 and the default branch, which hide the box without
                    // assigning a new image.
                    pb_page_image.Image = null;
                    // Each listed REF_IDX loads its own image from the Images folder and writes
                    // matching help text; only these values get a preview.
                    switch (sel_page)
                    {
                        case 0: //warmup
                            pb_page_image.Visible = true;
                            // Images load from the Images folder next to the executable. A missing
                            // file throws here. FromFile keeps the file open until the image is
                            // disposed, which the next selection does.
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "warmup.jpg"));
                            rtPagesHelp.Text = "Warmup Page Features: \r\nThe page can display max and min values with the press of the 'Enter' button. \r\n \r\nSETTINGS: \r\n1. Tachometer Range setting. \r\n2. Mid left Flag indicator parameter. \r\n3. Bottom left Numeric indicator parameter. \r\n4. Mid right Numeric with chart indicator parameter. \r\n5. Bottom right Numeric with chart indicator parameter. \r\n";
                            break;

                        case 1: //road race 1
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "road_race1.jpg"));
                            rtPagesHelp.Text = "Road Race 1 Page Features: \r\nThe page can display max and min values with the press of the 'Enter' button. \r\n \r\nSETTINGS: \r\n1. Dial gauge indicator parameter. \r\n2. Bottom left Bargraph indicator parameter. \r\n3. Top right Numeric indicator parameter. \r\n4. Mid right Numeric indicator parameter. \r\n5. Bottom right Numeric indicator parameter. \r\n";
                            break;

                        case 2: //road race 2
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "road_race2.jpg"));
                            rtPagesHelp.Text = "Road Race 2 Page Features: \r\nThe page can display max and min values with the press of the 'Enter' button. \r\n \r\nSETTINGS: \r\n1. Dial gauge indicator parameter. \r\n2. Bottom left Bargraph indicator parameter. \r\n3. Top right Status indicator parameter. \r\n4. Mid right Status indicator parameter. \r\n5. Mid right Numeric indicator parameter. \r\n6. Bottom right Numeric indicator parameter. \r\n";
                            break;

                        case 3: //rallye 1
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "rallye1.jpg"));
                            rtPagesHelp.Text = "Rallye Race 1 Page Features: \r\nThe page can display max and min values with the press of the 'Enter' button. \r\n \r\nSETTINGS: \r\n1. Tachometer Range setting. \r\n2. Mid left Status indicator parameter. \r\n3. Bottom left Numeric indicator parameter. \r\n4. Top Bargraph indicator parameter. \r\n5. 2nd Bargraph indicator parameter. \r\n6. 3rd Bargraph indicator parameter. \r\n7. Bottom Bargraph indicator parameter. \r\n";
                            break;

                        case 4: //rallye 2
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "rallye2.jpg"));
                            rtPagesHelp.Text = "Rallye Race 2 Page Features: \r\nThe page can display max and min values with the press of the 'Enter' button. \r\n \r\nSETTINGS: \r\n1. Tachometer Range setting. \r\n2. Mid left Status indicator parameter. \r\n3. Bottom left Numeric indicator parameter. \r\n4. Mid right Numeric indicator parameter. \r\n5. Bottom right Numeric parameter. \r\n";
                            break;

                        case 5: //drag
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "drag.jpg"));
                            rtPagesHelp.Text = "Drag Race Page Features: \r\nThe page can display max and min values with the press of the 'Enter' button. \r\n \r\nSETTINGS: \r\n1. Mid left Status indicator parameter. \r\n2. Bottom left Numeric indicator parameter. \r\n";
                            break;

                        case 9: // pdm-300
                            // This page has no preview image, so the box is hidden and stays empty
                            // because the old image was cleared above.
                            pb_page_image.Visible = false;
                            rtPagesHelp.Text = "PDM Page Features: \r\n \r\nSETTINGS: \r\n" +
                                                            "1 - 3. PDM Output 1 error, status and current \r\n" +
                                                            "4 - 6. PDM Output 2 error, status and current \r\n" +
                                                            "7 - 9. PDM Output 3 error, status and current \r\n" +
                                                            "10 - 12. PDM Output 4 error, status and current \r\n" +
                                                            "13 - 15. PDM Output 5 error, status and current \r\n" +
                                                            "16 - 18. PDM Output 6 error, status and current";
                            break;

                        case 12: // flag
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "errors.jpg"));
                            rtPagesHelp.Text = "Flag Page Features: \r\n \r\nSETTINGS: \r\n1 - 18. Flag indicators parameters";
                            break;

                        case 15: // max/min
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "max_min.jpg"));
                            rtPagesHelp.Text = "Max-Min Page Features: \r\n \r\nSETTINGS: \r\n1 - 9. Max-Min Numeric indicators parameters";
                            break;

                        case 16: // engine log
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "engine_log.jpg"));
                            rtPagesHelp.Text = "Engine Log Page Features: \r\n \r\nUse the 'Enter' button to switch between all available Histograms. \r\nHold the 'Back' button to clear the Engine Log Memory.";
                            break;

                        case 21: // log files
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "log_files.jpg"));
                            rtPagesHelp.Text = "SDM-500 ONLY! \r\nLog Files Page Features: \r\nUse the 'Enter' and 'Back' buttons to navigate into and out off the log review.";
                            break;

                        case 22: // setup
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "setup.jpg"));
                            rtPagesHelp.Text = "Setup Page Features: \r\nUse the scroll wheel to navigate to and adjust setting values. \r\nUse the 'Enter' and 'Back' buttons to select and exit each setting.";
                            break;

                        case 23: // setup obd
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "setup_obd.jpg"));
                            rtPagesHelp.Text = "Setup OBD Page Features: \r\nUse the scroll wheel to navigate to and adjust setting values. \r\nUse the 'Enter' and 'Back' buttons to select and exit each setting.";
                            break;

                        case 30: // performance
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "performance.jpg"));
                            rtPagesHelp.Text = "SDM-500 ONLY! Requires GPS Upgrade. \r\nPerformance Page Features: \r\nUse the 'Back' button to switch between all available performance measurement views.\r\nUse the 'Enter' button to start and stop performance measurements.";
                            break;

                        case 40: // lap timer
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "lap_timing.jpg"));
                            rtPagesHelp.Text = "SDM-500 ONLY! \r\nLap Timing Page Features: \r\nHold the 'Enter' button to set track start/finish line.";
                            break;

                        case 50: // ecu control
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "VALRALIO_SCIENCE.png"));
                            rtPagesHelp.Text = "ONLY AVAILABLE IN SYVECS EDITION SDM-300/500. \r\nECU Control Page. \r\nAllows sending commands to the ecu to: \r\na) Change the calibration switch position. \r\nb) Set the Launch Control rpm. \r\nc) Switch the Traction Control On and Off \r\nd) Switch the ALS On and Off \r\n* Some of these features are not yet implemented \r\n";
                            break;

                        case 200:
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "diagnosis.jpg"));
                            rtPagesHelp.Text = "Diagnostics Page Features: \r\nRealtime display of sensor and communication information.";
                            break;
                        case 201:
                            pb_page_image.Visible = true;
                            pb_page_image.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(sdm_path, "Images", "all_data1.jpg"));
                            rtPagesHelp.Text = "All Data Page Features: \r\nUse the 'Back' button to switch between all available parameter pages. \r\nHold the 'Enter' button to to clear the Tripmeter.";
                            break;

                        // Any REF_IDX without a case, the 255 fallback included, hides the picture
                        // and sets the help text to a single space.
                        default:
                            pb_page_image.Visible = false;
                            rtPagesHelp.Text = " ";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the preview first so it matches the clicked row. Then it opens an editor chosen
        /// by column: column 0 edits the page label, and any higher column edits the page itself.
        /// </summary>
        private void grid_Pages_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Set_page_image();

            // The editors run only when pages exist; Set_page_image above makes the same check on
            // its own.
            if (((Valralio_Config)loaded_config).Display_Pages.Count > 0)
            {
                if (e.ColumnIndex == 0)
                {
                    // label

                    FormDim fd = new FormDim(this, 0.6);
                    // The FormDim shadow is opened before the edit call and closed only after the
                    // call returns and the form is brought back to the front. The grid is then
                    // repainted to show the edited values.
                    fd.Shadow();

                    Valralio_Config config = (Valralio_Config)loaded_config;
                    Display_Page_Grid_Functions.Page_Label_Edit(ref grid_Pages, ref config);

                    this.BringToFront();
                    fd.Close();
                    grid_Pages.Refresh();
                }
                else if (e.ColumnIndex > 0)
                {
                    // A click on the row header reports column index -1 and reaches neither
                    // branch, so only the preview is updated.
                    FormDim fd = new FormDim(this, 0.6);
                    fd.Shadow();

                    Valralio_Config config = (Valralio_Config)loaded_config;
                    Display_Page_Grid_Functions.Page_Edit(ref grid_Pages, ref config);

                    this.BringToFront();
                    fd.Close();
                    grid_Pages.Refresh();
                }
            }
        }

        #region Page button actions

        /// <summary>
        /// Adds one page chosen from config.Pages_Selection, up to DEVICE_max_pages_number entries.
        /// The limit is checked against the grid's row count rather than against the list itself.
        /// </summary>
        private void bt_page_add_Click(object sender, EventArgs e)
        {
            int row_idx;
            Valralio_Config config = (Valralio_Config)loaded_config;

            // With the limit reached nothing is added and no preview update runs, though the
            // caption is still rewritten at the end.
            if (grid_Pages.Rows.Count < config.DEVICE_max_pages_number)
            {
                // get index of the inserted element
                if (grid_Pages.Rows.Count > 0)
                {
                    // The new page goes in at the current row, which pushes the selected page and
                    // those after it down one place. Example: with pages A, B, C and B selected,
                    // the new page lands between A and B.
                    row_idx = grid_Pages.CurrentCell.RowIndex;
                }
                else
                {
                    row_idx = 0;
                }

                // The dialog lists the layout_description of every entry in Pages_Selection, in
                // list order, so result_index maps straight back to that list.
                Data_Input_Window_dropbox idw = new Data_Input_Window_dropbox();

                for (int i = 0; i < config.Pages_Selection.Count; i++)
                {
                    idw.Add_Item(((Display_Page_300_500)config.Pages_Selection[i]).layout_description);
                }

                idw.ShowDialog();
                // A negative result_index skips the add entirely; Set_page_image still runs
                // afterwards.
                if (idw.result_index >= 0)
                {
                    bool _continue = true;

                    // add in all usecases except if the = display is already used and is 'only one'
                    if (!((Display_Page_300_500)config.Pages_Selection[idw.result_index]).only_one)
                    {
                        _continue = true;    // this is a page that can be used multiple times
                    }

                    if (_continue)
                    {
                        // A fresh Display_Page_300_500 is built from the chosen template, so the
                        // Pages_Selection entry itself is never placed in Display_Pages.
                        Display_Page_300_500 new_display = new Display_Page_300_500((Display_Page_300_500)config.Pages_Selection[idw.result_index]);

                        // Non-virtual pages go in at the selected row, while virtual pages are
                        // always appended. This keeps virtual pages after the normal ones as long
                        // as earlier pages were added the same way.
                        if (!new_display.is_virtual)
                        {
                            if (new_display.only_one)   // if the new display is a unique type, search the current ones & add if not existing - insert otherwise
                            {
                                // A page flagged only_one is added only when no existing page
                                // shares its REF_IDX. A duplicate is dropped without notice, yet
                                // the grid is still reselected and reconfigured below.
                                int searched_id = new_display.REF_IDX;
                                int already_in_config = 0;

                                for (int i = 0; i < config.Display_Pages.Count; i++)
                                {
                                    if (((Display_Page_300_500)config.Display_Pages[i]).REF_IDX == searched_id)
                                    {
                                        already_in_config++;
                                    }
                                }

                                if (already_in_config == 0)
                                {
                                    if (config.Display_Pages.Count > 0)
                                    {
                                        config.Display_Pages.Insert(row_idx, new_display);
                                    }
                                    else
                                    {
                                        config.Display_Pages.Add(new_display);
                                    }
                                }
                            }
                            else
                            {
                                if (config.Display_Pages.Count > 0)
                                {
                                    config.Display_Pages.Insert(row_idx, new_display);
                                }
                                else
                                {
                                    config.Display_Pages.Add(new_display);
                                }

                            }
                        }
                        else
                        {
                            // virtual displays always to the end
                            if (new_display.only_one)   // if the new display is a unique type, search the current ones & add if not existing - insert otherwise
                            {
                                int searched_id = new_display.REF_IDX;
                                int already_in_config = 0;

                                for (int i = 0; i < config.Display_Pages.Count; i++)
                                {
                                    if (((Display_Page_300_500)config.Display_Pages[i]).REF_IDX == searched_id)
                                    {
                                        already_in_config++;
                                    }
                                }

                                if (already_in_config == 0)
                                {
                                    config.Display_Pages.Add(new_display);
                                }
                            }
                            else
                            {
                                config.Display_Pages.Add(new_display);
                            }
                        }

                        // Selects row row_idx. After an insert it holds the new page; after an
                        // append or a dropped duplicate it is still the row that was selected
                        // before.
                        grid_Pages.CurrentCell = grid_Pages.Rows[row_idx].Cells[0];

                        Display_Page_Grid_Functions.Configure_Datagrid_View(ref grid_Pages);
                        grid_Pages.Refresh();
                    }
                }

                Set_page_image();
            }

            // Runs on every press, including when the limit blocked the add or the dialog was
            // cancelled, so the caption always shows the current count.
            Pages_Show_Used_vs_Total();
        }

        /// <summary>
        /// Removes the page in the current row. The last remaining page cannot be removed, because
        /// at least two rows are required.
        /// </summary>
        private void bt_page_remove_Click(object sender, EventArgs e)
        {
            // remove the display page
            if (grid_Pages.Rows.Count > 1)
            {
                int row_idx = grid_Pages.CurrentCell.RowIndex;

                Valralio_Config config = (Valralio_Config)loaded_config;
                // Guards against a current row with no matching list entry; when the check fails,
                // only the preview is updated.
                if (row_idx < config.Display_Pages.Count)
                {
                    config.Display_Pages.RemoveAt(row_idx);
                    grid_Pages.Refresh();
                    Display_Page_Grid_Functions.Configure_Datagrid_View(ref grid_Pages);
                }

                Set_page_image();
            }

            Pages_Show_Used_vs_Total();
        }
        
        /// <summary>
        /// Moves the current page up one place by removing it and reinserting it at the index
        /// above. Example: A, B, C with C selected becomes A, C, B, and the selection follows the
        /// page.
        /// </summary>
        private void bt_page_move_up_Click(object sender, EventArgs e)
        {
            if (grid_Pages.Rows.Count > 1)
            {
                int act_idx = grid_Pages.CurrentCell.RowIndex;

                if (act_idx > 0)
                {
                    Valralio_Config config = (Valralio_Config)loaded_config;
                    int new_idx = act_idx - 1;

                    object item_1 = config.Display_Pages[act_idx];
                    // Virtual pages cannot be moved up, which stops them from being placed ahead
                    // of normal pages.
                    if (!((Display_Page_300_500)item_1).is_virtual)
                    {
                        config.Display_Pages.RemoveAt(act_idx);
                        config.Display_Pages.Insert(new_idx, item_1);

                        grid_Pages.CurrentCell = grid_Pages.Rows[new_idx].Cells[0];
                        Display_Page_Grid_Functions.Configure_Datagrid_View(ref grid_Pages);
                        grid_Pages.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current page down one place. Removing it shifts the next page into its slot,
        /// so reinserting at act_idx + 1 swaps the two. Example: A, B, C with A selected becomes B,
        /// A, C.
        /// </summary>
        private void bt_page_move_down_Click(object sender, EventArgs e)
        {
            if (grid_Pages.Rows.Count > 1)
            {
                int act_idx = grid_Pages.CurrentCell.RowIndex;

                if (act_idx < (grid_Pages.Rows.Count - 1))
                {
                    Valralio_Config config = (Valralio_Config)loaded_config;
                    int new_idx = act_idx + 1;

                    object item_1 = config.Display_Pages[act_idx];
                    object item_2 = config.Display_Pages[act_idx + 1];

                    // The move is refused when the page below is virtual, so a normal page never
                    // passes below a virtual one; item_2 is read only for this check.
                    if (!((Display_Page_300_500)item_2).is_virtual)
                    {
                        config.Display_Pages.RemoveAt(act_idx);
                        config.Display_Pages.Insert(new_idx, item_1);

                        grid_Pages.CurrentCell = grid_Pages.Rows[new_idx].Cells[0];
                        Display_Page_Grid_Functions.Configure_Datagrid_View(ref grid_Pages);
                        grid_Pages.Refresh();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the used and allowed page counts into the group box title; for example, 7 pages
        /// with a limit of 12 gives "PAGES 7/12".
        /// </summary>
        private void Pages_Show_Used_vs_Total()
        {
            int total = ((Valralio_Config)loaded_config).DEVICE_max_pages_number;
            int current = ((Valralio_Config)loaded_config).Display_Pages.Count;

            gb_Pages.Text = "PAGES " + current.ToString() + "/" + total.ToString();
        }

        // Settings

        private void Initialise_Settings_Grid()
        {
            // Rebuilds the settings grid from scratch. The data source is detached first, because
            // rows cannot be cleared while the grid is data-bound. Five columns are then added in
            // a fixed order that later code addresses by index: 0 SETTING, 1 VALUE, 2 MIN, 3 MAX,
            // 4 STEP.
            grid_Settings.DataSource = null;
            grid_Settings.Rows.Clear();
            grid_Settings.Columns.Clear();

            // With auto-generation off, only the columns added here appear; each fills from the
            // settings-item property named by its DataPropertyName.
            grid_Settings.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn setting = new DataGridViewTextBoxColumn();
            setting.DataPropertyName = "SETTING";
            setting.HeaderText = "SETTING";
            setting.SortMode = DataGridViewColumnSortMode.Automatic;
            grid_Settings.Columns.Add(setting);

            DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn();
            value.DataPropertyName = "VALUE";
            value.HeaderText = "VALUE";
            value.SortMode = DataGridViewColumnSortMode.Automatic;
            grid_Settings.Columns.Add(value);

            DataGridViewTextBoxColumn min = new DataGridViewTextBoxColumn();
            min.DataPropertyName = "MIN";
            min.HeaderText = "MIN";
            min.SortMode = DataGridViewColumnSortMode.Automatic;
            grid_Settings.Columns.Add(min);

            DataGridViewTextBoxColumn max = new DataGridViewTextBoxColumn();
            max.DataPropertyName = "MAX";
            max.HeaderText = "MAX";
            max.SortMode = DataGridViewColumnSortMode.Automatic;
            grid_Settings.Columns.Add(max);

            DataGridViewTextBoxColumn step = new DataGridViewTextBoxColumn();
            step.DataPropertyName = "STEP";
            step.HeaderText = "STEP";
            step.SortMode = DataGridViewColumnSortMode.Automatic;
            grid_Settings.Columns.Add(step);

            // Outside advanced mode the MIN, MAX and STEP columns are hidden;
            // Grid_Settings_Display_Mode switches them later without a rebuild.
            if (!advanced_mode)
            {
                grid_Settings.Columns[2].Visible = false;
                grid_Settings.Columns[3].Visible = false;
                grid_Settings.Columns[4].Visible = false;
            }

            Valralio_Config config = (Valralio_Config)loaded_config;
            // Binding comes after the columns exist and raises DataBindingComplete, where the row
            // styling and the initial collapse are applied.
            grid_Settings.DataSource = config.Settings;

            // Columns size to all cell contents, so each width follows the longest setting name or
            // value.
            grid_Settings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid_Settings.AutoResizeColumns();
        }

        /// <summary>
        /// Acts only while the Settings tab is shown. Header rows, whose SETTING text has no
        /// leading space, get a dim gray 10 pt style; indented rows keep the white 9 pt default.
        /// Every submenu is then collapsed.
        /// </summary>
        private void grid_Settings_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (tc_main.SelectedTabPage == tabSettings)
            {
                DataGridViewCellStyle style_1 = new DataGridViewCellStyle();
                style_1.Font = new Font("DejaVu Sans", 10, FontStyle.Regular);
                style_1.BackColor = System.Drawing.Color.DimGray;
                style_1.ForeColor = System.Drawing.Color.White;
                style_1.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle style_2 = new DataGridViewCellStyle();
                style_2.Font = new Font("DejaVu Sans", 9, FontStyle.Regular);
                style_2.BackColor = System.Drawing.Color.White;
                style_2.ForeColor = System.Drawing.Color.Black;
                style_2.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grid_Settings.DefaultCellStyle = style_2;

                for (int i = 0; i < grid_Settings.Rows.Count; i++)
                {
                    // A leading space is the only marker of a submenu row; any name starting with
                    // a space counts as level 2 or level 3.
                    if (!grid_Settings.Rows[i].Cells[0].Value.ToString().StartsWith(" "))
                    {
                        grid_Settings.Rows[i].Cells[0].Style = style_1;
                        grid_Settings.Rows[i].Cells[1].Style = style_1;
                        grid_Settings.Rows[i].Cells[2].Style = style_1;
                        grid_Settings.Rows[i].Cells[3].Style = style_1;
                        grid_Settings.Rows[i].Cells[4].Style = style_1;
                    }
                }

                grid_Settings_Collapse();
            }
        }

        /// <summary>
        /// Hides every row whose SETTING starts with a space, leaving only the top-level headers
        /// visible; rows already hidden are left alone.
        /// </summary>
        private void grid_Settings_Collapse()
        {
            for (int i = 0; i < grid_Settings.Rows.Count; i++)
            {
                if (grid_Settings.Rows[i].Cells[0].Value.ToString().StartsWith(" "))
                {
                    if (grid_Settings.Rows[i].Visible == true)
                    {
                        grid_Settings.Rows[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens or closes the submenu under a row, reading its level from leading spaces: none is
        /// level 1, one is level 2, two or more is level 3. A level-3 row has nothing below it, so
        /// clicking one changes nothing here.
        /// </summary>
        private void grid_Settings_Toggle_Submenu_Expansion(int clicked_row, bool allow_collapse)
        {
            int level = 0;

            // The two-space test must come first, because every level-3 name also starts with a
            // single space.
            if (grid_Settings.Rows[clicked_row].Cells[0].Value.ToString().StartsWith("  "))
            {
                level = 3;
            }
            else if (grid_Settings.Rows[clicked_row].Cells[0].Value.ToString().StartsWith(" "))
            {
                level = 2;
            }
            else
            {
                level = 1;
            }

            if (level == 1)
            {
                int next_row = clicked_row + 1;

                if (next_row < grid_Settings.Rows.Count)
                {
                    // A visible indented row just below the header means the group is open. The
                    // whole indented run up to the next header is then hidden, level-3 rows
                    // included.
                    if ((grid_Settings.Rows[next_row].Cells[0].Value.ToString().StartsWith(" ")) && (grid_Settings.Rows[next_row].Visible == true))
                    {
                        while ((next_row < grid_Settings.Rows.Count) && (grid_Settings.Rows[next_row].Cells[0].Value.ToString().StartsWith(" ")))
                        {
                            grid_Settings.Rows[next_row].Visible = false;
                            next_row++;
                        }
                    }
                    else
                    {
                        // Opening a group first closes every other group, so at most one group is
                        // open at a time.
                        grid_Settings_Collapse();

                        // Example: with rows "Display", " Brightness", "  Day", "  Night", "CAN",
                        // clicking a closed "Display" shows " Brightness" only, and the loop stops
                        // at "CAN".
                        int start_row = clicked_row + 1;

                        while ((start_row < grid_Settings.Rows.Count) && (grid_Settings.Rows[start_row].Cells[0].Value.ToString().StartsWith(" ")))
                        {
                            // Rows with two or more leading spaces stay hidden when a group
                            // opens; they only appear when their level-2 parent is clicked.
                            if (!grid_Settings.Rows[start_row].Cells[0].Value.ToString().StartsWith("  "))
                            {
                                grid_Settings.Rows[start_row].Visible = true;
                            }

                            start_row++;
                        }
                    }
                }
            }

            if (level == 2)
            {
                int next_row = clicked_row + 1;

                if (next_row < grid_Settings.Rows.Count)
                {
                    // A visible two-space row below means this level-2 entry is open. It closes
                    // only when allow_collapse is true, so selecting an open entry in order to
                    // edit it leaves its children shown.
                    if ((grid_Settings.Rows[next_row].Cells[0].Value.ToString().StartsWith("  ")) && (grid_Settings.Rows[next_row].Visible == true))
                    {
                        if (allow_collapse)
                        {
                            while ((next_row < grid_Settings.Rows.Count) && (grid_Settings.Rows[next_row].Cells[0].Value.ToString().StartsWith("  ")))
                            {
                                grid_Settings.Rows[next_row].Visible = false;
                                next_row++;
                            }
                        }
                    }
                    else
                    {
                        // Before opening, every level-3 row in the grid is hidden, so only one
                        // level-2 entry shows its children at a time.
                        for (int i = 0; i < grid_Settings.Rows.Count; i++)
                        {
                            if (grid_Settings.Rows[i].Cells[0].Value.ToString().StartsWith("  "))
                            {
                                if (grid_Settings.Rows[i].Visible == true)
                                {
                                    grid_Settings.Rows[i].Visible = false;
                                }
                            }
                        }

                        int start_row = clicked_row + 1;

                        // The run ends at the first row with fewer than two leading spaces, which
                        // is the next level-2 entry or the next header.
                        while ((start_row < grid_Settings.Rows.Count) && (grid_Settings.Rows[start_row].Cells[0].Value.ToString().StartsWith("  ")))
                        {
                            grid_Settings.Rows[start_row].Visible = true;
                            start_row++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicks and the Enter key share one handler; the source string tells it which input
        /// arrived.
        /// </summary>
        private void grid_Settings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            grid_Settings_Act_On_Click_Or_Enter("click");
        }

        /// <summary>
        /// Header rows only toggle their group. Indented rows first open their own children without
        /// closing them, then pass the clicked column's header text, such as "VALUE" or "MIN", to
        /// the matching setting's Edit_Value.
        /// </summary>
        private void grid_Settings_Act_On_Click_Or_Enter(string source)
        {
            int row_idx = grid_Settings.CurrentCell.RowIndex;
            int col_idx = grid_Settings.CurrentCell.ColumnIndex;

            if (row_idx >= 0)
            {
                if (!grid_Settings.Rows[row_idx].Cells[0].Value.ToString().StartsWith(" "))
                {
                    grid_Settings_Toggle_Submenu_Expansion(row_idx, true);
                }
                else
                {
                    grid_Settings_Toggle_Submenu_Expansion(row_idx, false);
                    // The row index is kept so the same row can be selected again once editing and
                    // the refresh are done.
                    int cur_row = grid_Settings.CurrentRow.Index;

                    Valralio_Config config = (Valralio_Config)loaded_config;
                    try
                    {
                        if (source.Equals("enter"))
                        {
                            // Enter on the name column is redirected to VALUE, so Enter on "
                            // Brightness" edits its value instead of passing "SETTING".
                            if (col_idx == 0)
                            {
                                col_idx = 1;
                            }
                        }

                        ((Valralio_Device_Setting)config.Settings[row_idx]).Edit_Value(grid_Settings.Columns[col_idx].HeaderText);
                        // config.Settings was indexed by the grid row index, which relies on the
                        // rows following the list's order. Columns are resized because the edited
                        // value may be wider than before.
                        grid_Settings.AutoResizeColumns();
                        grid_Settings.Refresh();
                    }
                    catch (Exception) { throw; }

                    grid_Settings.Rows[cur_row].Selected = true;
                }
            }
        }

        /// <summary>
        /// Escape steps back one level. On a header it collapses every group. On a level-2 row it
        /// selects the group header and collapses all groups. On a level-3 row it selects the
        /// level-2 parent and hides only the level-3 rows.
        /// </summary>
        private void grid_Settings_Act_On_Escape()
        {
            int level = 0;

            if (grid_Settings.Rows[grid_Settings.CurrentCell.RowIndex].Cells[0].Value.ToString().StartsWith("  "))
            {
                level = 3;
            }
            else if (grid_Settings.Rows[grid_Settings.CurrentCell.RowIndex].Cells[0].Value.ToString().StartsWith(" "))
            {
                level = 2;
            }
            else
            {
                level = 1;
            }

            if (level == 1)
            {
                grid_Settings_Collapse();
            }
            else if (level == 2)
            {
                int start_row = grid_Settings.CurrentCell.RowIndex;

                // Walks up past indented rows to the nearest header; the start_row > 0 test stops
                // at row 0 even if that row is indented.
                while ((grid_Settings.Rows[start_row].Cells[0].Value.ToString().StartsWith(" ")) && (start_row > 0))
                {
                    start_row--;
                }

                grid_Settings.Rows[start_row].Cells[0].Selected = true;

                grid_Settings_Collapse();
            }
            else if (level == 3)
            {
                int start_row = grid_Settings.CurrentCell.RowIndex;

                // Walks up only past two-space rows, so it stops on the level-2 parent; for
                // example, from "  Night" it moves past "  Day" to " Brightness".
                while ((grid_Settings.Rows[start_row].Cells[0].Value.ToString().StartsWith("  ")) && (start_row > 0))
                {
                    start_row--;
                }

                grid_Settings.Rows[start_row].Cells[0].Selected = true;

                for (int i = 0; i < grid_Settings.Rows.Count; i++)
                {
                    if (grid_Settings.Rows[i].Cells[0].Value.ToString().StartsWith("  "))
                    {
                        if (grid_Settings.Rows[i].Visible == true)
                        {
                            grid_Settings.Rows[i].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows MIN, MAX and STEP only in advanced mode. The column count check means the call
        /// does nothing before Initialise_Settings_Grid has added the five columns.
        /// </summary>
        private void Grid_Settings_Display_Mode(bool _advanced_mode)
        {
            if (grid_Settings.Columns.Count >= 5)
            {
                if (!_advanced_mode)
                {
                    grid_Settings.Columns[2].Visible = false;
                    grid_Settings.Columns[3].Visible = false;
                    grid_Settings.Columns[4].Visible = false;
                }
                else
                {
                    grid_Settings.Columns[2].Visible = true;
                    grid_Settings.Columns[3].Visible = true;
                    grid_Settings.Columns[4].Visible = true;
                }
            }
        }

        /// <summary>
        /// Enter and Escape are handled here and marked with SuppressKeyPress, so the grid does not
        /// also act on them, for example by moving to the next row on Enter.
        /// </summary>
        private void grid_Settings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                grid_Settings_Act_On_Click_Or_Enter("enter");
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                grid_Settings_Act_On_Escape();
                e.SuppressKeyPress = true;
            }
        }

        // Device configuration

        private void Initialise_Device_Configuration_Tab()
        {
            // Fills the receive-mode combo boxes: two CAN boxes, with 0 and 1 as the second
            // argument, and one RS232 box with 0. Toggle_com_mode_buttons runs once all three are
            // populated.
            Valralio_Config config = (Valralio_Config)loaded_config;

            config.Populate_Combo_Box_With_Can_Options(ref cb_can_1_rx_mode, 0);
            config.Populate_Combo_Box_With_Can_Options(ref cb_can_2_rx_mode, 1);

            config.Populate_Combo_Box_With_RS232_Options(ref cb_rs232_1_rx_mode, 0);

            Toggle_com_mode_buttons();
        }
    }
}
