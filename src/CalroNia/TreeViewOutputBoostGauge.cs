/*
 * Shows one of eight pressure-range gauge forms inside Gaugepanel for whichever of four outputs
 * MainScreen marks as selected, and keeps that output's subselection value on NModBus in step with
 * the range picked in GaugeSelectionComboBox. On Load the stored subselection picks a gauge and a
 * combo index. Setting that index raises GaugeSelectionComboBox_SelectedIndexChanged, which first
 * calls SelectOutputThread to store index + 1 and then closes the gauge held in the static
 * DocktoGaugePanel and docks a fresh one. Load, the handler and SelectOutputThread test the
 * OutputN_selected flags in the same order, 1 to 4, and act on the first true one, so the value
 * Load reads and the value the handler writes belong to the same output. The form's font follows
 * the system icon-title font through a SystemEvents subscription that the closing handler removes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Banshee.nModbus4;

namespace CalroNia
{
    public partial class TreeViewOutputBoostGauge : Form
    {
        /// <summary>
        /// Holds the gauge form now docked in Gaugepanel, or null before Load docks one. Because it
        /// is static, there is one slot for all instances of this form. Any instance's selection
        /// handler closes whatever gauge the slot holds and then puts its own new gauge there.
        /// </summary>
        public static Form DocktoGaugePanel;
        /// <summary>
        /// Builds the form with no gauge docked. The gauge is chosen and shown only when Load runs.
        /// </summary>
        public TreeViewOutputBoostGauge()
        {
            // Creates the label, the combo and the empty panel, and wires SelectedIndexChanged,
            // Load and FormClosing. The combo is a DropDownList with no item selected, so its
            // index starts at -1 and the first assignment in Load counts as a change.
            InitializeComponent();
        }

        /// <summary>
        /// Picks the gauge from the stored subselection of the first selected output and syncs the
        /// combo to it. The combo assignment at the end of each case raises the selection handler,
        /// so the gauge shown once Load returns is the one that handler creates.
        /// </summary>
        private void TreeViewOutputBoostGauge_Load(object sender, EventArgs e)
        {
            // Only controls without their own Font inherit this. The combo and the label set Arial
            // Narrow explicitly in the designer, so they keep that font.
            Font = SystemFonts.IconTitleFont;
            // SystemEvents is static and holds a reference to this form through the delegate until
            // TreeViewOutputBoostGauge_FormClosing removes it.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewOutputBoostGauge_FormClosing);
            // Blocks the UI thread for 50 ms before the shared flags and subselection values are
            // read. No painting or input is handled during the pause.
            System.Threading.Thread.Sleep(50);
            // Only the first true flag in the order 1, 2, 3, 4 is used. If none is true, no gauge
            // is docked, the combo stays at -1, the handler never runs and no subselection is
            // written.
            if (MainScreen.Output1_selected == true)
            {
                // Maps the stored value to a gauge and combo index as index = value - 1, with 0
                // folded into index 0. Any value outside 0 to 8 matches no case, so the panel
                // stays empty and the combo unselected.
                switch (NModBus.Modbus_Banshee_Output1_Subselection)
                {
                    // Stored values 0 and 1 both select the 15 PSI gauge at combo index 0.
                    case 0:
                    case 1:
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        // A Form must have TopLevel set to false before it can be added to another
                        // control's Controls collection. WinForms rejects adding a top-level
                        // control as a child.
                        DocktoGaugePanel.TopLevel = false;
                        // Makes the gauge form a child of Gaugepanel, so it is clipped to and
                        // moves with the panel.
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        // Dock is set after adding, so the gauge fills Gaugepanel's 681 by 204
                        // client area.
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        // A child form is not visible until shown.
                        DocktoGaugePanel.Show();
                        // Changing SelectedIndex from -1 raises
                        // GaugeSelectionComboBox_SelectedIndexChanged, which closes that gauge,
                        // docks another of the same range and runs SelectOutputThread, so a stored
                        // 0 is written back as 1.
                        GaugeSelectionComboBox.SelectedIndex = 0;
                        break;
                    // Stored 2 gives the 30 PSI gauge at index 1. The handler then stores 1 + 1 =
                    // 2, so the value is unchanged.
                    case 2:
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        // Moving from -1 to 1 raises the selection handler. It closes the 30 PSI
                        // gauge created just above and docks a new 30 PSI gauge in its place.
                        GaugeSelectionComboBox.SelectedIndex = 1;
                        break;
                    case 3:
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 2;
                        break;
                    case 4:
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 3;
                        break;
                    // Stored 5 gives the 75 PSI gauge at index 4. SelectOutputThread writes 4 + 1
                    // = 5 back, leaving the value as it was.
                    case 5:
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 4;
                        break;
                    case 6:
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 5;
                        break;
                    // Stored 7 gives the 145 PSI gauge at index 6, which is the item between 100
                    // PSI and 150 PSI.
                    case 7:
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 6;
                        break;
                    // Stored 8 is the highest value handled. It gives the 150 PSI gauge at the
                    // last combo index, 7.
                    case 8:
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 7;
                        break;
                }
            }
            else if (MainScreen.Output2_selected == true)
            {
                // Reads Output2's value with the same mapping as Output1. Because the flag order
                // matches, the handler raised below writes back to Output2's value.
                switch (NModBus.Modbus_Banshee_Output2_Subselection)
                {
                    // As for Output1, stored 0 and 1 both give the 15 PSI gauge at index 0.
                    case 0:
                    case 1:
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        // Raises the selection handler, which for Output2 stores 1 into Output2's
                        // subselection and replaces this gauge with a fresh 15 PSI one.
                        GaugeSelectionComboBox.SelectedIndex = 0;
                        break;
                    case 2:
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 1;
                        break;
                    case 3:
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 2;
                        break;
                    case 4:
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 3;
                        break;
                    case 5:
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 4;
                        break;
                    // Stored 6 gives the 100 PSI gauge at index 5. The handler writes 5 + 1 = 6
                    // back to Output2's value.
                    case 6:
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 5;
                        break;
                    case 7:
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 6;
                        break;
                    case 8:
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 7;
                        break;
                }
            }
            else if (MainScreen.Output3_selected == true)
            {
                // Reached only when Output1 and Output2 flags are false and Output3's is true. It
                // reads Output3's value with the same mapping.
                switch (NModBus.Modbus_Banshee_Output3_Subselection)
                {
                    // Values 0 and 1 both land on the 15 PSI gauge. After the handler runs,
                    // Output3 holds 1.
                    case 0:
                    case 1:
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 0;
                        break;
                    case 2:
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 1;
                        break;
                    // Stored 3 gives the 50 PSI gauge at index 2. SelectOutputThread stores 2 + 1
                    // = 3 again.
                    case 3:
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 2;
                        break;
                    case 4:
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 3;
                        break;
                    case 5:
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 4;
                        break;
                    case 6:
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 5;
                        break;
                    case 7:
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 6;
                        break;
                    case 8:
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 7;
                        break;
                }
            }
            else if (MainScreen.Output4_selected == true)
            {
                // The last branch, reached only when only Output4's flag among the four is true.
                // It reads Output4's value with the same mapping.
                switch (NModBus.Modbus_Banshee_Output4_Subselection)
                {
                    // Values 0 and 1 both land on the 15 PSI gauge. After the handler runs,
                    // Output4 holds 1.
                    case 0:
                    case 1:
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 0;
                        break;
                    case 2:
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 1;
                        break;
                    case 3:
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 2;
                        break;
                    case 4:
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 3;
                        break;
                    // Stored 5 gives the 75 PSI gauge at index 4. The handler writes 5 back to
                    // Output4's value.
                    case 5:
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 4;
                        break;
                    case 6:
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 5;
                        break;
                    case 7:
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 6;
                        break;
                    case 8:
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        GaugeSelectionComboBox.SelectedIndex = 7;
                        break;
                }
            }
        }
        /// <summary>
        /// Reapplies the system icon-title font when window-related preferences change. It runs
        /// only while the subscription from Load is in place.
        /// </summary>
        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            // Other preference categories are ignored, so the font is refreshed only for Window
            // changes.
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                // Setting Font again relayouts controls that inherit it. The combo and the label
                // keep their explicit fonts.
                Font = SystemFonts.IconTitleFont;
            }
        }

        /// <summary>
        /// Runs both for user picks and for the index set in Load. It stores the new subselection,
        /// then swaps the docked gauge to the chosen range.
        /// </summary>
        private void GaugeSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The subselection is written on this thread before the gauge swap below.
            SelectOutputThread();
            // The gauge code is identical in all four branches. The flags decide only whether any
            // swap happens: with no flag true, neither SelectOutputThread nor this handler changes
            // anything.
            if (MainScreen.Output1_selected == true)
            {
                // Index -1 matches no case, so clearing the selection leaves the current gauge in
                // place.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    // Index 0 is the first combo item, the 15 PSI range.
                    case 0:
                        // The gauge DocktoGaugePanel holds, if any, is closed before the new one
                        // is assigned.
                        DocktoGaugePanel?.Close();
                        // A new gauge instance is created on every change. The closed one is not
                        // reused.
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                      break;

                    // Index 1 is the 30 PSI range. SelectOutputThread has already stored 2 for
                    // this output.
                    case 1:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 2 is the 50 PSI range, stored as 3.
                    case 2:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 3:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 4 is the 75 PSI range, stored as 5.
                    case 4:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 5:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 6 is the 145 PSI range, stored as 7.
                    case 6:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 7 is the 150 PSI range and the last item, stored as 8.
                    case 7:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;
                }
            }
            else if (MainScreen.Output2_selected == true)
            {
                // Same gauge swap as for Output1. Only the value SelectOutputThread wrote differs:
                // Output2's subselection.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    // The old gauge is closed first, so Gaugepanel keeps one live gauge per swap.
                    case 0:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 1:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 2:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 3:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 4:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 5 is the 100 PSI range, stored as 6 for Output2.
                    case 5:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 6:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 7:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;
                }
            }
            else if (MainScreen.Output3_selected == true)
            {
                // Same gauge swap, reached when Output3 is the first true flag. SelectOutputThread
                // has written Output3's value.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    case 0:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 1:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 2:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 3:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 4 is the 75 PSI range, stored as 5 for Output3.
                    case 4:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 5:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 6:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 7:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;
                }
            }
            else if (MainScreen.Output4_selected == true)
            {
                // Same gauge swap, reached only when Output4 alone is flagged. SelectOutputThread
                // has written Output4's value.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    case 0:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput15PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 1:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput30PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 2:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput50PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 3:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput60PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 4:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput75PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 5:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput100PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    case 6:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput145PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;

                    // Index 7, the last item, gives the 150 PSI gauge. Output4 now holds 8.
                    case 7:
                        DocktoGaugePanel?.Close();
                        DocktoGaugePanel = new TreeViewOutput150PSIg();
                        DocktoGaugePanel.TopLevel = false;
                        Gaugepanel.Controls.Add(DocktoGaugePanel);
                        DocktoGaugePanel.Dock = DockStyle.Fill;
                        DocktoGaugePanel.Show();
                        break;
                }
            }
        }
        /// <summary>
        /// Turns the combo index into the stored subselection as value = index + 1. For example,
        /// index 0 (15 PSI) stores 1 and index 6 (145 PSI) stores 7, which Load maps back to the
        /// same index. This method never stores 0. GaugeSelectionComboBox_SelectedIndexChanged
        /// calls it.
        /// </summary>
        private void SelectOutputThread()
        {
            // The flag order matches Load and the selection handler, so the value written here is
            // the one Load read for the same output.
            if (MainScreen.Output1_selected == true)
            {
                // Index -1 matches no case, and nothing is stored.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    case 0:
                        // Index 0, the 15 PSI item, stores 1 rather than 0. After this, Load takes
                        // the case 1 path for this output.
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 1;
                        break;

                    case 1:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 2;
                        break;

                    case 2:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 3;
                        break;

                    case 3:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 4;
                        break;

                    case 4:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 5;
                        break;

                    case 5:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 6;
                        break;

                    case 6:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 7;
                        break;

                    case 7:
                        // 8 is the largest value written, matching the last case Load handles.
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output1_Subselection = 8;
                        break;
                }
            }
            else if (MainScreen.Output2_selected == true)
            {
                // Same index + 1 rule, applied to Output2's value. Output1's value is not touched
                // in this branch.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    case 0:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 1;
                        break;

                    case 1:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 2;
                        break;

                    case 2:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 3;
                        break;

                    case 3:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 4;
                        break;

                    case 4:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 5;
                        break;

                    case 5:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 6;
                        break;

                    case 6:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 7;
                        break;

                    case 7:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output2_Subselection = 8;
                        break;
                }
            }
            else if (MainScreen.Output3_selected == true)
            {
                // Writes Output3's value only when the Output1 and Output2 flags are both false.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    case 0:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 1;
                        break;

                    case 1:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 2;
                        break;

                    case 2:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 3;
                        break;

                    case 3:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 4;
                        break;

                    case 4:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 5;
                        break;

                    case 5:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 6;
                        break;

                    case 6:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 7;
                        break;

                    case 7:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output3_Subselection = 8;
                        break;
                }
            }
            else if (MainScreen.Output4_selected == true)
            {
                // Writes Output4's value only when the first three flags are all false. With no
                // flag set, the method ends without writing.
                switch (GaugeSelectionComboBox.SelectedIndex)
                {
                    case 0:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 1;
                        break;

                    case 1:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 2;
                        break;

                    case 2:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 3;
                        break;

                    case 3:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 4;
                        break;

                    case 4:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 5;
                        break;

                    case 5:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 6;
                        break;

                    case 6:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 7;
                        break;

                    case 7:
                        Banshee.nModbus4.NModBus.Modbus_Banshee_Output4_Subselection = 8;
                        break;
                }
            }
        }
        /// <summary>
        /// Removes the system-preference subscription added in Load, so SystemEvents no longer
        /// calls into this form after it closes.
        /// </summary>
        private void TreeViewOutputBoostGauge_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The new delegate is equal to the one added in Load because both have the same target
            // and method, so removal succeeds. Removing a delegate that is no longer subscribed
            // does nothing.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(this.SystemEvents_UserPreferenceChanged);
        }
    }
}
