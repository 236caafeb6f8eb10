/*
 * Hosts the turbo selection page and the Holset calibration screen. The selection page maps its
 * three list items to NModBus.ModbusTurboSelect values 10, 1 and 2 in both directions. It docks
 * the matching turbo page in a sub-panel whose form and panel it keeps in static fields, so
 * DockTurboPage can swap pages from anywhere once the selection page has loaded. The calibration
 * screen starts a worker thread that polls ModbusTurboStatus every 10 ms and writes
 * ModbusTurboMode. Its home button clears MainScreen.Calibration_Open to end that loop and docks
 * the Holset page back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Banshee.nModbus4;

namespace CalroNia
{
    /// <summary>
    /// Turbo Selection page. The chosen turbo is stored in NModBus.ModbusTurboSelect (register 1)
    /// and its page is docked in the panel below the list.
    /// </summary>
    public class TreeViewTurboSelection : Form
    {
        #region Designer
        private IContainer components = null;
        private Label label1;
        private ComboBox TurboSelectionComboBox;
        private Panel TurboSelectionMainPanel;

        /// <summary>
        /// The page docked in Alt_TurboSelectionMainPanel; the Holset pages swap it too.
        /// </summary>
        public static Form DocktoTurboMainPanel;
        /// <summary>
        /// Set from the instance's panel on Load, so it holds the panel of the most recently loaded
        /// selection page; DockTurboPage adds pages to it.
        /// </summary>
        public static Panel Alt_TurboSelectionMainPanel;

        public TreeViewTurboSelection()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            label1 = new Label();
            TurboSelectionComboBox = new ComboBox();
            TurboSelectionMainPanel = new Panel();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            label1.Location = new Point(14, 29);
            label1.Name = "label1";
            label1.Size = new Size(124, 25);
            label1.TabIndex = 0;
            label1.Text = "Turbo Selection";
            // 
            // TurboSelectionComboBox
            // 
            TurboSelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            TurboSelectionComboBox.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            TurboSelectionComboBox.FormattingEnabled = true;
            TurboSelectionComboBox.Items.AddRange(new object[] {
            "Heavy Duty Turbonator",
            "Heavy Duty Turbonator 2",
            "Holset VGT"});
            TurboSelectionComboBox.Location = new Point(233, 26);
            TurboSelectionComboBox.Name = "TurboSelectionComboBox";
            TurboSelectionComboBox.Size = new Size(285, 33);
            TurboSelectionComboBox.TabIndex = 1;
            TurboSelectionComboBox.SelectedIndexChanged += new EventHandler(TurboSelectionComboBox_SelectedIndexChanged);
            // 
            // TurboSelectionMainPanel
            // 
            TurboSelectionMainPanel.Location = new Point(12, 81);
            TurboSelectionMainPanel.Name = "TurboSelectionMainPanel";
            TurboSelectionMainPanel.Size = new Size(710, 371);
            TurboSelectionMainPanel.TabIndex = 2;
            // 
            // TreeViewTurboSelection
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.White;
            ClientSize = new Size(734, 464);
            Controls.Add(TurboSelectionMainPanel);
            Controls.Add(label1);
            Controls.Add(TurboSelectionComboBox);
            FormBorderStyle = FormBorderStyle.None;
            Name = "TreeViewTurboSelection";
            Text = "TreeViewTurboSelection";
            FormClosing += new FormClosingEventHandler(TreeViewTurboSelection_FormClosing);
            Load += new EventHandler(TreeViewTurboSelection_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private void TreeViewTurboSelection_Load(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;

            // The blank page is docked first, so DocktoTurboMainPanel is set before the
            // SelectedIndex below swaps it. A value with no item (16000 is "Select Turbo") selects
            // nothing and leaves the blank page.
            Alt_TurboSelectionMainPanel = TurboSelectionMainPanel;
            DocktoTurboMainPanel = new TreeViewTurbo_MainPanel { TopLevel = false };
            Alt_TurboSelectionMainPanel.Controls.Add(DocktoTurboMainPanel);
            DocktoTurboMainPanel.Dock = DockStyle.Fill;
            DocktoTurboMainPanel.Show();

            // Stored values do not map to indexes by number: 10 selects index 0, 1 selects index 1
            // and 2 selects index 2. Setting SelectedIndex fires SelectedIndexChanged, which
            // writes the same value back, docks the turbo page and sets MainScreen.Changedetected,
            // even though nothing was edited.
            switch (NModBus.ModbusTurboSelect)
            {
                case 10:
                    TurboSelectionComboBox.SelectedIndex = 0;
                    break;
                case 1:
                    TurboSelectionComboBox.SelectedIndex = 1;
                    break;
                case 2:
                    TurboSelectionComboBox.SelectedIndex = 2;
                    break;
            }
        }

        private void TurboSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches on item text, so renaming a list item in InitializeComponent means changing
            // its case here too. Otherwise that choice would store nothing and dock nothing, but
            // would still set Changedetected.
            switch (TurboSelectionComboBox.Text)
            {
                case "Heavy Duty Turbonator":
                    NModBus.ModbusTurboSelect = 10;
                    DockTurboPage(new Turbonator.TreeViewTurboSelectionHeavyduty());
                    break;
                case "Heavy Duty Turbonator 2":
                    NModBus.ModbusTurboSelect = 1;
                    DockTurboPage(new Turbonator.TreeViewTurboSelectionHeavyduty2());
                    break;
                case "Holset VGT":
                    NModBus.ModbusTurboSelect = 2;
                    DockTurboPage(new TreeViewTurboSelectionHolsetLD());
                    break;
            }
            MainScreen.Changedetected = true;
        }

        /// <summary>
        /// Same swap order as the Holset pages: close, replace the reference, add, dock, show.
        /// </summary>
        internal static void DockTurboPage(Form page)
        {
            // Load must have run first, since both static fields are null until then. The old page
            // is closed before the reference is overwritten.
            DocktoTurboMainPanel.Close();
            DocktoTurboMainPanel = page;
            // A top-level form cannot be added to a control's Controls, so TopLevel is cleared
            // before Controls.Add.
            DocktoTurboMainPanel.TopLevel = false;
            Alt_TurboSelectionMainPanel.Controls.Add(DocktoTurboMainPanel);
            DocktoTurboMainPanel.Dock = DockStyle.Fill;
            DocktoTurboMainPanel.Show();
        }

        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window) Font = SystemFonts.IconTitleFont;
        }

        private void TreeViewTurboSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }
    }

    /// <summary>
    /// Automated Holset calibration screen. Start runs the calibration cycle on a worker thread
    /// for as long as MainScreen.Calibration_Open stays true; Close goes back to the Holset menu.
    /// </summary>
    public class TreeViewTurboSelectionHolsetCalibration : Form
    {
        #region Designer
        private IContainer components = null;
        private Button StartCalibrationButton;
        private Button Close_Button;
        private Label label1;
        public TreeViewTurboSelectionHolsetCalibration()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            StartCalibrationButton = new Button();
            Close_Button = new Button();
            label1 = new Label();
            SuspendLayout();
            // 
            // StartCalibrationButton
            // 
            StartCalibrationButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            StartCalibrationButton.Location = new Point(12, 11);
            StartCalibrationButton.Name = "StartCalibrationButton";
            StartCalibrationButton.Size = new Size(196, 68);
            StartCalibrationButton.TabIndex = 1;
            StartCalibrationButton.Text = "Start Calibration";
            StartCalibrationButton.UseVisualStyleBackColor = true;
            StartCalibrationButton.Click += new EventHandler(StartCalibrationButton_Click);
            // 
            // Close_Button
            // 
            Close_Button.BackColor = Color.Transparent;
            Close_Button.BackgroundImage = Turbonator.Properties.Resources.home;
            Close_Button.BackgroundImageLayout = ImageLayout.Stretch;
            Close_Button.FlatAppearance.BorderSize = 0;
            Close_Button.FlatStyle = FlatStyle.Flat;
            Close_Button.Location = new Point(311, 248);
            Close_Button.Name = "Close_Button";
            Close_Button.Size = new Size(75, 75);
            Close_Button.TabIndex = 2;
            Close_Button.UseVisualStyleBackColor = false;
            Close_Button.Click += new EventHandler(Close_Button_Click);
            // 
            // label1
            // 
            label1.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            label1.Location = new Point(230, 11);
            label1.Name = "label1";
            label1.Size = new Size(450, 220);
            label1.TabIndex = 3;
            label1.Text = "Start sets the actuator to calibrate once the VGT status reads Operating or Actuator Error, " +
                          "and back to operate when it reads Actuator Error again.";
            // 
            // TreeViewTurboSelectionHolsetCalibration
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.White;
            ClientSize = new Size(694, 332);
            Controls.Add(label1);
            Controls.Add(Close_Button);
            Controls.Add(StartCalibrationButton);
            FormBorderStyle = FormBorderStyle.None;
            Name = "TreeViewTurboSelectionHolsetCalibration";
            Text = "TreeViewTurboSelectionHolsetCalibration";
            ResumeLayout(false);
        }
        #endregion

        private void StartCalibrationButton_Click(object sender, EventArgs e)
        {
            // Stays disabled until the worker finishes, so repeated clicks cannot start a second
            // polling thread.
            StartCalibrationButton.Enabled = false;
            // A new Thread is a foreground thread by default, so it keeps running after the screen
            // is left until its loop ends.
            new Thread(CalibrateTurboThread).Start();
        }

        /// <summary>
        /// The Holset cycle of TreeViewTurboSelectionHeavyduty2.CalibrateTurboThread: once the
        /// status is 4 or 6, mode 2 (calibrate); when the status reads 4 again, mode 1 (operate)
        /// and the cycle ends. Leaving the screen clears Calibration_Open and stops it.
        /// </summary>
        public void CalibrateTurboThread()
        {
            // Example: status 6 writes mode 2 and pauses 500 ms; the loop then waits for status 4
            // and writes mode 1. If Calibration_Open is cleared first, the loop exits without
            // writing mode 1.
            bool calibrating = false;
            while (MainScreen.Calibration_Open)
            {
                Thread.Sleep(10);
                // Keeps polling without writing anything while a turbo other than Holset VGT (2)
                // is stored.
                if (NModBus.ModbusTurboSelect != 2)
                    continue;
                if (!calibrating)
                {
                    if (NModBus.ModbusTurboStatus == 4 || NModBus.ModbusTurboStatus == 6)
                    {
                        NModBus.ModbusTurboMode = 2;
                        calibrating = true;
                        // Lets the status move away from 4 before the end test reads it.
                        Thread.Sleep(500);
                    }
                }
                else if (NModBus.ModbusTurboStatus == 4)
                {
                    NModBus.ModbusTurboMode = 1;
                    break;
                }
            }
            // Reached both after mode 1 is written and when the flag is cleared, so the button is
            // re-enabled either way.
            StartCalibrationButton.Enabled = true;
        }

        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Cleared before the swap so the worker's next 10 ms check ends its loop.
            // DockTurboPage then closes this screen and docks a new Holset page.
            MainScreen.Calibration_Open = false;
            TreeViewTurboSelection.DockTurboPage(new TreeViewTurboSelectionHolsetLD());
        }
    }
}
