/*
 * Two borderless forms for Holset VGT actuator calibration that take turns filling a shared panel,
 * TreeViewTurboSelection.Alt_TurboSelectionMainPanel, through the static DocktoTurboMainPanel
 * reference. The menu form opens either the automated calibration screen or, after a warning is
 * accepted, the manual screen. On the manual screen, each button asks for confirmation and then
 * writes a number to the static NModBus.ModbusTurboMode. Both forms take their font from the
 * system icon title font and track later changes to it through a static SystemEvents subscription,
 * which they remove when they close. Switching screens always follows the same order: close the
 * current form, replace the reference, add the new one, dock it and show it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using Banshee.nModbus4;

namespace CalroNia
{
    /// <summary>
    /// Manual calibration screen with five command buttons and four "Step" labels. Its buttons only
    /// set ModbusTurboMode; the form does not read back any state from the device.
    /// </summary>
    public class TreeViewTurboSelectionHolsetCalibrationManual : Form
    {
        #region Designer
        private IContainer components = null;
        private Button operateButton;
        private Button calibrateButton;
        private Button zeroizeButton;
        private Button setGearButton;
        private Button initilizeButton;
        private Button Close_Button;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        public TreeViewTurboSelectionHolsetCalibrationManual()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose; finalizer calls skip it and
        /// go straight to the base class.
        /// </summary>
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
            operateButton = new Button();
            calibrateButton = new Button();
            zeroizeButton = new Button();
            setGearButton = new Button();
            initilizeButton = new Button();
            Close_Button = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            SuspendLayout();
            // 
            // operateButton
            // 
            operateButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            operateButton.Location = new Point(49, 7);
            operateButton.Name = "operateButton";
            operateButton.Size = new Size(140, 52);
            operateButton.TabIndex = 21;
            operateButton.Text = "Operate";
            operateButton.UseVisualStyleBackColor = true;
            operateButton.Click += new EventHandler(OperateButton_Click);
            // 
            // calibrateButton
            // 
            calibrateButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            calibrateButton.Location = new Point(49, 259);
            calibrateButton.Name = "calibrateButton";
            calibrateButton.Size = new Size(140, 52);
            calibrateButton.TabIndex = 20;
            calibrateButton.Text = "Calibrate";
            calibrateButton.UseVisualStyleBackColor = true;
            calibrateButton.Click += new EventHandler(CalibrateButton_Click);
            // 
            // zeroizeButton
            // 
            zeroizeButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            zeroizeButton.Location = new Point(49, 133);
            zeroizeButton.Name = "zeroizeButton";
            zeroizeButton.Size = new Size(140, 52);
            zeroizeButton.TabIndex = 19;
            zeroizeButton.Text = "Zero";
            zeroizeButton.UseVisualStyleBackColor = true;
            zeroizeButton.Click += new EventHandler(ZeroizeButton_Click);
            // 
            // setGearButton
            // 
            setGearButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            setGearButton.Location = new Point(49, 196);
            setGearButton.Name = "setGearButton";
            setGearButton.Size = new Size(140, 52);
            setGearButton.TabIndex = 18;
            setGearButton.Text = "Set";
            setGearButton.UseVisualStyleBackColor = true;
            setGearButton.Click += new EventHandler(SetGearButton_Click);
            // 
            // initilizeButton
            // 
            initilizeButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            initilizeButton.Location = new Point(49, 70);
            initilizeButton.Name = "initilizeButton";
            initilizeButton.Size = new Size(140, 52);
            initilizeButton.TabIndex = 17;
            initilizeButton.Text = "Initial";
            initilizeButton.UseVisualStyleBackColor = true;
            initilizeButton.Click += new EventHandler(InitilizeButton_Click);
            // 
            // Close_Button
            // 
            Close_Button.BackColor = Color.Transparent;
            Close_Button.BackgroundImage = Turbonator.Properties.Resources.home;
            Close_Button.BackgroundImageLayout = ImageLayout.Stretch;
            Close_Button.FlatAppearance.BorderSize = 0;
            Close_Button.FlatStyle = FlatStyle.Flat;
            Close_Button.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Close_Button.Location = new Point(311, 248);
            Close_Button.Name = "Close_Button";
            Close_Button.Size = new Size(75, 75);
            Close_Button.TabIndex = 140;
            Close_Button.UseVisualStyleBackColor = false;
            Close_Button.Click += new EventHandler(Close_Button_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            label1.Location = new Point(216, 84);
            label1.Name = "label1";
            label1.Size = new Size(65, 25);
            label1.TabIndex = 141;
            label1.Text = "Step 1";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            label2.Location = new Point(216, 147);
            label2.Name = "label2";
            label2.Size = new Size(65, 25);
            label2.TabIndex = 142;
            label2.Text = "Step 2";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            label3.Location = new Point(216, 210);
            label3.Name = "label3";
            label3.Size = new Size(65, 25);
            label3.TabIndex = 143;
            label3.Text = "Step 3";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            label4.Location = new Point(216, 273);
            label4.Name = "label4";
            label4.Size = new Size(65, 25);
            label4.TabIndex = 144;
            label4.Text = "Step 4";
            // 
            // TreeViewTurboSelectionHolsetCalibrationManual
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.White;
            ClientSize = new Size(694, 332);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(Close_Button);
            Controls.Add(operateButton);
            Controls.Add(calibrateButton);
            Controls.Add(zeroizeButton);
            Controls.Add(setGearButton);
            Controls.Add(initilizeButton);
            FormBorderStyle = FormBorderStyle.None;
            Name = "TreeViewTurboSelectionHolsetCalibrationManual";
            Text = "TreeViewTurboSelectionHolsetCalibrationManual";
            FormClosing += new FormClosingEventHandler(TreeViewTurboSelectionHolsetCalibrationManual_FormClosing);
            Load += new EventHandler(TreeViewTurboSelectionHolsetCalibrationManual_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        /// <summary>
        /// The closing handler is also attached in InitializeComponent, so it is registered twice
        /// and runs twice on close. The second removal finds no delegate to remove and does
        /// nothing.
        /// </summary>
        private void TreeViewTurboSelectionHolsetCalibrationManual_Load(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            // SystemEvents is static and keeps a reference to this handler, so the form stays
            // reachable until the closing handler removes it.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            FormClosing += TreeViewTurboSelectionHolsetCalibrationManual_FormClosing;
        }
        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            // Only Window-category changes refresh the font; changes in other categories are
            // ignored.
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window) Font = SystemFonts.IconTitleFont;
        }
        #region Buttons
        #region Operating
        private void OperateButton_Click(object sender, EventArgs e)
        {
            // The throwaway owner form has TopMost set so the confirmation dialog appears in front
            // of the other windows; Cancel leaves the mode unchanged.
            if (MessageBox.Show(new Form { TopMost = true },
                    "This Will Set The Banshee To Command The Holset VGT To Operate Mode" + Environment.NewLine +
                    Environment.NewLine +
                    "You Can Verify The Actuator Is Operating By The VGT Status. It Will Be Green And State Operating.",
                    "Set Holset Operation Command",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Writes 1, the same value the calibrate button falls back to after its pulse.
                NModBus.ModbusTurboMode = 1;
            }
        }
        #endregion Operating
        #region Initilize
        private void InitilizeButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(new Form { TopMost = true },
                    "This Will Set The Banshee To Command The Holset VGT To Initilize Mode" + Environment.NewLine +
                    Environment.NewLine +
                    "Initlizing The Actuator Allows It To Accept Additional Commands" + Environment.NewLine +
                    Environment.NewLine +
                    "You Can Verify The Actuator Is In An Initilize State By The VGT Status. It Will Be Orange And State Initializing.",
                    "Initilize Holset Actuator",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Writes 6 only when the user confirms the initialize prompt; the button row
                // places this before Zero.
                NModBus.ModbusTurboMode = 6;
            }
        }
        #endregion Initilize
        #region Zeroize
        private void ZeroizeButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(new Form { TopMost = true },
                    "This Will Set The Banshee To Command The Holset VGT To Zeroize Mode" + Environment.NewLine +
                    Environment.NewLine +
                    "Zeroizing The Actuator Removes The Previous Setpoints" + Environment.NewLine +
                    Environment.NewLine +
                    "You Can Verify The Actuator Is Zeroized By The VGT Status. It Will Be Orange And State Zeroized.",
                    "Zeroized Holset Actuator",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Writes 17 after the zeroize prompt; the label next to this button reads Step 2.
                NModBus.ModbusTurboMode = 17;
            }
        }
        #endregion Zeroize
        #region Set/Sync Gear
        private void SetGearButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(new Form { TopMost = true },
                    "This Will Set The Banshee To Command The Holset VGT To Set The Actuator Gear" + Environment.NewLine +
                    Environment.NewLine +
                    "Note: Not All Holset VGT Actuators Will Rotate The Gear" + Environment.NewLine +
                    Environment.NewLine +
                    "This Allows The Actuator To Reset The Gears Position" + Environment.NewLine +
                    Environment.NewLine +
                    "You Can Verify The Actuator Is Set By The VGT Status. It Will Be Orange And State Syncing Gear.",
                    "Set Holset Actuator Gear",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Writes 16 after the set-gear prompt, which is Step 3 on the form.
                NModBus.ModbusTurboMode = 16;
            }
        }
        #endregion Set/Sync Gear
        #region Calibrate
        private void CalibrateButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(new Form { TopMost = true },
                "This Will Set The Banshee To Command The Holset VGT To Calibrate" + Environment.NewLine +
                Environment.NewLine +
                "This Calibrates The Actuator, It Will Identify The Left And Right Limit Of The Turbocharger" + Environment.NewLine + Environment.NewLine +
                "You Can Verify The Actuator Is Calibrating By The VGT Status. It Will Be Red And State Calibrating." + Environment.NewLine + Environment.NewLine +
                "When The Actuator Is Finished, The VGT Status Will Turn Green And State Operating, This Completes The Calibration Process",
                "Calibrate Holset Actuator Gear",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Calibration is sent as a short pulse: 2 is written first, then replaced with 1.
                NModBus.ModbusTurboMode = 2;
                // Sleep runs on the UI thread, so the form stops responding for about 250 ms while
                // 2 sits in ModbusTurboMode. Any reader that does not sample the value within that
                // window sees only the 1 that follows.
                Thread.Sleep(250);
                // After the pulse the mode is the same as after pressing Operate, matching the
                // prompt's statement that the status ends at Operating.
                NModBus.ModbusTurboMode = 1;
            }
        }
        #endregion Calibrate
        #region Close Button
        /// <summary>
        /// Returns to the Holset menu. This form is closed here.
        /// </summary>
        private void Close_Button_Click(object sender, EventArgs e)
        {
            // Close the current screen before its static reference is replaced, or it can no
            // longer be reached through that reference.
            TreeViewTurboSelection.DocktoTurboMainPanel.Close();
            // TopLevel must be false before the form can be added to another control's Controls
            // collection; WinForms rejects adding a top-level form there.
            TreeViewTurboSelection.DocktoTurboMainPanel = new TreeViewTurboSelectionHolsetLD { TopLevel = false };
            // Dock is set after the form is added, so it fills the shared panel, its new parent.
            TreeViewTurboSelection.Alt_TurboSelectionMainPanel.Controls.Add(TreeViewTurboSelection.DocktoTurboMainPanel);
            TreeViewTurboSelection.DocktoTurboMainPanel.Dock = DockStyle.Fill;
            TreeViewTurboSelection.DocktoTurboMainPanel.Show();
        }
        #endregion Close Button
        #endregion Buttons

        #region Form Closing
        /// <summary>
        /// Runs on every close, including when another screen's button closes this form during a
        /// swap, so the static subscription never outlives the form.
        /// </summary>
        private void TreeViewTurboSelectionHolsetCalibrationManual_FormClosing(object sender, FormClosingEventArgs e)
        {
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }
        #endregion Form Closing
    }

    /// <summary>
    /// Holset menu screen that routes to the automated or manual calibration form in the shared
    /// panel.
    /// </summary>
    public class TreeViewTurboSelectionHolsetLD : Form
    {
        #region Designer
        private IContainer components = null;
        private Button HolsetCalibrateButton;
        private Button manualVGTbutton;
        public TreeViewTurboSelectionHolsetLD()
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
            HolsetCalibrateButton = new Button();
            manualVGTbutton = new Button();
            SuspendLayout();
            // 
            // HolsetCalibrateButton
            // 
            HolsetCalibrateButton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            HolsetCalibrateButton.Location = new Point(12, 11);
            HolsetCalibrateButton.Name = "HolsetCalibrateButton";
            HolsetCalibrateButton.Size = new Size(196, 68);
            HolsetCalibrateButton.TabIndex = 11;
            HolsetCalibrateButton.Text = "Automated VGT Calibration";
            HolsetCalibrateButton.UseVisualStyleBackColor = true;
            HolsetCalibrateButton.Click += new EventHandler(HolsetCalibrateButton_Click);
            // 
            // manualVGTbutton
            // 
            manualVGTbutton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
            manualVGTbutton.Location = new Point(486, 11);
            manualVGTbutton.Name = "manualVGTbutton";
            manualVGTbutton.Size = new Size(196, 68);
            manualVGTbutton.TabIndex = 17;
            manualVGTbutton.Text = "Manual VGT Calibration";
            manualVGTbutton.UseVisualStyleBackColor = true;
            manualVGTbutton.Click += new EventHandler(ManualVGTbutton_Click);
            // 
            // TreeViewTurboSelectionHolsetLD
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.White;
            ClientSize = new Size(694, 332);
            Controls.Add(manualVGTbutton);
            Controls.Add(HolsetCalibrateButton);
            FormBorderStyle = FormBorderStyle.None;
            Name = "TreeViewTurboSelectionHolsetLD";
            Text = "TreeViewTurboSelectionHolsetLD";
            FormClosing += new FormClosingEventHandler(TreeViewTurboSelectionHolsetLD_FormClosing);
            Load += new EventHandler(TreeViewTurboSelectionHolsetLD_Load);
            ResumeLayout(false);
        }
        #endregion
        private void TreeViewTurboSelectionHolsetLD_Load(object sender, EventArgs e)
        {
            // Besides the font handling copied from the manual screen, this form also sets TopMost
            // on load.
            TopMost = true;
            Font = SystemFonts.IconTitleFont;
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
            FormClosing += TreeViewTurboSelectionHolsetLD_FormClosing;
        }
        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window) Font = SystemFonts.IconTitleFont;
        }
        #region Buttons
        #region Calibrate
        /// <summary>
        /// Opens the automated calibration form with no confirmation prompt, unlike the manual
        /// path.
        /// </summary>
        private void HolsetCalibrateButton_Click(object sender, EventArgs e)
        {
            // Sets the static flag before the swap, so it is already true when the new calibration
            // form loads.
            MainScreen.Calibration_Open = true;
            // A 50 ms blocking pause on the UI thread between setting the flag and replacing the
            // screen.
            Thread.Sleep(50);
            // Same swap order as the close button: close, replace the reference, add, dock, show.
            TreeViewTurboSelection.DocktoTurboMainPanel.Close();
            // The same swap as the close button, only with the automated calibration form as the
            // new content.
            TreeViewTurboSelection.DocktoTurboMainPanel = new TreeViewTurboSelectionHolsetCalibration { TopLevel = false};
            TreeViewTurboSelection.Alt_TurboSelectionMainPanel.Controls.Add(TreeViewTurboSelection.DocktoTurboMainPanel);
            TreeViewTurboSelection.DocktoTurboMainPanel.Dock = DockStyle.Fill;
            TreeViewTurboSelection.DocktoTurboMainPanel.Show();
        }
        #endregion Calibrate
        #region Manual Calibrate
        /// <summary>
        /// The manual screen is reachable only through this prompt; Cancel keeps the menu in place.
        /// </summary>
        private void ManualVGTbutton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(new Form { TopMost = true },
                    "Holset Manual Calibration, This Option Should Only Be Used When The Automated VGT Calibration Failed To Calibrate The Actuator" +
                    Environment.NewLine + Environment.NewLine + "If Your Turbo Is Working, DO NOT PROCEED!!!." +
                    Environment.NewLine + Environment.NewLine +
                    "Calibration Failure Or If Your Actuator Goes Into A ZEREOED State, Will Require The Removal Of The Actuator In Order To Complete The Calibration Process." +
                    Environment.NewLine + Environment.NewLine +
                    "Note: Actuator Removal Requires All Coolant To Be Removed From The Turbo Prior To Removing The Actuator." +
                    Environment.NewLine + Environment.NewLine +
                    "Failure To Drain All Coolant From The Turbocharger Prior To Actuator Removal. Will Allow Coolant From The Turbocharger To Flood Into The Actuator. Which Will Damage Or Destroy the actuator!" +
                    Environment.NewLine + Environment.NewLine + "Click Ok To Start Calibration Process.",
                    "Holset Manual Calibration",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Closing the menu here also runs its closing handler, which removes the menu's
                // SystemEvents subscription before the manual form adds its own on load.
                TreeViewTurboSelection.DocktoTurboMainPanel.Close();
                TreeViewTurboSelection.DocktoTurboMainPanel = new TreeViewTurboSelectionHolsetCalibrationManual { TopLevel = false };
                TreeViewTurboSelection.Alt_TurboSelectionMainPanel.Controls.Add(TreeViewTurboSelection.DocktoTurboMainPanel);
                TreeViewTurboSelection.DocktoTurboMainPanel.Dock = DockStyle.Fill;
                TreeViewTurboSelection.DocktoTurboMainPanel.Show();
            }
        }
        #endregion Manual Calibrate
        #endregion Buttons

        #region Form Closing
        /// <summary>
        /// Removes the static subscription so a closed menu form is no longer kept alive by
        /// SystemEvents.
        /// </summary>
        private void TreeViewTurboSelectionHolsetLD_FormClosing(object sender, FormClosingEventArgs e)
        {
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
        }
        #endregion Form Closing
    }
}
