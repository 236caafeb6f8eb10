/*
 * Edits a ten-point table that pairs an X column (boost pressure, or turbine speed in x1000 RPM)
 * with a turbo position column, copies every cell into static NModBus registers and plots the
 * pairs on a line chart. On load the form reads the sensor code and table mode from NModBus, fills
 * the text boxes and sets the check boxes. The check boxes' change handlers then enable the
 * editing controls and redraw the chart. Each edit passes through a key filter, then a validation
 * pass that restores empty cells from the registers, makes each column rise strictly and clamps it
 * under a ceiling before writing it back. The register Modbus_Table1_Enable holds the mode (0 off,
 * 1 boost, 2 turbine) and the field BoostSensorvalue holds the X ceiling; most methods read or
 * change both. The check box handlers, the default button and every redraw run their work on newly
 * started threads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Banshee.nModbus4;

using Microsoft.Win32;

namespace CalroNia
{
    /// <summary>
    /// Borderless form holding two columns of ten text boxes, the chart, two check boxes, a reset
    /// button and two notice labels. It keeps no table values of its own: the NModBus static
    /// registers are the store, and the boxes are reread from them or written to them at each step.
    /// </summary>
    public class TreeViewLogicTabel1 : Form
    {
        /// <summary>
        /// Extra characters that TextBoxKeyPress lets through besides digits and backspace. It
        /// holds only the culture's group separator, which Table1_Boost_Validated strips from the
        /// edited box.
        /// </summary>
        private readonly char[] signs;
        /// <summary>
        /// X-axis ceiling shared by the cap passes and Render. Sensor codes map to 15, 30, 50, 60,
        /// 75, 100 or 150, and turbine mode sets 255; the field stays 0 until one of these
        /// assignments runs. Boost cell i is capped at BoostSensorvalue - (10 - i), so with 30 the
        /// tenth cell may hold 30 and the first at most 21.
        /// </summary>
        private ushort BoostSensorvalue;
        private IContainer components;
        private TextBox Table1_VGT4;
        private TextBox Table1_VGT7;
        private TextBox Table1_VGT6;
        private TextBox Table1_VGT5;
        private TextBox Table1_VGT10;
        private TextBox Table1_VGT2;
        private TextBox Table1_VGT9;
        private TextBox Table1_VGT8;
        private TextBox Table1_VGT3;
        private TextBox Table1_VGT1;
        private GroupBox groupBox2;
        private TextBox Table1_Boost4;
        private TextBox Table1_Boost7;
        private TextBox Table1_Boost6;
        private TextBox Table1_Boost5;
        private TextBox Table1_Boost10;
        private TextBox Table1_Boost2;
        private TextBox Table1_Boost9;
        private TextBox Table1_Boost8;
        private TextBox Table1_Boost3;
        private TextBox Table1_Boost1;
        /// <summary>
        /// Group box around the X column; its caption switches between "Boost PSI" and "Turbine
        /// Speed x1000 RPMs" with the mode.
        /// </summary>
        private GroupBox Logicgrouptext;
        private BackgroundWorker backgroundWorker1;
        private Chart Table1Chart;
        private CheckBox EnableTable;
        private CheckBox EnableTurbinecheckBox;
        private Button DefaultTablebutton;
        /// <summary>
        /// Visible from the designer on. Load hides it once the sensor code is 1 to 8, and its
        /// visibility then decides whether the warning label appears when the table is off.
        /// </summary>
        private Label map_Not_Selected_label;
        /// <summary>
        /// Shown by Load only when a sensor code was recognised but the mode is 0; Enable_Table
        /// hides it when mode 1 becomes active.
        /// </summary>
        private Label logic_Warning_label;
        /// <summary>
        /// Taken once from the current culture at construction. Both the key filter and the
        /// separator stripping read its NumberGroupSeparator.
        /// </summary>
        private readonly NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;

        /// <summary>
        /// Builds the controls, then reads the group separator and attaches the same key filter to
        /// all twenty cells. InitializeComponent must run first because the boxes are null until it
        /// creates them.
        /// </summary>
        public TreeViewLogicTabel1()
        {
            InitializeComponent();
            // char.Parse accepts only a one-character string, so the culture's group separator
            // must be exactly one character for the constructor to finish.
            signs = new[] { char.Parse(numberFormatInfo.NumberGroupSeparator) };

            // All Boost and VGT boxes share one filter. The designer already wires their Validated
            // events, so every cell gets both the key check and the validation pass.
            Table1_Boost1.KeyPress += TextBoxKeyPress;
            Table1_Boost2.KeyPress += TextBoxKeyPress;
            Table1_Boost3.KeyPress += TextBoxKeyPress;
            Table1_Boost4.KeyPress += TextBoxKeyPress;
            Table1_Boost5.KeyPress += TextBoxKeyPress;
            Table1_Boost6.KeyPress += TextBoxKeyPress;
            Table1_Boost7.KeyPress += TextBoxKeyPress;
            Table1_Boost8.KeyPress += TextBoxKeyPress;
            Table1_Boost9.KeyPress += TextBoxKeyPress;
            Table1_Boost10.KeyPress += TextBoxKeyPress;
            Table1_VGT1.KeyPress += TextBoxKeyPress;
            Table1_VGT2.KeyPress += TextBoxKeyPress;
            Table1_VGT3.KeyPress += TextBoxKeyPress;
            Table1_VGT4.KeyPress += TextBoxKeyPress;
            Table1_VGT5.KeyPress += TextBoxKeyPress;
            Table1_VGT6.KeyPress += TextBoxKeyPress;
            Table1_VGT7.KeyPress += TextBoxKeyPress;
            Table1_VGT8.KeyPress += TextBoxKeyPress;
            Table1_VGT9.KeyPress += TextBoxKeyPress;
            Table1_VGT10.KeyPress += TextBoxKeyPress;
        }

        /// <summary>
        /// Filters typed characters for all twenty boxes by setting Handled, which stops a
        /// character from reaching the box. A digit, backspace or the group separator passes. A
        /// letter, minus sign or decimal separator is swallowed.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: with a comma as group separator, ',' matches here and goes through
            // untouched; any other character falls to the digit-range test below.
            if (signs.Any(ch => e.KeyChar == ch) == false)
            {
                // Character code 8 is backspace; letting it through keeps deleting possible in the
                // filtered boxes.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sets up the form from the registers in three steps. First, the sensor code picks the X
        /// ceiling or locks everything. Second, the boxes are filled with either defaults or the
        /// stored register values. Third, the mode register sets the check boxes. Checking
        /// EnableTable in the last step raises its CheckedChanged event, which starts Enable_Table
        /// to enable the cells and draw the chart.
        /// </summary>
        private void TreeViewLogicTabel1_Load(object sender, EventArgs e)
        {
            // Uses the system icon-title font; SystemEvents_UserPreferenceChanged applies it again
            // when that preference changes.
            Font = SystemFonts.IconTitleFont;

            // SystemEvents is static and keeps a reference to this handler, so
            // TreeViewLogicTabel1_FormClosing detaches it again.
            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            FormClosing += TreeViewLogicTabel1_FormClosing;

            // Sensor code 0 locks every input and the chart, and hides the logic warning so only
            // the map notice shows. Codes 1 to 8 set the ceiling and hide the map notice. Any
            // other code matches no case, leaving BoostSensorvalue at 0 and the map notice
            // visible.
            switch (NModBus.ModbusBoostSensorvalue)
            {
                case 0:
                    Table1_Boost1.Enabled = false;
                    Table1_Boost2.Enabled = false;
                    Table1_Boost3.Enabled = false;
                    Table1_Boost4.Enabled = false;
                    Table1_Boost5.Enabled = false;
                    Table1_Boost6.Enabled = false;
                    Table1_Boost7.Enabled = false;
                    Table1_Boost8.Enabled = false;
                    Table1_Boost9.Enabled = false;
                    Table1_Boost10.Enabled = false;
                    Table1_VGT1.Enabled = false;
                    Table1_VGT2.Enabled = false;
                    Table1_VGT3.Enabled = false;
                    Table1_VGT4.Enabled = false;
                    Table1_VGT5.Enabled = false;
                    Table1_VGT6.Enabled = false;
                    Table1_VGT7.Enabled = false;
                    Table1_VGT8.Enabled = false;
                    Table1_VGT9.Enabled = false;
                    Table1_VGT10.Enabled = false;
                    EnableTable.Enabled = false;
                    EnableTurbinecheckBox.Enabled = false;
                    DefaultTablebutton.Enabled = false;
                    Table1Chart.Enabled = false;
                    logic_Warning_label.Hide();
                    break;

                // Example: code 2 gives a ceiling of 30, so the chart's X axis ends at 30 and the
                // boost caps run from 21 for cell 1 up to 30 for cell 10.
                case 1:
                    BoostSensorvalue = 15;
                    map_Not_Selected_label.Hide();
                    break;

                case 2:
                    BoostSensorvalue = 30;
                    map_Not_Selected_label.Hide();
                    break;

                case 3:
                    BoostSensorvalue = 50;
                    map_Not_Selected_label.Hide();
                    break;

                case 4:
                    BoostSensorvalue = 60;
                    map_Not_Selected_label.Hide();
                    break;

                case 5:
                    BoostSensorvalue = 75;
                    map_Not_Selected_label.Hide();
                    break;

                case 6:
                    BoostSensorvalue = 100;
                    map_Not_Selected_label.Hide();
                    break;

                case 7:
                    BoostSensorvalue = 150;
                    map_Not_Selected_label.Hide();
                    break;

                // Code 8 maps to 100, the same ceiling as code 6. Enable_Table and
                // Turbine_Boost_Checkbox have no branch for 8, so they leave the ceiling as Load
                // set it.
                case 8:
                    BoostSensorvalue = 100;
                    map_Not_Selected_label.Hide();
                    break;
            }

            // The tenth boost register is the test. When it holds 0, the table counts as unset and
            // the defaults for the current mode are loaded; any other value means the stored
            // registers are shown.
            if (NModBus.Modbus_Table1_Boost_PSI_10 == 0)
            {
                // Reset_DefaultTable fills the boxes, writes the registers and starts its own
                // render. With mode 0 it does nothing, so the boxes keep their designer text. It
                // runs here, before the enable switch below starts Enable_Table.
                Reset_DefaultTable();
            }
            else
            {
                // Shows the stored registers as they are, without the ordering or cap passes.
                // Those run only when a cell is validated or turbine mode is switched off.
                Table1_Boost1.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_1);
                Table1_Boost2.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_2);
                Table1_Boost3.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_3);
                Table1_Boost4.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_4);
                Table1_Boost5.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_5);
                Table1_Boost6.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_6);
                Table1_Boost7.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_7);
                Table1_Boost8.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_8);
                Table1_Boost9.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_9);
                Table1_Boost10.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_10);
                Table1_VGT1.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_1);
                Table1_VGT2.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_2);
                Table1_VGT3.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_3);
                Table1_VGT4.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_4);
                Table1_VGT5.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_5);
                Table1_VGT6.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_6);
                Table1_VGT7.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_7);
                Table1_VGT8.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_8);
                Table1_VGT9.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_9);
                Table1_VGT10.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_10);
            }

            // Mode 0 forces both boxes unchecked and locks the cells and chart. Modes 1 and 2 only
            // check EnableTable, leaving Enable_Table to pick the boost or turbine layout. Other
            // values match no case and change nothing here.
            switch (NModBus.Modbus_Table1_Enable)
            {
                case 0:
                    EnableTable.CheckState = CheckState.Unchecked;
                    EnableTurbinecheckBox.CheckState = CheckState.Unchecked;
                    EnableTurbinecheckBox.Enabled = false;
                    Table1_Boost1.Enabled = false;
                    Table1_Boost2.Enabled = false;
                    Table1_Boost3.Enabled = false;
                    Table1_Boost4.Enabled = false;
                    Table1_Boost5.Enabled = false;
                    Table1_Boost6.Enabled = false;
                    Table1_Boost7.Enabled = false;
                    Table1_Boost8.Enabled = false;
                    Table1_Boost9.Enabled = false;
                    Table1_Boost10.Enabled = false;
                    Table1_VGT1.Enabled = false;
                    Table1_VGT2.Enabled = false;
                    Table1_VGT3.Enabled = false;
                    Table1_VGT4.Enabled = false;
                    Table1_VGT5.Enabled = false;
                    Table1_VGT6.Enabled = false;
                    Table1_VGT7.Enabled = false;
                    Table1_VGT8.Enabled = false;
                    Table1_VGT9.Enabled = false;
                    Table1_VGT10.Enabled = false;
                    Table1Chart.Enabled = false;

                    // The map notice is hidden only when Load recognised a sensor code. So the
                    // warning appears when a sensor is present and the table is off. It stays
                    // hidden when no sensor is selected, because the map notice is already on
                    // screen.
                    if (map_Not_Selected_label.Visible == false)
                    {
                        logic_Warning_label.Show();
                    }
                    else
                    {
                        logic_Warning_label.Hide();
                    }

                    break;

                case 1:
                    // Checking the box raises CheckedChanged when it was unchecked, which starts
                    // Enable_Table on a new thread.
                    EnableTable.CheckState = CheckState.Checked;
                    break;

                case 2:
                    EnableTable.CheckState = CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// Reapplies the icon-title font when Windows reports a change in the Window preference
        /// category; other categories are ignored.
        /// </summary>
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == UserPreferenceCategory.Window)
            {
                Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Runs when any of the twenty cells loses focus after validating, and rechecks the whole
        /// table, not just the sender. For each column it does four things: restores empty cells
        /// from their registers, makes every cell at least one more than the cell before, clamps
        /// cells to a per-position ceiling, and writes all ten values to NModBus. It then starts a
        /// Render thread. Only the sender has its group separators removed; the other cells are
        /// parsed as they stand.
        /// </summary>
        private void Table1_Boost_Validated(object sender, EventArgs e)
        {
            // The key filter lets group separators in; they are dropped before the box is read.
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(numberFormatInfo.NumberGroupSeparator, "");
            // Cell 1 has no predecessor, so it is only refilled when empty; its one limit comes
            // from the cap pass below.
            if (Table1_Boost1.Text == "")
            {
                Table1_Boost1.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_1);
            }
            // Ordering pass, run from cell 2 to cell 10 so that a raised cell pushes the later
            // ones. Example: 0, 5, 5, 4 becomes 0, 5, 6, 7, because cell 3 is raised to 6 before
            // cell 4 is compared with it. An empty cell is refilled from its register and skips
            // the comparison.
            if (Table1_Boost2.Text == "")
            {
                Table1_Boost2.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_2);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost2.Text) <= Convert.ToUInt16(Table1_Boost1.Text))
                {
                    // The previous cell's value plus one is computed as an int and written back as
                    // text; the next comparison parses that text again.
                    Table1_Boost2.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost1.Text) + 1);
                }
            }
            if (Table1_Boost3.Text == "")
            {
                Table1_Boost3.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_3);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost3.Text) <= Convert.ToUInt16(Table1_Boost2.Text))
                {
                    Table1_Boost3.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost2.Text) + 1);
                }
            }
            if (Table1_Boost4.Text == "")
            {
                Table1_Boost4.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_4);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost4.Text) <= Convert.ToUInt16(Table1_Boost3.Text))
                {
                    Table1_Boost4.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost3.Text) + 1);
                }
            }
            if (Table1_Boost5.Text == "")
            {
                Table1_Boost5.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_5);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost5.Text) <= Convert.ToUInt16(Table1_Boost4.Text))
                {
                    Table1_Boost5.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost4.Text) + 1);
                }
            }
            if (Table1_Boost6.Text == "")
            {
                Table1_Boost6.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_6);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost6.Text) <= Convert.ToUInt16(Table1_Boost5.Text))
                {
                    Table1_Boost6.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost5.Text) + 1);
                }
            }
            if (Table1_Boost7.Text == "")
            {
                Table1_Boost7.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_7);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost7.Text) <= Convert.ToUInt16(Table1_Boost6.Text))
                {
                    Table1_Boost7.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost6.Text) + 1);
                }
            }
            if (Table1_Boost8.Text == "")
            {
                Table1_Boost8.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_8);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost8.Text) <= Convert.ToUInt16(Table1_Boost7.Text))
                {
                    Table1_Boost8.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost7.Text) + 1);
                }
            }
            if (Table1_Boost9.Text == "")
            {
                Table1_Boost9.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_9);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost9.Text) <= Convert.ToUInt16(Table1_Boost8.Text))
                {
                    Table1_Boost9.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost8.Text) + 1);
                }
            }
            if (Table1_Boost10.Text == "")
            {
                Table1_Boost10.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_10);
            }
            else
            {
                if (Convert.ToUInt16(Table1_Boost10.Text) <= Convert.ToUInt16(Table1_Boost9.Text))
                {
                    Table1_Boost10.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost9.Text) + 1);
                }
            }

            // Blocks the UI thread for 10 ms between the ordering pass and the cap pass.
            Thread.Sleep(10);

            // Cap pass: cell i may be at most BoostSensorvalue - (10 - i), leaving one step per
            // remaining cell below the ceiling. Example with ceiling 30 and cells 0, 5, 10, 15,
            // 20, 25, 30, 35, 40, 45: the last four become 27, 28, 29, 30. Taking the smaller of
            // two rising sequences keeps the column rising.
            if (Convert.ToUInt16(Table1_Boost1.Text) > BoostSensorvalue - 9)
            {
                // The subtraction is done in int, so the text written is the plain decimal of the
                // result; for a ceiling of 30 this line writes 21.
                Table1_Boost1.Text = Convert.ToString(BoostSensorvalue - 9);
            }
            if (Convert.ToUInt16(Table1_Boost2.Text) > BoostSensorvalue - 8)
            {
                Table1_Boost2.Text = Convert.ToString(BoostSensorvalue - 8);
            }
            if (Convert.ToUInt16(Table1_Boost3.Text) > BoostSensorvalue - 7)
            {
                Table1_Boost3.Text = Convert.ToString(BoostSensorvalue - 7);
            }
            if (Convert.ToUInt16(Table1_Boost4.Text) > BoostSensorvalue - 6)
            {
                Table1_Boost4.Text = Convert.ToString(BoostSensorvalue - 6);
            }
            if (Convert.ToUInt16(Table1_Boost5.Text) > BoostSensorvalue - 5)
            {
                Table1_Boost5.Text = Convert.ToString(BoostSensorvalue - 5);
            }
            if (Convert.ToUInt16(Table1_Boost6.Text) > BoostSensorvalue - 4)
            {
                Table1_Boost6.Text = Convert.ToString(BoostSensorvalue - 4);
            }
            if (Convert.ToUInt16(Table1_Boost7.Text) > BoostSensorvalue - 3)
            {
                Table1_Boost7.Text = Convert.ToString(BoostSensorvalue - 3);
            }
            if (Convert.ToUInt16(Table1_Boost8.Text) > BoostSensorvalue - 2)
            {
                Table1_Boost8.Text = Convert.ToString(BoostSensorvalue - 2);
            }
            if (Convert.ToUInt16(Table1_Boost9.Text) > BoostSensorvalue - 1)
            {
                Table1_Boost9.Text = Convert.ToString(BoostSensorvalue - 1);
            }
            if (Convert.ToUInt16(Table1_Boost10.Text) > BoostSensorvalue)
            {
                Table1_Boost10.Text = Convert.ToString(BoostSensorvalue);
            }

            // Writes only the boost column here. The VGT column goes through the same refill,
            // ordering and cap steps below before its registers are written.
            NModBus.Modbus_Table1_Boost_PSI_1 = Convert.ToUInt16(Table1_Boost1.Text);
            NModBus.Modbus_Table1_Boost_PSI_2 = Convert.ToUInt16(Table1_Boost2.Text);
            NModBus.Modbus_Table1_Boost_PSI_3 = Convert.ToUInt16(Table1_Boost3.Text);
            NModBus.Modbus_Table1_Boost_PSI_4 = Convert.ToUInt16(Table1_Boost4.Text);
            NModBus.Modbus_Table1_Boost_PSI_5 = Convert.ToUInt16(Table1_Boost5.Text);
            NModBus.Modbus_Table1_Boost_PSI_6 = Convert.ToUInt16(Table1_Boost6.Text);
            NModBus.Modbus_Table1_Boost_PSI_7 = Convert.ToUInt16(Table1_Boost7.Text);
            NModBus.Modbus_Table1_Boost_PSI_8 = Convert.ToUInt16(Table1_Boost8.Text);
            NModBus.Modbus_Table1_Boost_PSI_9 = Convert.ToUInt16(Table1_Boost9.Text);
            NModBus.Modbus_Table1_Boost_PSI_10 = Convert.ToUInt16(Table1_Boost10.Text);

            // Same refill and ordering rules as the boost column, applied to the turbo position
            // cells.
            if (Table1_VGT1.Text == "")
            {
                Table1_VGT1.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_1);
            }
            if (Table1_VGT2.Text == "")
            {
                Table1_VGT2.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_2);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT2.Text) <= Convert.ToUInt16(Table1_VGT1.Text))
                {
                    Table1_VGT2.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT1.Text) + 1);
                }
            }
            if (Table1_VGT3.Text == "")
            {
                Table1_VGT3.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_3);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT3.Text) <= Convert.ToUInt16(Table1_VGT2.Text))
                {
                    Table1_VGT3.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT2.Text) + 1);
                }
            }
            if (Table1_VGT4.Text == "")
            {
                Table1_VGT4.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_4);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT4.Text) <= Convert.ToUInt16(Table1_VGT3.Text))
                {
                    Table1_VGT4.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT3.Text) + 1);
                }
            }
            if (Table1_VGT5.Text == "")
            {
                Table1_VGT5.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_5);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT5.Text) <= Convert.ToUInt16(Table1_VGT4.Text))
                {
                    Table1_VGT5.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT4.Text) + 1);
                }
            }
            if (Table1_VGT6.Text == "")
            {
                Table1_VGT6.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_6);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT6.Text) <= Convert.ToUInt16(Table1_VGT5.Text))
                {
                    Table1_VGT6.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT5.Text) + 1);
                }
            }
            if (Table1_VGT7.Text == "")
            {
                Table1_VGT7.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_7);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT7.Text) <= Convert.ToUInt16(Table1_VGT6.Text))
                {
                    Table1_VGT7.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT6.Text) + 1);
                }
            }
            if (Table1_VGT8.Text == "")
            {
                Table1_VGT8.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_8);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT8.Text) <= Convert.ToUInt16(Table1_VGT7.Text))
                {
                    Table1_VGT8.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT7.Text) + 1);
                }
            }
            if (Table1_VGT9.Text == "")
            {
                Table1_VGT9.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_9);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT9.Text) <= Convert.ToUInt16(Table1_VGT8.Text))
                {
                    Table1_VGT9.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT8.Text) + 1);
                }
            }
            if (Table1_VGT10.Text == "")
            {
                Table1_VGT10.Text = Convert.ToString(NModBus.Modbus_Table1_VGT_CMD_10);
            }
            else
            {
                if (Convert.ToUInt16(Table1_VGT10.Text) <= Convert.ToUInt16(Table1_VGT9.Text))
                {
                    Table1_VGT10.Text = Convert.ToString(Convert.ToUInt16(Table1_VGT9.Text) + 1);
                }
            }

            // Position caps are fixed and do not depend on the sensor. Cell i may be at most 90 +
            // i, so cell 1 tops out at 91 and cell 10 at 100. Example: a second cell of 95 becomes
            // 92.
            if (Convert.ToUInt16(Table1_VGT1.Text) > 91)
            {
                Table1_VGT1.Text = "91";
            }
            if (Convert.ToUInt16(Table1_VGT2.Text) > 92)
            {
                Table1_VGT2.Text = "92";
            }
            if (Convert.ToUInt16(Table1_VGT3.Text) > 93)
            {
                Table1_VGT3.Text = "93";
            }
            if (Convert.ToUInt16(Table1_VGT4.Text) > 94)
            {
                Table1_VGT4.Text = "94";
            }
            if (Convert.ToUInt16(Table1_VGT5.Text) > 95)
            {
                Table1_VGT5.Text = "95";
            }
            if (Convert.ToUInt16(Table1_VGT6.Text) > 96)
            {
                Table1_VGT6.Text = "96";
            }
            if (Convert.ToUInt16(Table1_VGT7.Text) > 97)
            {
                Table1_VGT7.Text = "97";
            }
            if (Convert.ToUInt16(Table1_VGT8.Text) > 98)
            {
                Table1_VGT8.Text = "98";
            }
            if (Convert.ToUInt16(Table1_VGT9.Text) > 99)
            {
                Table1_VGT9.Text = "99";
            }
            if (Convert.ToUInt16(Table1_VGT10.Text) > 100)
            {
                Table1_VGT10.Text = "100";
            }

            // The registers receive the final clamped text, so after this pass each box and its
            // NModBus register hold the same number.
            NModBus.Modbus_Table1_VGT_CMD_1 = Convert.ToUInt16(Table1_VGT1.Text);
            NModBus.Modbus_Table1_VGT_CMD_2 = Convert.ToUInt16(Table1_VGT2.Text);
            NModBus.Modbus_Table1_VGT_CMD_3 = Convert.ToUInt16(Table1_VGT3.Text);
            NModBus.Modbus_Table1_VGT_CMD_4 = Convert.ToUInt16(Table1_VGT4.Text);
            NModBus.Modbus_Table1_VGT_CMD_5 = Convert.ToUInt16(Table1_VGT5.Text);
            NModBus.Modbus_Table1_VGT_CMD_6 = Convert.ToUInt16(Table1_VGT6.Text);
            NModBus.Modbus_Table1_VGT_CMD_7 = Convert.ToUInt16(Table1_VGT7.Text);
            NModBus.Modbus_Table1_VGT_CMD_8 = Convert.ToUInt16(Table1_VGT8.Text);
            NModBus.Modbus_Table1_VGT_CMD_9 = Convert.ToUInt16(Table1_VGT9.Text);
            NModBus.Modbus_Table1_VGT_CMD_10 = Convert.ToUInt16(Table1_VGT10.Text);

            // Redraws from the registers just written; Render reads NModBus, not the boxes.
            var render = new Thread(Render);
            render.Start();
        }

        /// <summary>
        /// Rebuilds the single series from the twenty registers, in cell order. The X axis runs
        /// from 0, or from the first X register in turbine mode, up to BoostSensorvalue, with a
        /// tick every quarter; Y is fixed at 0 to 100. After the ten stored points it adds an
        /// eleventh at the ceiling with the tenth position value, so the line runs flat from the
        /// last cell to the end of the axis.
        /// </summary>
        private void Render()
        {
            try
            {
                // The series is found by its name from InitializeComponent; clearing first means
                // each call draws only the current registers.
                Table1Chart.Series["VGT Position"].Points.Clear();

                // In turbine mode cell 1 is editable and may start above zero, so the axis starts
                // at its value. In the other modes cell 1 is read-only and the axis starts at 0.
                if (NModBus.Modbus_Table1_Enable == 2)
                {
                    Table1Chart.ChartAreas["Area"].AxisX.Minimum = NModBus.Modbus_Table1_Boost_PSI_1;
                }
                else
                {
                    Table1Chart.ChartAreas["Area"].AxisX.Minimum = 0;
                }

                Table1Chart.ChartAreas["Area"].AxisX.Maximum = BoostSensorvalue;
                // Integer division: a ceiling of 30 gives an interval of 7, 255 gives 63 and 15
                // gives 3, so the last tick need not land exactly on the ceiling.
                Table1Chart.ChartAreas["Area"].AxisX.Interval = BoostSensorvalue / 4;
                Table1Chart.ChartAreas["Area"].AxisY.Minimum = 0;
                Table1Chart.ChartAreas["Area"].AxisY.Maximum = 100;

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_1), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_1));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_2), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_2));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_3), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_3));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_4), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_4));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_5), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_5));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_6), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_6));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_7), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_7));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_8), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_8));

                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_9), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_9));
                Table1Chart.Series["VGT Position"].Points.AddXY(Convert.ToUInt16(NModBus.Modbus_Table1_Boost_PSI_10), Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_10));
                // Example: with the mode-1 defaults and a ceiling of 50, the series ends at (50,
                // 80), the same X as cell 10, so the extra segment has no length. With a ceiling
                // of 75 it draws a flat line from 50 to 75 at 80.
                Table1Chart.Series["VGT Position"].Points.AddXY(BoostSensorvalue, Convert.ToUInt16(NModBus.Modbus_Table1_VGT_CMD_10));
            }
            catch (Win32Exception)
            {
                // All three catch blocks dispose the form, so any exception raised while drawing
                // ends with the form disposed; the narrower catches act the same as the general
                // one.
                Dispose();
            }
            catch (FormatException)
            {
                Dispose();
            }
            catch (Exception)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Starts Turbine_Boost_Checkbox on a new thread and returns at once. The event also fires
        /// when Enable_Table sets this box's CheckState in code, not only on a click.
        /// </summary>
        private void EnableTurbinecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var turbinecheckbox = new Thread(Turbine_Boost_Checkbox);
            turbinecheckbox.Start();
        }

        /// <summary>
        /// Switches the X column between turbine and boost use, depending on the box state.
        /// Checked: cell 1 becomes editable, the ceiling becomes 255, the mode register becomes 2
        /// and a redraw starts. Unchecked: cell 1 is set to 0 and made read-only, and the mode
        /// register becomes 1. The ceiling is then taken again from the sensor code, and the boost
        /// column goes through the refill, ordering and cap passes before all twenty registers are
        /// written.
        /// </summary>
        private void Turbine_Boost_Checkbox()
        {
            //Turbine
            if (EnableTurbinecheckBox.CheckState == CheckState.Checked)
            {
                Logicgrouptext.Text = @"Turbine Speed x1000 RPMs";
                Table1_Boost1.Enabled = true;
                // With 255, Table1_Boost_Validated caps cell 1 at 246 and cell 10 at 255, and the
                // chart's X axis ends at 255.
                BoostSensorvalue = 255;
                // Mode 2 makes Render start the X axis at cell 1's value instead of 0.
                NModBus.Modbus_Table1_Enable = 2;
                Table1_Boost1.BackColor = SystemColors.Window;
                Table1_Boost1.Cursor = Cursors.IBeam;
                Table1_Boost1.ReadOnly = false;

                // Only the checked branch starts a redraw; this one uses the ceiling of 255 set
                // above.
                var render = new Thread(Render);
                render.Start();
            }
            //Boost
            if (EnableTurbinecheckBox.CheckState == CheckState.Unchecked)
            {
                Logicgrouptext.Text = @"Boost PSI";
                // Cell 1 is set to 0 before the ordering pass, so the boost column starts at zero
                // after this branch.
                Table1_Boost1.Text = "0";
                Table1_Boost1.Enabled = false;
                NModBus.Modbus_Table1_Enable = 1;
                Table1_Boost1.BackColor = SystemColors.Control;
                Table1_Boost1.Cursor = Cursors.No;
                Table1_Boost1.ReadOnly = true;

                // Codes 128 to 134 map to the same ceilings as 1 to 7. Any other code, including
                // 8, leaves BoostSensorvalue as it was, for example still 255 after turbine mode.
                if (NModBus.ModbusBoostSensorvalue == 1 || NModBus.ModbusBoostSensorvalue == 128)
                {
                    BoostSensorvalue = 15;
                }
                else if (NModBus.ModbusBoostSensorvalue == 2 || NModBus.ModbusBoostSensorvalue == 129)
                {
                    BoostSensorvalue = 30;
                }
                else if (NModBus.ModbusBoostSensorvalue == 3 || NModBus.ModbusBoostSensorvalue == 130)
                {
                    BoostSensorvalue = 50;
                }
                else if (NModBus.ModbusBoostSensorvalue == 4 || NModBus.ModbusBoostSensorvalue == 131)
                {
                    BoostSensorvalue = 60;
                }
                else if (NModBus.ModbusBoostSensorvalue == 5 || NModBus.ModbusBoostSensorvalue == 132)
                {
                    BoostSensorvalue = 75;
                }
                else if (NModBus.ModbusBoostSensorvalue == 6 || NModBus.ModbusBoostSensorvalue == 133)
                {
                    BoostSensorvalue = 100;
                }
                else if (NModBus.ModbusBoostSensorvalue == 7 || NModBus.ModbusBoostSensorvalue == 134)
                {
                    BoostSensorvalue = 150;
                }

                // The same boost passes as in Table1_Boost_Validated follow: empty cells come back
                // from their registers, each cell is pushed above the one before, then each is
                // capped at BoostSensorvalue - (10 - i).
                if (Table1_Boost1.Text == "")
                {
                    Table1_Boost1.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_1);
                }
                if (Table1_Boost2.Text == "")
                {
                    Table1_Boost2.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_2);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost2.Text) <= Convert.ToUInt16(Table1_Boost1.Text))
                    {
                        Table1_Boost2.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost1.Text) + 1);
                    }
                }
                if (Table1_Boost3.Text == "")
                {
                    Table1_Boost3.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_3);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost3.Text) <= Convert.ToUInt16(Table1_Boost2.Text))
                    {
                        Table1_Boost3.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost2.Text) + 1);
                    }
                }
                if (Table1_Boost4.Text == "")
                {
                    Table1_Boost4.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_4);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost4.Text) <= Convert.ToUInt16(Table1_Boost3.Text))
                    {
                        Table1_Boost4.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost3.Text) + 1);
                    }
                }
                if (Table1_Boost5.Text == "")
                {
                    Table1_Boost5.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_5);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost5.Text) <= Convert.ToUInt16(Table1_Boost4.Text))
                    {
                        Table1_Boost5.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost4.Text) + 1);
                    }
                }
                if (Table1_Boost6.Text == "")
                {
                    Table1_Boost6.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_6);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost6.Text) <= Convert.ToUInt16(Table1_Boost5.Text))
                    {
                        Table1_Boost6.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost5.Text) + 1);
                    }
                }
                if (Table1_Boost7.Text == "")
                {
                    Table1_Boost7.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_7);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost7.Text) <= Convert.ToUInt16(Table1_Boost6.Text))
                    {
                        Table1_Boost7.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost6.Text) + 1);
                    }
                }
                if (Table1_Boost8.Text == "")
                {
                    Table1_Boost8.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_8);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost8.Text) <= Convert.ToUInt16(Table1_Boost7.Text))
                    {
                        Table1_Boost8.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost7.Text) + 1);
                    }
                }
                if (Table1_Boost9.Text == "")
                {
                    Table1_Boost9.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_9);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost9.Text) <= Convert.ToUInt16(Table1_Boost8.Text))
                    {
                        Table1_Boost9.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost8.Text) + 1);
                    }
                }
                if (Table1_Boost10.Text == "")
                {
                    Table1_Boost10.Text = Convert.ToString(NModBus.Modbus_Table1_Boost_PSI_10);
                }
                else
                {
                    if (Convert.ToUInt16(Table1_Boost10.Text) <= Convert.ToUInt16(Table1_Boost9.Text))
                    {
                        Table1_Boost10.Text = Convert.ToString(Convert.ToUInt16(Table1_Boost9.Text) + 1);
                    }
                }

                if (Convert.ToUInt16(Table1_Boost1.Text) > BoostSensorvalue - 9)
                {
                    Table1_Boost1.Text = Convert.ToString(BoostSensorvalue - 9);
                }
                if (Convert.ToUInt16(Table1_Boost2.Text) > BoostSensorvalue - 8)
                {
                    Table1_Boost2.Text = Convert.ToString(BoostSensorvalue - 8);
                }
                if (Convert.ToUInt16(Table1_Boost3.Text) > BoostSensorvalue - 7)
                {
                    Table1_Boost3.Text = Convert.ToString(BoostSensorvalue - 7);
                }
                if (Convert.ToUInt16(Table1_Boost4.Text) > BoostSensorvalue - 6)
                {
                    Table1_Boost4.Text = Convert.ToString(BoostSensorvalue - 6);
                }
                if (Convert.ToUInt16(Table1_Boost5.Text) > BoostSensorvalue - 5)
                {
                    Table1_Boost5.Text = Convert.ToString(BoostSensorvalue - 5);
                }
                if (Convert.ToUInt16(Table1_Boost6.Text) > BoostSensorvalue - 4)
                {
                    Table1_Boost6.Text = Convert.ToString(BoostSensorvalue - 4);
                }
                if (Convert.ToUInt16(Table1_Boost7.Text) > BoostSensorvalue - 3)
                {
                    Table1_Boost7.Text = Convert.ToString(BoostSensorvalue - 3);
                }
                if (Convert.ToUInt16(Table1_Boost8.Text) > BoostSensorvalue - 2)
                {
                    Table1_Boost8.Text = Convert.ToString(BoostSensorvalue - 2);
                }
                if (Convert.ToUInt16(Table1_Boost9.Text) > BoostSensorvalue - 1)
                {
                    Table1_Boost9.Text = Convert.ToString(BoostSensorvalue - 1);
                }
                if (Convert.ToUInt16(Table1_Boost10.Text) > BoostSensorvalue)
                {
                    Table1_Boost10.Text = Convert.ToString(BoostSensorvalue);
                }

                // The position cells are written as they stand; the ordering pass and the 91 to
                // 100 caps for them run only in Table1_Boost_Validated.
                NModBus.Modbus_Table1_Boost_PSI_1 = Convert.ToUInt16(Table1_Boost1.Text);
                NModBus.Modbus_Table1_Boost_PSI_2 = Convert.ToUInt16(Table1_Boost2.Text);
                NModBus.Modbus_Table1_Boost_PSI_3 = Convert.ToUInt16(Table1_Boost3.Text);
                NModBus.Modbus_Table1_Boost_PSI_4 = Convert.ToUInt16(Table1_Boost4.Text);
                NModBus.Modbus_Table1_Boost_PSI_5 = Convert.ToUInt16(Table1_Boost5.Text);
                NModBus.Modbus_Table1_Boost_PSI_6 = Convert.ToUInt16(Table1_Boost6.Text);
                NModBus.Modbus_Table1_Boost_PSI_7 = Convert.ToUInt16(Table1_Boost7.Text);
                NModBus.Modbus_Table1_Boost_PSI_8 = Convert.ToUInt16(Table1_Boost8.Text);
                NModBus.Modbus_Table1_Boost_PSI_9 = Convert.ToUInt16(Table1_Boost9.Text);
                NModBus.Modbus_Table1_Boost_PSI_10 = Convert.ToUInt16(Table1_Boost10.Text);
                NModBus.Modbus_Table1_VGT_CMD_1 = Convert.ToUInt16(Table1_VGT1.Text);
                NModBus.Modbus_Table1_VGT_CMD_2 = Convert.ToUInt16(Table1_VGT2.Text);
                NModBus.Modbus_Table1_VGT_CMD_3 = Convert.ToUInt16(Table1_VGT3.Text);
                NModBus.Modbus_Table1_VGT_CMD_4 = Convert.ToUInt16(Table1_VGT4.Text);
                NModBus.Modbus_Table1_VGT_CMD_5 = Convert.ToUInt16(Table1_VGT5.Text);
                NModBus.Modbus_Table1_VGT_CMD_6 = Convert.ToUInt16(Table1_VGT6.Text);
                NModBus.Modbus_Table1_VGT_CMD_7 = Convert.ToUInt16(Table1_VGT7.Text);
                NModBus.Modbus_Table1_VGT_CMD_8 = Convert.ToUInt16(Table1_VGT8.Text);
                NModBus.Modbus_Table1_VGT_CMD_9 = Convert.ToUInt16(Table1_VGT9.Text);
                NModBus.Modbus_Table1_VGT_CMD_10 = Convert.ToUInt16(Table1_VGT10.Text);
            }
        }

        /// <summary>
        /// Starts Enable_Table on a new thread. The event fires on user clicks and also when Load
        /// or Enable_Table changes CheckState in code.
        /// </summary>
        private void EnableTable_CheckedChanged(object sender, EventArgs e)
        {
            var logicTable = new Thread(Enable_Table);
            logicTable.Start();
        }

        /// <summary>
        /// Applies the EnableTable state to the form and the mode register. It first takes the
        /// ceiling again from sensor codes 1 to 7. It then sets the mode to 0 when the box is
        /// unchecked, or raises it from 0 to 1 when checked, keeping an existing 2. The mode picks
        /// the boost or turbine layout and starts a redraw. Finally all twenty cells are written to
        /// the registers, whatever the mode.
        /// </summary>
        private void Enable_Table()
        {
            // Only codes 1 to 7 are matched here; 8 and codes from 128 up leave the ceiling as it
            // was.
            if (NModBus.ModbusBoostSensorvalue == 1)
            {
                BoostSensorvalue = 15;
            }
            else if (NModBus.ModbusBoostSensorvalue == 2)
            {
                BoostSensorvalue = 30;
            }
            else if (NModBus.ModbusBoostSensorvalue == 3)
            {
                BoostSensorvalue = 50;
            }
            else if (NModBus.ModbusBoostSensorvalue == 4)
            {
                BoostSensorvalue = 60;
            }
            else if (NModBus.ModbusBoostSensorvalue == 5)
            {
                BoostSensorvalue = 75;
            }
            else if (NModBus.ModbusBoostSensorvalue == 6)
            {
                BoostSensorvalue = 100;
            }
            else if (NModBus.ModbusBoostSensorvalue == 7)
            {
                BoostSensorvalue = 150;
            }
            //Unchecked = 0
            if (EnableTable.CheckState == CheckState.Unchecked)
            {
                // Mode 0 locks the cells, the turbine box and the default button. The chart is not
                // touched and no redraw starts, so the last drawn curve stays visible.
                NModBus.Modbus_Table1_Enable = 0;
                EnableTurbinecheckBox.Enabled = false;
                DefaultTablebutton.Enabled = false;
                Table1_Boost1.Enabled = false;
                Table1_Boost2.Enabled = false;
                Table1_Boost3.Enabled = false;
                Table1_Boost4.Enabled = false;
                Table1_Boost5.Enabled = false;
                Table1_Boost6.Enabled = false;
                Table1_Boost7.Enabled = false;
                Table1_Boost8.Enabled = false;
                Table1_Boost9.Enabled = false;
                Table1_Boost10.Enabled = false;
                Table1_VGT1.Enabled = false;
                Table1_VGT2.Enabled = false;
                Table1_VGT3.Enabled = false;
                Table1_VGT4.Enabled = false;
                Table1_VGT5.Enabled = false;
                Table1_VGT6.Enabled = false;
                Table1_VGT7.Enabled = false;
                Table1_VGT8.Enabled = false;
                Table1_VGT9.Enabled = false;
                Table1_VGT10.Enabled = false;
                Table1_Boost1.BackColor = SystemColors.Window;
            }
            else
            {
                // A checked box with mode 0 becomes boost mode. A stored 2 is kept, which is how
                // Load's mode-2 case reaches the turbine layout below.
                if (NModBus.Modbus_Table1_Enable == 0)
                {
                    NModBus.Modbus_Table1_Enable = 1;
                }
            }

            switch (NModBus.Modbus_Table1_Enable)
            {
                //Boost
                case 1:
                    EnableTable.CheckState = CheckState.Checked;
                    logic_Warning_label.Hide();
                    EnableTurbinecheckBox.Enabled = true;
                    DefaultTablebutton.Enabled = true;
                    // Setting the turbine box to Unchecked raises its CheckedChanged only if it
                    // was checked. That starts Turbine_Boost_Checkbox and its boost-mode passes on
                    // another thread.
                    EnableTurbinecheckBox.CheckState = CheckState.Unchecked;
                    // Cell 1 is greyed and read-only in boost mode, with the no-entry cursor
                    // showing it cannot be typed into.
                    Table1_Boost1.BackColor = SystemColors.Control;
                    Table1_Boost1.Cursor = Cursors.No;
                    Table1_Boost1.ReadOnly = true;
                    Table1_Boost2.Enabled = true;
                    Table1_Boost3.Enabled = true;
                    Table1_Boost4.Enabled = true;
                    Table1_Boost5.Enabled = true;
                    Table1_Boost6.Enabled = true;
                    Table1_Boost7.Enabled = true;
                    Table1_Boost8.Enabled = true;
                    Table1_Boost9.Enabled = true;
                    Table1_Boost10.Enabled = true;
                    Table1_VGT1.Enabled = true;
                    Table1_VGT2.Enabled = true;
                    Table1_VGT3.Enabled = true;
                    Table1_VGT4.Enabled = true;
                    Table1_VGT5.Enabled = true;
                    Table1_VGT6.Enabled = true;
                    Table1_VGT7.Enabled = true;
                    Table1_VGT8.Enabled = true;
                    Table1_VGT9.Enabled = true;
                    Table1_VGT10.Enabled = true;
                    Table1Chart.Enabled = true;

                    var render = new Thread(Render);
                    render.Start();
                    break;

                //Turbine
                case 2:
                    EnableTable.CheckState = CheckState.Checked;
                    EnableTurbinecheckBox.Enabled = true;
                    // Checking the turbine box here raises its event when it was unchecked.
                    // Turbine_Boost_Checkbox then also runs and sets mode 2, the ceiling 255 and
                    // its own redraw.
                    EnableTurbinecheckBox.CheckState = CheckState.Checked;
                    Table1_Boost1.ReadOnly = false;
                    Table1_Boost1.BackColor = SystemColors.Window;
                    Table1_Boost1.Cursor = Cursors.IBeam;
                    Table1_Boost2.Enabled = true;
                    Table1_Boost3.Enabled = true;
                    Table1_Boost4.Enabled = true;
                    Table1_Boost5.Enabled = true;
                    Table1_Boost6.Enabled = true;
                    Table1_Boost7.Enabled = true;
                    Table1_Boost8.Enabled = true;
                    Table1_Boost9.Enabled = true;
                    Table1_Boost10.Enabled = true;
                    Table1_VGT1.Enabled = true;
                    Table1_VGT2.Enabled = true;
                    Table1_VGT3.Enabled = true;
                    Table1_VGT4.Enabled = true;
                    Table1_VGT5.Enabled = true;
                    Table1_VGT6.Enabled = true;
                    Table1_VGT7.Enabled = true;
                    Table1_VGT8.Enabled = true;
                    Table1_VGT9.Enabled = true;
                    Table1_VGT10.Enabled = true;
                    Table1Chart.Enabled = true;
                    Logicgrouptext.Text = @"Turbine Speed x1000 RPMs";
                    // The ceiling is set before render2 starts, so this redraw's X axis ends at
                    // 255.
                    BoostSensorvalue = 255;

                    var render2 = new Thread(Render);
                    render2.Start();
                    break;
            }

            // Runs for every mode, including 0, so after a toggle the registers match the boxes.
            // Convert.ToUInt16 parses each box, so every cell needs numeric text at this point.
            NModBus.Modbus_Table1_Boost_PSI_1 = Convert.ToUInt16(Table1_Boost1.Text);
            NModBus.Modbus_Table1_Boost_PSI_2 = Convert.ToUInt16(Table1_Boost2.Text);
            NModBus.Modbus_Table1_Boost_PSI_3 = Convert.ToUInt16(Table1_Boost3.Text);
            NModBus.Modbus_Table1_Boost_PSI_4 = Convert.ToUInt16(Table1_Boost4.Text);
            NModBus.Modbus_Table1_Boost_PSI_5 = Convert.ToUInt16(Table1_Boost5.Text);
            NModBus.Modbus_Table1_Boost_PSI_6 = Convert.ToUInt16(Table1_Boost6.Text);
            NModBus.Modbus_Table1_Boost_PSI_7 = Convert.ToUInt16(Table1_Boost7.Text);
            NModBus.Modbus_Table1_Boost_PSI_8 = Convert.ToUInt16(Table1_Boost8.Text);
            NModBus.Modbus_Table1_Boost_PSI_9 = Convert.ToUInt16(Table1_Boost9.Text);
            NModBus.Modbus_Table1_Boost_PSI_10 = Convert.ToUInt16(Table1_Boost10.Text);
            NModBus.Modbus_Table1_VGT_CMD_1 = Convert.ToUInt16(Table1_VGT1.Text);
            NModBus.Modbus_Table1_VGT_CMD_2 = Convert.ToUInt16(Table1_VGT2.Text);
            NModBus.Modbus_Table1_VGT_CMD_3 = Convert.ToUInt16(Table1_VGT3.Text);
            NModBus.Modbus_Table1_VGT_CMD_4 = Convert.ToUInt16(Table1_VGT4.Text);
            NModBus.Modbus_Table1_VGT_CMD_5 = Convert.ToUInt16(Table1_VGT5.Text);
            NModBus.Modbus_Table1_VGT_CMD_6 = Convert.ToUInt16(Table1_VGT6.Text);
            NModBus.Modbus_Table1_VGT_CMD_7 = Convert.ToUInt16(Table1_VGT7.Text);
            NModBus.Modbus_Table1_VGT_CMD_8 = Convert.ToUInt16(Table1_VGT8.Text);
            NModBus.Modbus_Table1_VGT_CMD_9 = Convert.ToUInt16(Table1_VGT9.Text);
            NModBus.Modbus_Table1_VGT_CMD_10 = Convert.ToUInt16(Table1_VGT10.Text);
        }

        /// <summary>
        /// Starts Reset_DefaultTable on a new thread. The button is enabled only by Enable_Table's
        /// mode-1 branch and is disabled when the table is turned off.
        /// </summary>
        private void DefaultTablebutton_Click(object sender, EventArgs e)
        {
            var reset_DefaultTable = new Thread(Reset_DefaultTable);
            reset_DefaultTable.Start();
        }

        /// <summary>
        /// Loads a fixed default table for the current mode, writes each value to its register by
        /// parsing the text just set, and starts a redraw. Mode 0 or any other value matches no
        /// case, so nothing changes. Load calls it directly when the tenth boost register is 0; the
        /// button calls it on a new thread.
        /// </summary>
        public void Reset_DefaultTable()
        {
            switch (NModBus.Modbus_Table1_Enable)
            {
                // Boost-mode defaults run from 0 to 50 on the X column and from 20 to 80 for
                // position, both rising. They are written without the cap pass, so
                // BoostSensorvalue does not limit them here.
                case 1:
                    Table1_Boost1.Text = "0";
                    Table1_Boost2.Text = "5";
                    Table1_Boost3.Text = "10";
                    Table1_Boost4.Text = "15";
                    Table1_Boost5.Text = "20";
                    Table1_Boost6.Text = "25";
                    Table1_Boost7.Text = "30";
                    Table1_Boost8.Text = "35";
                    Table1_Boost9.Text = "45";
                    Table1_Boost10.Text = "50";
                    Table1_VGT1.Text = "20";
                    Table1_VGT2.Text = "22";
                    Table1_VGT3.Text = "30";
                    Table1_VGT4.Text = "35";
                    Table1_VGT5.Text = "40";
                    Table1_VGT6.Text = "45";
                    Table1_VGT7.Text = "50";
                    Table1_VGT8.Text = "60";
                    Table1_VGT9.Text = "70";
                    Table1_VGT10.Text = "80";

                    NModBus.Modbus_Table1_Boost_PSI_1 = Convert.ToUInt16(Table1_Boost1.Text);
                    NModBus.Modbus_Table1_Boost_PSI_2 = Convert.ToUInt16(Table1_Boost2.Text);
                    NModBus.Modbus_Table1_Boost_PSI_3 = Convert.ToUInt16(Table1_Boost3.Text);
                    NModBus.Modbus_Table1_Boost_PSI_4 = Convert.ToUInt16(Table1_Boost4.Text);
                    NModBus.Modbus_Table1_Boost_PSI_5 = Convert.ToUInt16(Table1_Boost5.Text);
                    NModBus.Modbus_Table1_Boost_PSI_6 = Convert.ToUInt16(Table1_Boost6.Text);
                    NModBus.Modbus_Table1_Boost_PSI_7 = Convert.ToUInt16(Table1_Boost7.Text);
                    NModBus.Modbus_Table1_Boost_PSI_8 = Convert.ToUInt16(Table1_Boost8.Text);
                    NModBus.Modbus_Table1_Boost_PSI_9 = Convert.ToUInt16(Table1_Boost9.Text);
                    NModBus.Modbus_Table1_Boost_PSI_10 = Convert.ToUInt16(Table1_Boost10.Text);
                    NModBus.Modbus_Table1_VGT_CMD_1 = Convert.ToUInt16(Table1_VGT1.Text);
                    NModBus.Modbus_Table1_VGT_CMD_2 = Convert.ToUInt16(Table1_VGT2.Text);
                    NModBus.Modbus_Table1_VGT_CMD_3 = Convert.ToUInt16(Table1_VGT3.Text);
                    NModBus.Modbus_Table1_VGT_CMD_4 = Convert.ToUInt16(Table1_VGT4.Text);
                    NModBus.Modbus_Table1_VGT_CMD_5 = Convert.ToUInt16(Table1_VGT5.Text);
                    NModBus.Modbus_Table1_VGT_CMD_6 = Convert.ToUInt16(Table1_VGT6.Text);
                    NModBus.Modbus_Table1_VGT_CMD_7 = Convert.ToUInt16(Table1_VGT7.Text);
                    NModBus.Modbus_Table1_VGT_CMD_8 = Convert.ToUInt16(Table1_VGT8.Text);
                    NModBus.Modbus_Table1_VGT_CMD_9 = Convert.ToUInt16(Table1_VGT9.Text);
                    NModBus.Modbus_Table1_VGT_CMD_10 = Convert.ToUInt16(Table1_VGT10.Text);

                    // The new thread draws from the registers just written, so the chart shows the
                    // defaults.
                    var render = new Thread(Render);
                    render.Start();
                    break;

                case 2:
                    // Turbine-mode defaults run from 20 to 110 (x1000 RPM) against vane positions
                    // of 20 to 100 percent. Both columns rise and stay under their caps.
                    Table1_Boost1.Text = "20";
                    Table1_Boost2.Text = "30";
                    Table1_Boost3.Text = "40";
                    Table1_Boost4.Text = "50";
                    Table1_Boost5.Text = "60";
                    Table1_Boost6.Text = "70";
                    Table1_Boost7.Text = "80";
                    Table1_Boost8.Text = "90";
                    Table1_Boost9.Text = "100";
                    Table1_Boost10.Text = "110";
                    Table1_VGT1.Text = "20";
                    Table1_VGT2.Text = "50";
                    Table1_VGT3.Text = "60";
                    Table1_VGT4.Text = "70";
                    Table1_VGT5.Text = "80";
                    Table1_VGT6.Text = "90";
                    Table1_VGT7.Text = "94";
                    Table1_VGT8.Text = "96";
                    Table1_VGT9.Text = "98";
                    Table1_VGT10.Text = "100";

                    NModBus.Modbus_Table1_Boost_PSI_1 = Convert.ToUInt16(Table1_Boost1.Text);
                    NModBus.Modbus_Table1_Boost_PSI_2 = Convert.ToUInt16(Table1_Boost2.Text);
                    NModBus.Modbus_Table1_Boost_PSI_3 = Convert.ToUInt16(Table1_Boost3.Text);
                    NModBus.Modbus_Table1_Boost_PSI_4 = Convert.ToUInt16(Table1_Boost4.Text);
                    NModBus.Modbus_Table1_Boost_PSI_5 = Convert.ToUInt16(Table1_Boost5.Text);
                    NModBus.Modbus_Table1_Boost_PSI_6 = Convert.ToUInt16(Table1_Boost6.Text);
                    NModBus.Modbus_Table1_Boost_PSI_7 = Convert.ToUInt16(Table1_Boost7.Text);
                    NModBus.Modbus_Table1_Boost_PSI_8 = Convert.ToUInt16(Table1_Boost8.Text);
                    NModBus.Modbus_Table1_Boost_PSI_9 = Convert.ToUInt16(Table1_Boost9.Text);
                    NModBus.Modbus_Table1_Boost_PSI_10 = Convert.ToUInt16(Table1_Boost10.Text);
                    NModBus.Modbus_Table1_VGT_CMD_1 = Convert.ToUInt16(Table1_VGT1.Text);
                    NModBus.Modbus_Table1_VGT_CMD_2 = Convert.ToUInt16(Table1_VGT2.Text);
                    NModBus.Modbus_Table1_VGT_CMD_3 = Convert.ToUInt16(Table1_VGT3.Text);
                    NModBus.Modbus_Table1_VGT_CMD_4 = Convert.ToUInt16(Table1_VGT4.Text);
                    NModBus.Modbus_Table1_VGT_CMD_5 = Convert.ToUInt16(Table1_VGT5.Text);
                    NModBus.Modbus_Table1_VGT_CMD_6 = Convert.ToUInt16(Table1_VGT6.Text);
                    NModBus.Modbus_Table1_VGT_CMD_7 = Convert.ToUInt16(Table1_VGT7.Text);
                    NModBus.Modbus_Table1_VGT_CMD_8 = Convert.ToUInt16(Table1_VGT8.Text);
                    NModBus.Modbus_Table1_VGT_CMD_9 = Convert.ToUInt16(Table1_VGT9.Text);
                    NModBus.Modbus_Table1_VGT_CMD_10 = Convert.ToUInt16(Table1_VGT10.Text);

                    var render2 = new Thread(Render);
                    render2.Start();
                    break;
            }
        }

        /// <summary>
        /// Detaches from the static SystemEvents event so it no longer refers to this form after
        /// closing.
        /// </summary>
        private void TreeViewLogicTabel1_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }

        /// <summary>
        /// Disposes the component container only when disposing is true and the container exists,
        /// then defers to Form.Dispose for the controls and handle. Render's catch blocks also end
        /// up here through Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets layout, fonts and starting text, and wires the events. All
        /// twenty cells raise Table1_Boost_Validated, the two check boxes and the button reach
        /// their handlers, and Load and FormClosing are attached. Render looks up the chart area
        /// "Area" and the series "VGT Position" by name, so renaming them here breaks drawing.
        /// Every cell has MaxLength 3, which keeps typed values to three characters. The warning
        /// label's text comes from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            var chartArea1 = new ChartArea();
            var legend1 = new Legend();
            var series1 = new Series();
            var resources = new ComponentResourceManager(typeof(TreeViewLogicTabel1));
            Table1_VGT4 = new TextBox();
            Table1_VGT7 = new TextBox();
            Table1_VGT6 = new TextBox();
            Table1_VGT5 = new TextBox();
            Table1_VGT10 = new TextBox();
            Table1_VGT2 = new TextBox();
            Table1_VGT9 = new TextBox();
            Table1_VGT8 = new TextBox();
            Table1_VGT3 = new TextBox();
            Table1_VGT1 = new TextBox();
            groupBox2 = new GroupBox();
            Table1_Boost4 = new TextBox();
            Table1_Boost7 = new TextBox();
            Table1_Boost6 = new TextBox();
            Table1_Boost5 = new TextBox();
            Table1_Boost10 = new TextBox();
            Table1_Boost2 = new TextBox();
            Table1_Boost9 = new TextBox();
            Table1_Boost8 = new TextBox();
            Table1_Boost3 = new TextBox();
            Table1_Boost1 = new TextBox();
            Logicgrouptext = new GroupBox();
            backgroundWorker1 = new BackgroundWorker();
            Table1Chart = new Chart();
            EnableTable = new CheckBox();
            EnableTurbinecheckBox = new CheckBox();
            DefaultTablebutton = new Button();
            map_Not_Selected_label = new Label();
            logic_Warning_label = new Label();
            groupBox2.SuspendLayout();
            Logicgrouptext.SuspendLayout();
            ((ISupportInitialize)Table1Chart).BeginInit();
            SuspendLayout();
            //
            // Table1_VGT4
            //
            Table1_VGT4.BackColor = SystemColors.Window;
            Table1_VGT4.Font = new Font("Arial", 18F);
            Table1_VGT4.Location = new Point(14, 136);
            Table1_VGT4.MaxLength = 3;
            Table1_VGT4.Name = "Table1_VGT4";
            Table1_VGT4.Size = new Size(108, 35);
            Table1_VGT4.TabIndex = 283;
            Table1_VGT4.Text = "4";
            Table1_VGT4.TextAlign = HorizontalAlignment.Center;
            Table1_VGT4.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT7
            //
            Table1_VGT7.BackColor = SystemColors.Window;
            Table1_VGT7.Font = new Font("Arial", 18F);
            Table1_VGT7.Location = new Point(128, 66);
            Table1_VGT7.MaxLength = 3;
            Table1_VGT7.Name = "Table1_VGT7";
            Table1_VGT7.Size = new Size(108, 35);
            Table1_VGT7.TabIndex = 282;
            Table1_VGT7.Text = "7";
            Table1_VGT7.TextAlign = HorizontalAlignment.Center;
            Table1_VGT7.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT6
            //
            Table1_VGT6.BackColor = SystemColors.Window;
            Table1_VGT6.Font = new Font("Arial", 18F);
            Table1_VGT6.Location = new Point(128, 31);
            Table1_VGT6.MaxLength = 3;
            Table1_VGT6.Name = "Table1_VGT6";
            Table1_VGT6.Size = new Size(108, 35);
            Table1_VGT6.TabIndex = 281;
            Table1_VGT6.Text = "6";
            Table1_VGT6.TextAlign = HorizontalAlignment.Center;
            Table1_VGT6.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT5
            //
            Table1_VGT5.BackColor = SystemColors.Window;
            Table1_VGT5.Font = new Font("Arial", 18F);
            Table1_VGT5.Location = new Point(14, 171);
            Table1_VGT5.MaxLength = 3;
            Table1_VGT5.Name = "Table1_VGT5";
            Table1_VGT5.Size = new Size(108, 35);
            Table1_VGT5.TabIndex = 280;
            Table1_VGT5.Text = "5";
            Table1_VGT5.TextAlign = HorizontalAlignment.Center;
            Table1_VGT5.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT10
            //
            Table1_VGT10.BackColor = SystemColors.Window;
            Table1_VGT10.Font = new Font("Arial", 18F);
            Table1_VGT10.Location = new Point(128, 171);
            Table1_VGT10.MaxLength = 3;
            Table1_VGT10.Name = "Table1_VGT10";
            Table1_VGT10.Size = new Size(108, 35);
            Table1_VGT10.TabIndex = 279;
            Table1_VGT10.Text = "10";
            Table1_VGT10.TextAlign = HorizontalAlignment.Center;
            Table1_VGT10.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT2
            //
            Table1_VGT2.BackColor = SystemColors.Window;
            Table1_VGT2.Font = new Font("Arial", 18F);
            Table1_VGT2.Location = new Point(14, 66);
            Table1_VGT2.MaxLength = 3;
            Table1_VGT2.Name = "Table1_VGT2";
            Table1_VGT2.Size = new Size(108, 35);
            Table1_VGT2.TabIndex = 278;
            Table1_VGT2.Text = "2";
            Table1_VGT2.TextAlign = HorizontalAlignment.Center;
            Table1_VGT2.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT9
            //
            Table1_VGT9.BackColor = SystemColors.Window;
            Table1_VGT9.Font = new Font("Arial", 18F);
            Table1_VGT9.Location = new Point(128, 136);
            Table1_VGT9.MaxLength = 3;
            Table1_VGT9.Name = "Table1_VGT9";
            Table1_VGT9.Size = new Size(108, 35);
            Table1_VGT9.TabIndex = 277;
            Table1_VGT9.Text = "9";
            Table1_VGT9.TextAlign = HorizontalAlignment.Center;
            Table1_VGT9.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT8
            //
            Table1_VGT8.BackColor = SystemColors.Window;
            Table1_VGT8.Font = new Font("Arial", 18F);
            Table1_VGT8.Location = new Point(128, 101);
            Table1_VGT8.MaxLength = 3;
            Table1_VGT8.Name = "Table1_VGT8";
            Table1_VGT8.Size = new Size(108, 35);
            Table1_VGT8.TabIndex = 276;
            Table1_VGT8.Text = "8";
            Table1_VGT8.TextAlign = HorizontalAlignment.Center;
            Table1_VGT8.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT3
            //
            Table1_VGT3.BackColor = SystemColors.Window;
            Table1_VGT3.Font = new Font("Arial", 18F);
            Table1_VGT3.Location = new Point(14, 101);
            Table1_VGT3.MaxLength = 3;
            Table1_VGT3.Name = "Table1_VGT3";
            Table1_VGT3.Size = new Size(108, 35);
            Table1_VGT3.TabIndex = 275;
            Table1_VGT3.Text = "3";
            Table1_VGT3.TextAlign = HorizontalAlignment.Center;
            Table1_VGT3.Validated += Table1_Boost_Validated;
            //
            // Table1_VGT1
            //
            Table1_VGT1.BackColor = SystemColors.Window;
            Table1_VGT1.Font = new Font("Arial", 18F);
            Table1_VGT1.Location = new Point(14, 31);
            Table1_VGT1.MaxLength = 3;
            Table1_VGT1.Name = "Table1_VGT1";
            Table1_VGT1.Size = new Size(108, 35);
            Table1_VGT1.TabIndex = 274;
            Table1_VGT1.Text = "1";
            Table1_VGT1.TextAlign = HorizontalAlignment.Center;
            Table1_VGT1.Validated += Table1_Boost_Validated;
            //
            // groupBox2
            //
            groupBox2.Controls.Add(Table1_VGT4);
            groupBox2.Controls.Add(Table1_VGT7);
            groupBox2.Controls.Add(Table1_VGT6);
            groupBox2.Controls.Add(Table1_VGT5);
            groupBox2.Controls.Add(Table1_VGT10);
            groupBox2.Controls.Add(Table1_VGT2);
            groupBox2.Controls.Add(Table1_VGT9);
            groupBox2.Controls.Add(Table1_VGT8);
            groupBox2.Controls.Add(Table1_VGT3);
            groupBox2.Controls.Add(Table1_VGT1);
            groupBox2.Font = new Font("Bernard MT Condensed", 15.75F);
            groupBox2.Location = new Point(280, 2);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(249, 218);
            groupBox2.TabIndex = 291;
            groupBox2.TabStop = false;
            groupBox2.Text = "Turbo Position";
            //
            // Table1_Boost4
            //
            Table1_Boost4.BackColor = SystemColors.Window;
            Table1_Boost4.Font = new Font("Arial", 18F);
            Table1_Boost4.Location = new Point(15, 136);
            Table1_Boost4.MaxLength = 3;
            Table1_Boost4.Name = "Table1_Boost4";
            Table1_Boost4.Size = new Size(108, 35);
            Table1_Boost4.TabIndex = 283;
            Table1_Boost4.Text = "4";
            Table1_Boost4.TextAlign = HorizontalAlignment.Center;
            Table1_Boost4.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost7
            //
            Table1_Boost7.BackColor = SystemColors.Window;
            Table1_Boost7.Font = new Font("Arial", 18F);
            Table1_Boost7.Location = new Point(138, 66);
            Table1_Boost7.MaxLength = 3;
            Table1_Boost7.Name = "Table1_Boost7";
            Table1_Boost7.Size = new Size(108, 35);
            Table1_Boost7.TabIndex = 282;
            Table1_Boost7.Text = "7";
            Table1_Boost7.TextAlign = HorizontalAlignment.Center;
            Table1_Boost7.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost6
            //
            Table1_Boost6.BackColor = SystemColors.Window;
            Table1_Boost6.Font = new Font("Arial", 18F);
            Table1_Boost6.Location = new Point(138, 31);
            Table1_Boost6.MaxLength = 3;
            Table1_Boost6.Name = "Table1_Boost6";
            Table1_Boost6.Size = new Size(108, 35);
            Table1_Boost6.TabIndex = 281;
            Table1_Boost6.Text = "6";
            Table1_Boost6.TextAlign = HorizontalAlignment.Center;
            Table1_Boost6.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost5
            //
            Table1_Boost5.BackColor = SystemColors.Window;
            Table1_Boost5.Font = new Font("Arial", 18F);
            Table1_Boost5.Location = new Point(15, 171);
            Table1_Boost5.MaxLength = 3;
            Table1_Boost5.Name = "Table1_Boost5";
            Table1_Boost5.Size = new Size(108, 35);
            Table1_Boost5.TabIndex = 280;
            Table1_Boost5.Text = "5";
            Table1_Boost5.TextAlign = HorizontalAlignment.Center;
            Table1_Boost5.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost10
            //
            Table1_Boost10.BackColor = SystemColors.Window;
            Table1_Boost10.Font = new Font("Arial", 18F);
            Table1_Boost10.Location = new Point(138, 171);
            Table1_Boost10.MaxLength = 3;
            Table1_Boost10.Name = "Table1_Boost10";
            Table1_Boost10.Size = new Size(108, 35);
            Table1_Boost10.TabIndex = 279;
            Table1_Boost10.Text = "10";
            Table1_Boost10.TextAlign = HorizontalAlignment.Center;
            Table1_Boost10.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost2
            //
            Table1_Boost2.BackColor = SystemColors.Window;
            Table1_Boost2.Font = new Font("Arial", 18F);
            Table1_Boost2.Location = new Point(15, 66);
            Table1_Boost2.MaxLength = 3;
            Table1_Boost2.Name = "Table1_Boost2";
            Table1_Boost2.Size = new Size(108, 35);
            Table1_Boost2.TabIndex = 278;
            Table1_Boost2.Text = "2";
            Table1_Boost2.TextAlign = HorizontalAlignment.Center;
            Table1_Boost2.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost9
            //
            Table1_Boost9.BackColor = SystemColors.Window;
            Table1_Boost9.Font = new Font("Arial", 18F);
            Table1_Boost9.Location = new Point(138, 136);
            Table1_Boost9.MaxLength = 3;
            Table1_Boost9.Name = "Table1_Boost9";
            Table1_Boost9.Size = new Size(108, 35);
            Table1_Boost9.TabIndex = 277;
            Table1_Boost9.Text = "9";
            Table1_Boost9.TextAlign = HorizontalAlignment.Center;
            Table1_Boost9.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost8
            //
            Table1_Boost8.BackColor = SystemColors.Window;
            Table1_Boost8.Font = new Font("Arial", 18F);
            Table1_Boost8.Location = new Point(138, 101);
            Table1_Boost8.MaxLength = 3;
            Table1_Boost8.Name = "Table1_Boost8";
            Table1_Boost8.Size = new Size(108, 35);
            Table1_Boost8.TabIndex = 276;
            Table1_Boost8.Text = "8";
            Table1_Boost8.TextAlign = HorizontalAlignment.Center;
            Table1_Boost8.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost3
            //
            Table1_Boost3.BackColor = SystemColors.Window;
            Table1_Boost3.Font = new Font("Arial", 18F);
            Table1_Boost3.Location = new Point(15, 101);
            Table1_Boost3.MaxLength = 3;
            Table1_Boost3.Name = "Table1_Boost3";
            Table1_Boost3.Size = new Size(108, 35);
            Table1_Boost3.TabIndex = 275;
            Table1_Boost3.Text = "3";
            Table1_Boost3.TextAlign = HorizontalAlignment.Center;
            Table1_Boost3.Validated += Table1_Boost_Validated;
            //
            // Table1_Boost1
            //
            Table1_Boost1.BackColor = SystemColors.Window;
            Table1_Boost1.Font = new Font("Arial", 18F);
            Table1_Boost1.Location = new Point(15, 31);
            Table1_Boost1.MaxLength = 3;
            Table1_Boost1.Name = "Table1_Boost1";
            Table1_Boost1.Size = new Size(108, 35);
            Table1_Boost1.TabIndex = 274;
            Table1_Boost1.Text = "0";
            Table1_Boost1.TextAlign = HorizontalAlignment.Center;
            Table1_Boost1.Validated += Table1_Boost_Validated;
            //
            // Logicgrouptext
            //
            Logicgrouptext.Controls.Add(Table1_Boost4);
            Logicgrouptext.Controls.Add(Table1_Boost7);
            Logicgrouptext.Controls.Add(Table1_Boost6);
            Logicgrouptext.Controls.Add(Table1_Boost5);
            Logicgrouptext.Controls.Add(Table1_Boost10);
            Logicgrouptext.Controls.Add(Table1_Boost2);
            Logicgrouptext.Controls.Add(Table1_Boost9);
            Logicgrouptext.Controls.Add(Table1_Boost8);
            Logicgrouptext.Controls.Add(Table1_Boost3);
            Logicgrouptext.Controls.Add(Table1_Boost1);
            Logicgrouptext.Font = new Font("Bernard MT Condensed", 15.75F);
            Logicgrouptext.Location = new Point(12, 2);
            Logicgrouptext.Name = "Logicgrouptext";
            Logicgrouptext.Size = new Size(262, 218);
            Logicgrouptext.TabIndex = 290;
            Logicgrouptext.TabStop = false;
            Logicgrouptext.Text = "Boost PSI";
            //
            // Table1Chart
            //
            Table1Chart.BackColor = SystemColors.Control;
            Table1Chart.BackImageTransparentColor = SystemColors.Control;
            Table1Chart.BackSecondaryColor = SystemColors.Control;
            Table1Chart.BorderlineColor = SystemColors.Control;
            chartArea1.Name = "Area";
            Table1Chart.ChartAreas.Add(chartArea1);
            legend1.AutoFitMinFontSize = 9;
            legend1.BackColor = SystemColors.Control;
            legend1.Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            Table1Chart.Legends.Add(legend1);
            Table1Chart.Location = new Point(-38, 226);
            Table1Chart.Name = "Table1Chart";
            series1.BorderWidth = 5;
            series1.ChartArea = "Area";
            series1.ChartType = SeriesChartType.Line;
            series1.Font = new Font("Arial Narrow", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            series1.LabelBackColor = SystemColors.Control;
            series1.LabelBorderColor = SystemColors.Control;
            series1.Legend = "Legend1";
            series1.Name = "VGT Position";
            Table1Chart.Series.Add(series1);
            Table1Chart.Size = new Size(782, 246);
            Table1Chart.TabIndex = 293;
            Table1Chart.Text = "Table1Chart";
            //
            // EnableTable
            //
            EnableTable.AutoSize = true;
            EnableTable.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            EnableTable.Location = new Point(535, 15);
            EnableTable.Name = "EnableTable";
            EnableTable.Size = new Size(141, 29);
            EnableTable.TabIndex = 294;
            EnableTable.Text = "Enable Table";
            EnableTable.UseVisualStyleBackColor = true;
            EnableTable.CheckedChanged += EnableTable_CheckedChanged;
            //
            // EnableTurbinecheckBox
            //
            EnableTurbinecheckBox.AutoSize = true;
            EnableTurbinecheckBox.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            EnableTurbinecheckBox.Location = new Point(535, 49);
            EnableTurbinecheckBox.Name = "EnableTurbinecheckBox";
            EnableTurbinecheckBox.Size = new Size(192, 29);
            EnableTurbinecheckBox.TabIndex = 295;
            EnableTurbinecheckBox.Text = "Use Turbine Speed";
            EnableTurbinecheckBox.UseVisualStyleBackColor = true;
            EnableTurbinecheckBox.CheckedChanged += EnableTurbinecheckBox_CheckedChanged;
            //
            // DefaultTablebutton
            //
            DefaultTablebutton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            DefaultTablebutton.Location = new Point(537, 84);
            DefaultTablebutton.Name = "DefaultTablebutton";
            DefaultTablebutton.Size = new Size(188, 31);
            DefaultTablebutton.TabIndex = 340;
            DefaultTablebutton.Text = "Default Table";
            DefaultTablebutton.UseVisualStyleBackColor = true;
            DefaultTablebutton.Click += DefaultTablebutton_Click;
            //
            // map_Not_Selected_label
            //
            map_Not_Selected_label.AutoSize = true;
            map_Not_Selected_label.BackColor = Color.White;
            map_Not_Selected_label.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            map_Not_Selected_label.ForeColor = Color.FromArgb(255, 128, 0);
            map_Not_Selected_label.Location = new Point(74, 320);
            map_Not_Selected_label.Name = "map_Not_Selected_label";
            map_Not_Selected_label.Size = new Size(402, 50);
            map_Not_Selected_label.TabIndex = 341;
            map_Not_Selected_label.Text = "                 MAP Sensor Not Selected\r\nConfigure The Selections In Controller Inputs ";
            //
            // logic_Warning_label
            //
            logic_Warning_label.AutoSize = true;
            logic_Warning_label.BackColor = Color.White;
            logic_Warning_label.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            logic_Warning_label.ForeColor = Color.Black;
            logic_Warning_label.Location = new Point(23, 259);
            logic_Warning_label.Name = "logic_Warning_label";
            logic_Warning_label.Size = new Size(521, 180);
            logic_Warning_label.TabIndex = 342;
            logic_Warning_label.Text = resources.GetString("logic_Warning_label.Text");
            //
            // TreeViewLogicTabel1
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(734, 464);
            Controls.Add(logic_Warning_label);
            Controls.Add(map_Not_Selected_label);
            Controls.Add(DefaultTablebutton);
            Controls.Add(EnableTurbinecheckBox);
            Controls.Add(EnableTable);
            Controls.Add(Table1Chart);
            Controls.Add(groupBox2);
            Controls.Add(Logicgrouptext);
            Cursor = Cursors.Default;
            FormBorderStyle = FormBorderStyle.None;
            Name = "TreeViewLogicTabel1";
            Text = "LogicTabel1";
            FormClosing += TreeViewLogicTabel1_FormClosing;
            Load += TreeViewLogicTabel1_Load;
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            Logicgrouptext.ResumeLayout(false);
            Logicgrouptext.PerformLayout();
            ((ISupportInitialize)Table1Chart).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
