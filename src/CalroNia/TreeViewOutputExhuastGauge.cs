/*
 * Shows one pressure gauge, chosen from eight ranges between 15 and 150 PSI, inside a borderless
 * form, and keeps that choice in step with a per-output subselection value stored in
 * Banshee.nModbus4.NModBus. On Load the form checks the MainScreen output flags in order 1 to 4,
 * reads that output's subselection, docks the matching gauge form in Gaugepanel and then sets the
 * combo box index, which fires the change handler. Within this class only the change handler
 * writes the subselection back, as index + 1. It swaps gauges by closing the form held in the
 * static DocktoGaugePanel before docking a new one. The form also follows the system icon title
 * font: it subscribes to a static system event on Load and unsubscribes when it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalroNia
{
    public partial class TreeViewOutputExhuastGauge : Form
    {
        /// <summary>
        /// Holds the gauge form currently docked in Gaugepanel. It is static, so every instance of
        /// this panel shares it, and it always refers to the gauge created last by any of them. The
        /// change handler closes whatever it refers to before docking the next gauge.
        /// </summary>
        public static Form DocktoGaugePanel;

        /// <summary>
        /// Builds only the designer controls. Gaugepanel stays empty and the combo box has no
        /// selection, index -1, until the Load handler runs.
        /// </summary>
        public TreeViewOutputExhuastGauge()
        {
            // InitializeComponent attaches SelectedIndexChanged, Load and FormClosing. The change
            // handler is therefore already listening when Load sets SelectedIndex, and that is how
            // the first selection gets written back to the subselection.
            InitializeComponent();
        }

        /// <summary>
        /// Uses the first MainScreen output flag that is true, checked from 1 to 4, and reads only
        /// that output's subselection. Values 0 to 8 each dock a gauge and set a combo index. Any
        /// other value, or no true flag, leaves Gaugepanel empty and the combo box at -1, so the
        /// change handler never runs and nothing is written back.
        /// </summary>
        private void TreeViewOutputExhuastGauge_Load(object sender, EventArgs e)
        {
            // Because AutoScaleMode is Font, assigning the icon title font here lets the form
            // rescale its layout from the designed 6 x 13 base. The combo box and the label keep
            // their own explicit Arial Narrow fonts.
            this.Font = SystemFonts.IconTitleFont;
            // SystemEvents.UserPreferenceChanged is a static event, so it keeps a reference to
            // this form until the handler is removed. The FormClosing handler does that removal,
            // and the two must stay paired.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            // The designer already attaches this same handler, so after Load it is attached twice
            // and runs twice on closing. The second removal of the preference handler finds
            // nothing left to remove and has no effect.
            this.FormClosing += TreeViewOutputExhuastGauge_FormClosing;

                // ADD gauge if page is output 1
            if (MainScreen.Output1_selected == true)
            {
                // Maps the stored output 1 subselection to a gauge and a combo index. Values 0 and
                // 1 both give index 0. From 2 to 8 the index is the value minus 1, so 6 gives
                // index 5, the 100PSI Gauge item.
                switch (Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection)
                {
                    // A stored 0 takes the 15PSI body shared with 1. The change handler then
                    // writes index 0 + 1, so after this Load the stored value reads 1.
                    case 0: // 15PSI
                    // 1 is the value the change handler itself writes for 15PSI, so it is the
                    // steady stored value for this range.
                    case 1:
                        {
                            // Add 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            // A Form can join another control's Controls only when TopLevel is
                            // false, which the initializer above sets. A top-level form would make
                            // Add throw.
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            // Fill stretches the gauge over the panel's whole 681 x 204 area.
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            // A child form stays hidden until Show is called, even after it has
                            // been added to Controls.
                            DocktoGaugePanel.Show();
                            // Setting the index raises SelectedIndexChanged because it moves off
                            // -1. The change handler then runs for this output. It writes index +
                            // 1 as the subselection, closes the gauge docked just above, and docks
                            // a new gauge of the same range in its place.
                            GaugeSelectionComboBox.SelectedIndex = 0;
                        }
                        // Load ends after this break, because outputs 2 to 4 sit in else-if arms
                        // that are skipped once output 1 matched.
                        break;
                    // 2 is the 30PSI gauge, the second combo item, so the index set below is 2 - 1
                    // = 1.
                    case 2: // 30PSI
                        {
                            // Add 30PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            // The gauge is added before the index is set. The change handler fired
                            // below then finds it in DocktoGaugePanel, closes it and docks a fresh
                            // 30PSI instance.
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 1 makes the handler write 1 + 1 = 2, the value just read, so
                            // the subselection is unchanged and only the gauge instance is
                            // replaced.
                            GaugeSelectionComboBox.SelectedIndex = 1;
                        }
                        break;
                    // 3 is the 50PSI gauge, and its combo index is 3 - 1 = 2, the third item.
                    case 3: // 50PSI
                        {
                            // Add 50PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            // Load assigns DocktoGaugePanel without closing what it held before.
                            // Only the handler triggered below calls Close.
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // The handler writes 2 + 1 = 3 back, which matches the value read.
                            GaugeSelectionComboBox.SelectedIndex = 2;
                        }
                        break;
                    // 4 selects the 60PSI gauge at combo index 3.
                    case 4: // 60PSI
                        {
                            // Add 60PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 3 round-trips to subselection 4 through the change handler.
                            GaugeSelectionComboBox.SelectedIndex = 3;
                        }
                        break;
                    // 5 selects the 75PSI gauge at combo index 4.
                    case 5: // 75PSI
                        {
                            // Add 75PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // The handler writes 4 + 1 = 5 back to
                            // Modbus_Banshee_Output1_Subselection.
                            GaugeSelectionComboBox.SelectedIndex = 4;
                        }
                        break;
                    // 6 selects the 100PSI gauge at combo index 5.
                    case 6: // 100PSI
                        {
                            // Add 100PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 5 is stored back as 6 by the handler.
                            GaugeSelectionComboBox.SelectedIndex = 5;
                        }
                        break;
                    // 7 selects the 145PSI gauge at combo index 6.
                    case 7: // 145PSI
                        {
                            // Add 145PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 6 is stored back as 7.
                            GaugeSelectionComboBox.SelectedIndex = 6;
                        }
                        break;
                    // 8 is the highest value handled and selects the 150PSI gauge at index 7, the
                    // last of the eight items. A value of 9 or more, or a negative one, matches no
                    // case.
                    case 8:  // 150PSI
                        {
                            // Add 150PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 7 makes the handler write 8, the top of the range this switch
                            // accepts.
                            GaugeSelectionComboBox.SelectedIndex = 7;
                        }
                        // A subselection outside 0 to 8 falls past every case. In that case no
                        // gauge is docked and DocktoGaugePanel keeps whatever it held before.
                        break;
                }
            }
            // ADD gauge if page is output 2
            else if (MainScreen.Output2_selected == true)
            {
                // Reached only when Output1_selected is not true, so if both flags are set, output
                // 1 wins. The mapping from 0 to 8 is the same as for output 1. The change handler
                // later also sees Output2_selected and writes into the Output2 field.
                switch (Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection)
                {
                    // As for output 1, a stored 0 shares the 15PSI body and is replaced by 1 once
                    // the handler runs.
                    case 0: // 15PSI
                    case 1:
                        {
                            // Add 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            // The order is the same as for output 1: create with TopLevel false,
                            // add, fill, show, then set the index.
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 0 fires the handler for output 2, which stores 1 in
                            // Modbus_Banshee_Output2_Subselection.
                            GaugeSelectionComboBox.SelectedIndex = 0;
                        }
                        break;
                    // 2 gives the 30PSI gauge at index 1.
                    case 2: // 30PSI
                        {
                            // Add 30PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // The handler stores 1 + 1 = 2 for output 2.
                            GaugeSelectionComboBox.SelectedIndex = 1;
                        }
                        break;
                    // 3 gives the 50PSI gauge at index 2.
                    case 3: // 50PSI
                        {
                            // Add 50PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 2;
                        }
                        break;
                    // 4 gives the 60PSI gauge at index 3.
                    case 4: // 60PSI
                        {
                            // Add 60PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 3;
                        }
                        break;
                    // 5 gives the 75PSI gauge at index 4.
                    case 5: // 75PSI
                        {
                            // Add 75PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 4;
                        }
                        break;
                    // 6 gives the 100PSI gauge at index 5.
                    case 6: // 100PSI
                        {
                            // Add 100PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 5;
                        }
                        break;
                    // 7 gives the 145PSI gauge at index 6.
                    case 7: // 145PSI
                        {
                            // Add 145PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 6;
                        }
                        break;
                    // 8 gives the 150PSI gauge at index 7. Values past 8 leave output 2 with no
                    // gauge.
                    case 8:  // 150PSI
                        {
                            // Add 150PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 7;
                        }
                        break;
                }
            }
            // ADD gauge if page is output 3
            else if(MainScreen.Output3_selected == true)
            {
                // Output 3 is checked only when neither output 1 nor output 2 is selected. Its
                // subselection is read here and written by the change handler under the same flag.
                switch (Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection)
                {
                    // A stored 0 for output 3 is also shown as 15PSI and becomes 1 after the
                    // handler runs.
                    case 0: // 15PSI
                    case 1:
                        {
                            // Add 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Setting index 0 stores 1 into Modbus_Banshee_Output3_Subselection
                            // through the handler.
                            GaugeSelectionComboBox.SelectedIndex = 0;
                        }
                        break;
                    // 2 gives the 30PSI gauge at index 1.
                    case 2: // 30PSI
                        {
                            // Add 30PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 1;
                        }
                        break;
                    // 3 gives the 50PSI gauge at index 2.
                    case 3: // 50PSI
                        {
                            // Add 50PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 2;
                        }
                        break;
                    // 4 gives the 60PSI gauge at index 3.
                    case 4: // 60PSI
                        {
                            // Add 60PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 3;
                        }
                        break;
                    // 5 gives the 75PSI gauge at index 4.
                    case 5: // 75PSI
                        {
                            // Add 75PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 4;
                        }
                        break;
                    // 6 gives the 100PSI gauge at index 5.
                    case 6: // 100PSI
                        {
                            // Add 100PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 5;
                        }
                        break;
                    // 7 gives the 145PSI gauge at index 6.
                    case 7: // 145PSI
                        {
                            // Add 145PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 6;
                        }
                        break;
                    // 8 gives the 150PSI gauge at index 7.
                    case 8:  // 150PSI
                        {
                            // Add 150PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 7;
                        }
                        break;
                }
            }
            // ADD gauge if page is output 4
            else if(MainScreen.Output4_selected == true)
            {
                // Output 4 is the last flag checked. If none of the four flags is true, Load docks
                // nothing and leaves the combo box unselected.
                switch (Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection)
                {
                    // A stored 0 for output 4 also gets the 15PSI gauge and is rewritten as 1.
                    case 0: // 15PSI
                    case 1:
                        {
                            // Add 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            // Index 0 makes the handler store 1 into
                            // Modbus_Banshee_Output4_Subselection.
                            GaugeSelectionComboBox.SelectedIndex = 0;
                        }
                        break;
                    // 2 gives the 30PSI gauge at index 1.
                    case 2: // 30PSI
                        {
                            // Add 30PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 1;
                        }
                        break;
                    // 3 gives the 50PSI gauge at index 2.
                    case 3: // 50PSI
                        {
                            // Add 50PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 2;
                        }
                        break;
                    // 4 gives the 60PSI gauge at index 3.
                    case 4: // 60PSI
                        {
                            // Add 60PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 3;
                        }
                        break;
                    // 5 gives the 75PSI gauge at index 4.
                    case 5: // 75PSI
                        {
                            // Add 75PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 4;
                        }
                        break;
                    // 6 gives the 100PSI gauge at index 5.
                    case 6: // 100PSI
                        {
                            // Add 100PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 5;
                        }
                        break;
                    // 7 gives the 145PSI gauge at index 6.
                    case 7: // 145PSI
                        {
                            // Add 145PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 6;
                        }
                        break;
                    // 8 gives the 150PSI gauge at index 7, the last one handled for output 4.
                    case 8:  // 150PSI
                        {
                            // Add 150PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                            GaugeSelectionComboBox.SelectedIndex = 7;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reapplies the icon title font when the user's preferences change, so the form follows
        /// the current system setting after Load.
        /// </summary>
        void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            // Only the Window category triggers a font refresh. Changes in any other category are
            // ignored.
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                // The font source is the same as in Load, so the automatic rescaling from the font
                // applies again.
                this.Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Runs whenever the combo index changes, either from the user or from Load. It picks the
        /// output the same way Load does, stores index + 1 in that output's subselection, then
        /// swaps the docked gauge. Index -1 matches no case. If no output flag is true, the new
        /// index is shown but neither stored nor applied. Choosing the item that is already
        /// selected does not change the index, so the gauge is not rebuilt.
        /// </summary>
        private void GaugeSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CHANGE gauge if page is output 1
            if (MainScreen.Output1_selected == true)
            {
                // Every case closes the gauge DocktoGaugePanel holds, if any, before docking the
                // next one.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    // Index 0 is 15PSI and stores 1, never 0. A 0 read by Load therefore does not
                    // survive a pass through here.
                    case 0:  // 15PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 1;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();
                            
                            // ADD 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            // Closing disposed the previous gauge and took it out of
                            // Gaugepanel.Controls, so only the new one is docked there.
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            // As in Load, Fill makes the new gauge cover Gaugepanel.
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            // Without Show, the newly added child form would stay hidden.
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 1, 30PSI, stores 2. Throughout this handler the stored value is always
                    // the index plus 1.
                    case 1:  // 30PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 2;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            // The new 30PSI gauge joins Gaugepanel only after Close has run on the
                            // previous one.
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 2, 50PSI, stores 3.
                    case 2:  // 50PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 3;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 3, 60PSI, stores 4.
                    case 3:  // 60PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 4;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 4, 75PSI, stores 5.
                    case 4:  // 75PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 5;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 5, 100PSI, stores 6.
                    case 5:  // 100PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 6;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 6, 145PSI, stores 7.
                    case 6:  // 145PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 7;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Index 7, 150PSI, is the last item and stores 8, the highest value Load maps
                    // to a gauge.
                    case 7:  // 150PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 8;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                }
            }
            // CHANGE gauge if page is output 2
            else if (MainScreen.Output2_selected == true)
            {
                // For output 2 the same index-to-value table writes
                // Modbus_Banshee_Output2_Subselection. The output 1 field is left untouched.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    // Choosing 15PSI on output 2 stores 1.
                    case 0:  // 15PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 1;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 30PSI on output 2 stores 2.
                    case 1:  // 30PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 2;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 50PSI on output 2 stores 3.
                    case 2:  // 50PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 3;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 60PSI on output 2 stores 4.
                    case 3:  // 60PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 4;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 75PSI on output 2 stores 5.
                    case 4:  // 75PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 5;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 100PSI on output 2 stores 6.
                    case 5:  // 100PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 6;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 145PSI on output 2 stores 7.
                    case 6:  // 145PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 7;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 150PSI on output 2 stores 8.
                    case 7:  // 150PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 8;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                }
            }
            // CHANGE gauge if page is output 3
            else if (MainScreen.Output3_selected == true)
            {
                // Output 3 is handled only when outputs 1 and 2 are not selected. The values go
                // into Modbus_Banshee_Output3_Subselection.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    // Choosing 15PSI on output 3 stores 1.
                    case 0:  // 15PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 1;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 30PSI on output 3 stores 2.
                    case 1:  // 30PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 2;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 50PSI on output 3 stores 3.
                    case 2:  // 50PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 3;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 60PSI on output 3 stores 4.
                    case 3:  // 60PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 4;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 75PSI on output 3 stores 5.
                    case 4:  // 75PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 5;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 100PSI on output 3 stores 6.
                    case 5:  // 100PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 6;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 145PSI on output 3 stores 7.
                    case 6:  // 145PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 7;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 150PSI on output 3 stores 8.
                    case 7:  // 150PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 8;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                }
            }
            // CHANGE gauge if page is output 4
            else if (MainScreen.Output4_selected == true)
            {
                // Output 4 is the last flag tried. With no flag true, the switch is never reached
                // and the docked gauge stays as it was.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    // Choosing 15PSI on output 4 stores 1.
                    case 0:  // 15PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 1;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD 15PSI gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput15PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 30PSI on output 4 stores 2.
                    case 1:  // 30PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 2;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput30PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 50PSI on output 4 stores 3.
                    case 2:  // 50PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 3;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput50PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 60PSI on output 4 stores 4.
                    case 3:  // 60PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 4;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput60PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 75PSI on output 4 stores 5.
                    case 4:  // 75PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 5;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput75PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 100PSI on output 4 stores 6.
                    case 5:  // 100PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 6;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput100PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 145PSI on output 4 stores 7.
                    case 6:  // 145PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 7;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput145PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                    // Choosing 150PSI on output 4 stores 8, the last value this handler writes.
                    case 7:  // 150PSI
                        {
                            // Update subselection
                            Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 8;

                            // Remove the gauge
                            DocktoGaugePanel?.Close();

                            // ADD the gauge
                            TreeViewOutputExhuastGauge.DocktoGaugePanel = new CalroNia.TreeViewOutput150PSIg() { TopLevel = false };
                            Gaugepanel.Controls.Add(DocktoGaugePanel);
                            DocktoGaugePanel.Dock = DockStyle.Fill;
                            DocktoGaugePanel.Show();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Removes the preference handler added in Load. Otherwise the static SystemEvents event
        /// would keep this form reachable and keep calling it after it closes.
        /// </summary>
        private void TreeViewOutputExhuastGauge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate built from the same method and the same form compares equal to the
            // one added in Load, so -= removes that earlier subscription.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
        }
    }
}
