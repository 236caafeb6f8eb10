/*
 * Edits a ten-row table that pairs engine speed with turbo position and keeps it in static NModBus
 * fields, which both seed the text boxes and receive the edited values. Load fills the boxes from
 * those fields and calls EngineSpeedTable, and each box's Validated event calls it again after an
 * edit. EngineSpeedTable makes the speed column strictly rising and stores it. When the enable
 * flag is 1, it unlocks the boxes and hands over to VGTTabel, which orders and caps the positions,
 * stores them and redraws the chart through Render. The check box writes the enable flag and locks
 * or unlocks the boxes, and any failure while drawing disposes the form.
 */
namespace CalroNia
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Banshee.nModbus4;
    using Microsoft.Win32;

    public partial class TreeViewSafetyEngineSpeed : Form
    {
        /// <summary>
        /// Characters that TextBoxKeyPress accepts besides digits and backspace. It holds only the
        /// current culture's group separator, a single entry.
        /// </summary>
        private readonly char[] signs;

        /// <summary>
        /// Taken once from the culture that is current when the form is built. The key filter and
        /// the Validated handler both read it, so they agree on which separator may be typed and
        /// which is stripped afterwards.
        /// </summary>
        private readonly System.Globalization.NumberFormatInfo numberFormatInfo =
            System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

        public TreeViewSafetyEngineSpeed()
        {
            this.InitializeComponent();
            // char.Parse needs a string of exactly one character, so a culture whose group
            // separator is longer or empty makes the constructor throw.
            this.signs = new[] { char.Parse(this.numberFormatInfo.NumberGroupSeparator) };
            // All twenty boxes share one key filter, and the designer wires their Validated
            // events. Together these hooks decide what text later reaches Convert.ToUInt16.
            Table2_EngineSpeed1.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed2.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed3.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed4.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed5.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed6.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed7.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed8.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed9.KeyPress += this.TextBoxKeyPress;
            Table2_EngineSpeed10.KeyPress += this.TextBoxKeyPress;
            Table2_VGT1.KeyPress += this.TextBoxKeyPress;
            Table2_VGT2.KeyPress += this.TextBoxKeyPress;
            Table2_VGT3.KeyPress += this.TextBoxKeyPress;
            Table2_VGT4.KeyPress += this.TextBoxKeyPress;
            Table2_VGT5.KeyPress += this.TextBoxKeyPress;
            Table2_VGT6.KeyPress += this.TextBoxKeyPress;
            Table2_VGT7.KeyPress += this.TextBoxKeyPress;
            Table2_VGT8.KeyPress += this.TextBoxKeyPress;
            Table2_VGT9.KeyPress += this.TextBoxKeyPress;
            Table2_VGT10.KeyPress += this.TextBoxKeyPress;
        }

        /// <summary>
        /// Lets digits, backspace (character code 8) and the group separator through, and swallows
        /// every other key by marking it handled. Typing '7' passes, while 'a', '-' or '.' is
        /// dropped, so typed text stays unsigned. MaxLength still limits how many characters fit.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.signs.Any(ch => e.KeyChar == ch) || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
            }
            else
            {
                // A handled key never reaches the box, so the text does not change.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by all twenty boxes. Whichever box loses focus, the whole table is rechecked,
        /// starting from the speed column, even when the edited box holds a position.
        /// </summary>
        private void Table2_EngineSpeed_Validated(object sender, EventArgs e)
        {
            // The key filter lets group separators in; they are dropped before the box is read.
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(this.numberFormatInfo.NumberGroupSeparator, "");
            // The recheck runs only after the separator is removed. For example, in a culture that
            // uses ',' a typed '1,2' becomes '12' before any Convert.ToUInt16 reads it.
            this.EngineSpeedTable();
        }

        /// <summary>
        /// Starts with every box locked and filled from the stored NModBus values. EngineSpeedTable
        /// then unlocks them only if the stored enable flag is 1.
        /// </summary>
        private void TreeViewLogicTabel2_Load(object sender, EventArgs e)
        {
            // Follows the system icon-title font. SystemEvents_UserPreferenceChanged repeats this
            // when window settings change.
            this.Font = SystemFonts.IconTitleFont;
            // SystemEvents is static and keeps a reference to this handler until FormClosing or
            // Dispose removes it.
            SystemEvents.UserPreferenceChanged += this.SystemEvents_UserPreferenceChanged;
            FormClosing += this.TreeViewSafetyEngineSpeed_FormClosing;
            this.Table2_EngineSpeed1.Enabled = false;
            this.Table2_EngineSpeed2.Enabled = false;
            this.Table2_EngineSpeed3.Enabled = false;
            this.Table2_EngineSpeed4.Enabled = false;
            this.Table2_EngineSpeed5.Enabled = false;
            this.Table2_EngineSpeed6.Enabled = false;
            this.Table2_EngineSpeed7.Enabled = false;
            this.Table2_EngineSpeed8.Enabled = false;
            this.Table2_EngineSpeed9.Enabled = false;
            this.Table2_EngineSpeed10.Enabled = false;
            this.Table2_VGT1.Enabled = false;
            this.Table2_VGT2.Enabled = false;
            this.Table2_VGT3.Enabled = false;
            this.Table2_VGT4.Enabled = false;
            this.Table2_VGT5.Enabled = false;
            this.Table2_VGT6.Enabled = false;
            this.Table2_VGT7.Enabled = false;
            this.Table2_VGT8.Enabled = false;
            this.Table2_VGT9.Enabled = false;
            this.Table2_VGT10.Enabled = false;
            // Values are shown as plain decimal text, the same form that the later
            // Convert.ToUInt16 calls parse back.
            this.Table2_EngineSpeed1.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_1);
            this.Table2_EngineSpeed2.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_2);
            this.Table2_EngineSpeed3.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_3);
            this.Table2_EngineSpeed4.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_4);
            this.Table2_EngineSpeed5.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_5);
            this.Table2_EngineSpeed6.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_6);
            this.Table2_EngineSpeed7.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_7);
            this.Table2_EngineSpeed8.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_8);
            this.Table2_EngineSpeed9.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_9);
            this.Table2_EngineSpeed10.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_10);
            this.Table2_VGT1.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_1);
            this.Table2_VGT2.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_2);
            this.Table2_VGT3.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_3);
            this.Table2_VGT4.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_4);
            this.Table2_VGT5.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_5);
            this.Table2_VGT6.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_6);
            this.Table2_VGT7.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_7);
            this.Table2_VGT8.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_8);
            this.Table2_VGT9.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_9);
            this.Table2_VGT10.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_10);
            // Running the table check here applies the ordering rule to the loaded values and,
            // when enabled, unlocks the boxes and draws the chart on first show.
            this.EngineSpeedTable();
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Only window-category changes refresh the font. Other preference categories are
            // ignored.
            if (e.Category == UserPreferenceCategory.Window)
            {
                this.Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Walks the speed boxes from top to bottom, so each box is compared with the one above
        /// after that one has been corrected, which makes the column strictly rising. Example:
        /// 1000, 900, 950 becomes 1000, 1001, 1002, because box 3 is compared with box 2's new
        /// value of 1001.
        /// </summary>
        public void EngineSpeedTable()
        {
            // An empty first box gets its stored value back. Box 1 has no neighbour above it, so
            // it is never raised.
            if (this.Table2_EngineSpeed1.Text == "")
            {
                this.Table2_EngineSpeed1.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_1);
            }

            if (this.Table2_EngineSpeed2.Text == "")
            {
                // A box that was emptied gets its stored value back without the ordering check on
                // this pass, so it may sit at or below the box above until the next call.
                this.Table2_EngineSpeed2.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_2);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed2.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed1.Text))
            {
                // Raises the box to one above its neighbour. With box 1 at 1200 and box 2 at 1200,
                // box 2 becomes 1201. Convert.ToUInt16 reads 0 to 65535, and the four-character
                // limit keeps typed speeds at 9999 or less.
                this.Table2_EngineSpeed2.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed1.Text) + 1);
            }

            if (this.Table2_EngineSpeed3.Text == "")
            {
                this.Table2_EngineSpeed3.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_3);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed3.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed2.Text))
            {
                this.Table2_EngineSpeed3.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed2.Text) + 1);
            }

            if (this.Table2_EngineSpeed4.Text == "")
            {
                this.Table2_EngineSpeed4.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_4);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed4.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed3.Text))
            {
                this.Table2_EngineSpeed4.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed3.Text) + 1);
            }

            if (this.Table2_EngineSpeed5.Text == "")
            {
                this.Table2_EngineSpeed5.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_5);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed5.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed4.Text))
            {
                this.Table2_EngineSpeed5.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed4.Text) + 1);
            }

            if (this.Table2_EngineSpeed6.Text == "")
            {
                this.Table2_EngineSpeed6.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_6);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed6.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed5.Text))
            {
                this.Table2_EngineSpeed6.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed5.Text) + 1);
            }

            if (this.Table2_EngineSpeed7.Text == "")
            {
                this.Table2_EngineSpeed7.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_7);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed7.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed6.Text))
            {
                this.Table2_EngineSpeed7.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed6.Text) + 1);
            }

            if (this.Table2_EngineSpeed8.Text == "")
            {
                this.Table2_EngineSpeed8.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_8);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed8.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed7.Text))
            {
                this.Table2_EngineSpeed8.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed7.Text) + 1);
            }

            if (this.Table2_EngineSpeed9.Text == "")
            {
                this.Table2_EngineSpeed9.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_9);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed9.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed8.Text))
            {
                this.Table2_EngineSpeed9.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed8.Text) + 1);
            }

            if (this.Table2_EngineSpeed10.Text == "")
            {
                this.Table2_EngineSpeed10.Text = Convert.ToString(NModBus.Modbus_Table2_EngineSpeed_10);
            }
            else if (Convert.ToUInt16(this.Table2_EngineSpeed10.Text) <= Convert.ToUInt16(this.Table2_EngineSpeed9.Text))
            {
                this.Table2_EngineSpeed10.Text = Convert.ToString(Convert.ToUInt16(this.Table2_EngineSpeed9.Text) + 1);
            }

            // All ten speeds are written back whether or not the table is enabled, so after each
            // call the stored values match the boxes.
            NModBus.Modbus_Table2_EngineSpeed_1 = Convert.ToUInt16(this.Table2_EngineSpeed1.Text);
            NModBus.Modbus_Table2_EngineSpeed_2 = Convert.ToUInt16(this.Table2_EngineSpeed2.Text);
            NModBus.Modbus_Table2_EngineSpeed_3 = Convert.ToUInt16(this.Table2_EngineSpeed3.Text);
            NModBus.Modbus_Table2_EngineSpeed_4 = Convert.ToUInt16(this.Table2_EngineSpeed4.Text);
            NModBus.Modbus_Table2_EngineSpeed_5 = Convert.ToUInt16(this.Table2_EngineSpeed5.Text);
            NModBus.Modbus_Table2_EngineSpeed_6 = Convert.ToUInt16(this.Table2_EngineSpeed6.Text);
            NModBus.Modbus_Table2_EngineSpeed_7 = Convert.ToUInt16(this.Table2_EngineSpeed7.Text);
            NModBus.Modbus_Table2_EngineSpeed_8 = Convert.ToUInt16(this.Table2_EngineSpeed8.Text);
            NModBus.Modbus_Table2_EngineSpeed_9 = Convert.ToUInt16(this.Table2_EngineSpeed9.Text);
            NModBus.Modbus_Table2_EngineSpeed_10 = Convert.ToUInt16(this.Table2_EngineSpeed10.Text);
            // Only 1 unlocks the boxes and reaches VGTTabel. A value of 0 only syncs the check
            // box, and any other value changes nothing here.
            if (NModBus.Modbus_Table2_Enable == 1)
            {
                NModBus.Modbus_Table2_Enable = 1;
                // Setting the check state raises Enable_EngineTableCB_CheckedChanged when the
                // state actually changes. That handler also runs VGTTabel, so positions can be
                // checked twice in one pass.
                this.Enable_EngineTableCB.CheckState = CheckState.Checked;
                this.Table2_EngineSpeed1.Enabled = true;
                this.Table2_EngineSpeed2.Enabled = true;
                this.Table2_EngineSpeed3.Enabled = true;
                this.Table2_EngineSpeed4.Enabled = true;
                this.Table2_EngineSpeed5.Enabled = true;
                this.Table2_EngineSpeed6.Enabled = true;
                this.Table2_EngineSpeed7.Enabled = true;
                this.Table2_EngineSpeed8.Enabled = true;
                this.Table2_EngineSpeed9.Enabled = true;
                this.Table2_EngineSpeed10.Enabled = true;
                // Table2_VGT1 is not in this list, so it keeps whatever Enabled state it already
                // had.
                this.Table2_VGT2.Enabled = true;
                this.Table2_VGT3.Enabled = true;
                this.Table2_VGT4.Enabled = true;
                this.Table2_VGT5.Enabled = true;
                this.Table2_VGT6.Enabled = true;
                this.Table2_VGT7.Enabled = true;
                this.Table2_VGT8.Enabled = true;
                this.Table2_VGT9.Enabled = true;
                this.Table2_VGT10.Enabled = true;
                this.VGTTabel();
            }
            else if (NModBus.Modbus_Table2_Enable == 0)
            {
                // Setting Unchecked through the property raises the check box handler if the box
                // was checked. That handler locks every box and still calls VGTTabel.
                this.Enable_EngineTableCB.CheckState = CheckState.Unchecked;
                NModBus.Modbus_Table2_Enable = 0;
            }
        }

        /// <summary>
        /// Applies the same strictly rising rule to the ten positions. It then caps box n at 90 +
        /// n, stores the results in NModBus and redraws through Render.
        /// </summary>
        public void VGTTabel()
        {
            if (this.Table2_VGT1.Text == "")
            {
                this.Table2_VGT1.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_1);
                // After refilling an empty box, the method calls itself. The inner call finds this
                // box filled and runs to the end, including storing and Render, and then the outer
                // call continues with the next box. Each nested level starts with one more box
                // already filled, so the depth is at most the number of empty boxes.
                this.VGTTabel();
            }

            if (this.Table2_VGT2.Text == "")
            {
                this.Table2_VGT2.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_2);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT2.Text) <= Convert.ToUInt16(this.Table2_VGT1.Text))
            {
                // Example: positions 50, 50, 200 become 50, 51, 200 here. Box 3 is then compared
                // with 51 and left alone until the caps below.
                this.Table2_VGT2.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT1.Text) + 1);
            }

            if (this.Table2_VGT3.Text == "")
            {
                this.Table2_VGT3.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_3);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT3.Text) <= Convert.ToUInt16(this.Table2_VGT2.Text))
            {
                this.Table2_VGT3.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT2.Text) + 1);
            }

            if (this.Table2_VGT4.Text == "")
            {
                this.Table2_VGT4.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_4);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT4.Text) <= Convert.ToUInt16(this.Table2_VGT3.Text))
            {
                this.Table2_VGT4.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT3.Text) + 1);
            }

            if (this.Table2_VGT5.Text == "")
            {
                this.Table2_VGT5.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_5);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT5.Text) <= Convert.ToUInt16(this.Table2_VGT4.Text))
            {
                this.Table2_VGT5.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT4.Text) + 1);
            }

            if (this.Table2_VGT6.Text == "")
            {
                this.Table2_VGT6.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_6);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT6.Text) <= Convert.ToUInt16(this.Table2_VGT5.Text))
            {
                this.Table2_VGT6.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT5.Text) + 1);
            }

            if (this.Table2_VGT7.Text == "")
            {
                this.Table2_VGT7.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_7);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT7.Text) <= Convert.ToUInt16(this.Table2_VGT6.Text))
            {
                this.Table2_VGT7.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT6.Text) + 1);
            }

            if (this.Table2_VGT8.Text == "")
            {
                this.Table2_VGT8.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_8);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT8.Text) <= Convert.ToUInt16(this.Table2_VGT7.Text))
            {
                this.Table2_VGT8.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT7.Text) + 1);
            }

            if (this.Table2_VGT9.Text == "")
            {
                this.Table2_VGT9.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_9);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT9.Text) <= Convert.ToUInt16(this.Table2_VGT8.Text))
            {
                this.Table2_VGT9.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT8.Text) + 1);
            }

            if (this.Table2_VGT10.Text == "")
            {
                this.Table2_VGT10.Text = Convert.ToString(NModBus.Modbus_Table2_VGT_CMD_10);
                this.VGTTabel();
            }
            else if (Convert.ToUInt16(this.Table2_VGT10.Text) <= Convert.ToUInt16(this.Table2_VGT9.Text))
            {
                this.Table2_VGT10.Text = Convert.ToString(Convert.ToUInt16(this.Table2_VGT9.Text) + 1);
            }

            // ------------------------------------ Max update ---------------------------- //

            if (Convert.ToUInt16(this.Table2_VGT1.Text) > 91)
            {
                // Caps rise by one per box, from 91 for box 1 up to 100 for box 10. They are
                // applied after ordering and also rise, so the column stays strictly rising. For
                // example, 95, 96, 97 becomes 91, 92, 93, and 50, 51, 200 becomes 50, 51, 93.
                this.Table2_VGT1.Text = "91";
            }

            if (Convert.ToUInt16(this.Table2_VGT2.Text) > 92)
            {
                this.Table2_VGT2.Text = "92";
            }

            if (Convert.ToUInt16(this.Table2_VGT3.Text) > 93)
            {
                this.Table2_VGT3.Text = "93";
            }

            if (Convert.ToUInt16(this.Table2_VGT4.Text) > 94)
            {
                this.Table2_VGT4.Text = "94";
            }

            if (Convert.ToUInt16(this.Table2_VGT5.Text) > 95)
            {
                this.Table2_VGT5.Text = "95";
            }

            if (Convert.ToUInt16(this.Table2_VGT6.Text) > 96)
            {
                this.Table2_VGT6.Text = "96";
            }

            if (Convert.ToUInt16(this.Table2_VGT7.Text) > 97)
            {
                this.Table2_VGT7.Text = "97";
            }

            if (Convert.ToUInt16(this.Table2_VGT8.Text) > 98)
            {
                this.Table2_VGT8.Text = "98";
            }

            if (Convert.ToUInt16(this.Table2_VGT9.Text) > 99)
            {
                this.Table2_VGT9.Text = "99";
            }

            if (Convert.ToUInt16(this.Table2_VGT10.Text) > 100)
            {
                // Box 10 may reach 100, which matches the chart's Y maximum set in Render.
                this.Table2_VGT10.Text = "100";
            }

            // Positions are stored only after ordering and capping, so this method never writes a
            // position above its cap into NModBus.
            NModBus.Modbus_Table2_VGT_CMD_1 = Convert.ToUInt16(this.Table2_VGT1.Text);
            NModBus.Modbus_Table2_VGT_CMD_2 = Convert.ToUInt16(this.Table2_VGT2.Text);
            NModBus.Modbus_Table2_VGT_CMD_3 = Convert.ToUInt16(this.Table2_VGT3.Text);
            NModBus.Modbus_Table2_VGT_CMD_4 = Convert.ToUInt16(this.Table2_VGT4.Text);
            NModBus.Modbus_Table2_VGT_CMD_5 = Convert.ToUInt16(this.Table2_VGT5.Text);
            NModBus.Modbus_Table2_VGT_CMD_6 = Convert.ToUInt16(this.Table2_VGT6.Text);
            NModBus.Modbus_Table2_VGT_CMD_7 = Convert.ToUInt16(this.Table2_VGT7.Text);
            NModBus.Modbus_Table2_VGT_CMD_8 = Convert.ToUInt16(this.Table2_VGT8.Text);
            NModBus.Modbus_Table2_VGT_CMD_9 = Convert.ToUInt16(this.Table2_VGT9.Text);
            NModBus.Modbus_Table2_VGT_CMD_10 = Convert.ToUInt16(this.Table2_VGT10.Text);

            // Render reads the boxes rather than the NModBus fields, so it has to run after the
            // boxes hold their final values.
            this.Render();
        }

        /// <summary>
        /// Rebuilds the single chart series from the boxes. The X axis runs from speed 1 to speed
        /// 10, and the Y axis runs from 0 to 100.
        /// </summary>
        private void Render()
        {
            try
            {
                // Clearing first keeps each redraw from adding to the points of the previous one.
                this.Table1Chart.Series["VGT Position"].Points.Clear();
                this.Table1Chart.ChartAreas["Area"].AxisX.Minimum =
                    Convert.ToUInt16(this.Table2_EngineSpeed1.Text);
                // Grid spacing is a tenth of the top speed, not of the span. With speeds from 800
                // to 3000, the interval is 300.
                this.Table1Chart.ChartAreas["Area"].AxisX.Interval =
                    Convert.ToDouble(this.Table2_EngineSpeed10.Text) / 10;
                this.Table1Chart.ChartAreas["Area"].AxisX.Maximum =
                    Convert.ToUInt16(this.Table2_EngineSpeed10.Text);
                this.Table1Chart.ChartAreas["Area"].AxisY.Minimum = 0;
                this.Table1Chart.ChartAreas["Area"].AxisY.Maximum = 100;
                // Points are added in box order, and the ordering rule makes that order rising in
                // X, so the line is drawn from left to right.
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed1.Text),
                    Convert.ToUInt16(this.Table2_VGT1.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed2.Text),
                    Convert.ToUInt16(this.Table2_VGT2.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed3.Text),
                    Convert.ToUInt16(this.Table2_VGT3.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed4.Text),
                    Convert.ToUInt16(this.Table2_VGT4.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed5.Text),
                    Convert.ToUInt16(this.Table2_VGT5.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed6.Text),
                    Convert.ToUInt16(this.Table2_VGT6.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed7.Text),
                    Convert.ToUInt16(this.Table2_VGT7.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed8.Text),
                    Convert.ToUInt16(this.Table2_VGT8.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed9.Text),
                    Convert.ToUInt16(this.Table2_VGT9.Text));
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    Convert.ToUInt16(this.Table2_EngineSpeed10.Text),
                    Convert.ToUInt16(this.Table2_VGT10.Text));
                // An eleventh point at speed 5000 repeats box 10's position as a flat segment past
                // the last row. When speed 10 is below 5000, this point lies beyond the axis
                // maximum set above.
                this.Table1Chart.Series["VGT Position"].Points.AddXY(
                    5000,
                    Convert.ToUInt16(this.Table2_VGT10.Text));
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Any failure while drawing, such as a box that does not parse, disposes the whole
                // form instead of showing an error.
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
        /// Writes the enable flag from the check box and locks or unlocks the boxes. Both branches
        /// end in VGTTabel, so positions are reordered, stored and redrawn even while the boxes are
        /// locked. An indeterminate state takes neither branch.
        /// </summary>
        private void Enable_EngineTableCB_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Enable_EngineTableCB.CheckState == CheckState.Checked)
            {
                NModBus.Modbus_Table2_Enable = 1;
                this.Table2_EngineSpeed1.Enabled = true;
                this.Table2_EngineSpeed2.Enabled = true;
                this.Table2_EngineSpeed3.Enabled = true;
                this.Table2_EngineSpeed4.Enabled = true;
                this.Table2_EngineSpeed5.Enabled = true;
                this.Table2_EngineSpeed6.Enabled = true;
                this.Table2_EngineSpeed7.Enabled = true;
                this.Table2_EngineSpeed8.Enabled = true;
                this.Table2_EngineSpeed9.Enabled = true;
                this.Table2_EngineSpeed10.Enabled = true;
                this.Table2_VGT2.Enabled = true;
                this.Table2_VGT3.Enabled = true;
                this.Table2_VGT4.Enabled = true;
                this.Table2_VGT5.Enabled = true;
                this.Table2_VGT6.Enabled = true;
                this.Table2_VGT7.Enabled = true;
                this.Table2_VGT8.Enabled = true;
                this.Table2_VGT9.Enabled = true;
                this.Table2_VGT10.Enabled = true;
                // The speed column is not rechecked here, so Render draws whatever speeds the
                // boxes hold at this moment.
                this.VGTTabel();
            }
            else if (this.Enable_EngineTableCB.CheckState == CheckState.Unchecked)
            {
                NModBus.Modbus_Table2_Enable = 0;
                this.Table2_EngineSpeed1.Enabled = false;
                this.Table2_EngineSpeed2.Enabled = false;
                this.Table2_EngineSpeed3.Enabled = false;
                this.Table2_EngineSpeed4.Enabled = false;
                this.Table2_EngineSpeed5.Enabled = false;
                this.Table2_EngineSpeed6.Enabled = false;
                this.Table2_EngineSpeed7.Enabled = false;
                this.Table2_EngineSpeed8.Enabled = false;
                this.Table2_EngineSpeed9.Enabled = false;
                this.Table2_EngineSpeed10.Enabled = false;
                // Unlike the checked branch, this one also locks Table2_VGT1.
                this.Table2_VGT1.Enabled = false;
                this.Table2_VGT2.Enabled = false;
                this.Table2_VGT3.Enabled = false;
                this.Table2_VGT4.Enabled = false;
                this.Table2_VGT5.Enabled = false;
                this.Table2_VGT6.Enabled = false;
                this.Table2_VGT7.Enabled = false;
                this.Table2_VGT8.Enabled = false;
                this.Table2_VGT9.Enabled = false;
                this.Table2_VGT10.Enabled = false;
                this.VGTTabel();
            }
        }

        private void TreeViewSafetyEngineSpeed_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the static SystemEvents subscription, so the closed form is no longer
            // referenced by it or called by it.
            SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
        }
    }
}
