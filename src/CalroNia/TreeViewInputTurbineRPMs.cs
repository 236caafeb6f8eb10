/*
 * Shows live turbine speed and lets the user choose between a Holset VGT preset and user-defined
 * settings for input 5: pulses per revolution, pull-up/down and active high/low. Load copies the
 * stored NModBus values into the controls and starts a background thread. Every 40 ms that thread
 * marshals to the UI thread to show the RPM and write the current selection back into NModBus,
 * along with the control values in user-defined mode. The thread stops when the text of
 * MainScreen.node no longer matches this page, or when an exception is caught, in which case the
 * form disposes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalroNia
{
    public class TreeViewInputTurbineRPMs : Form
    {
        /// <summary>
        /// Polling thread, created once in the constructor and started from Load.
        /// </summary>
        private Thread DisplayTurbineRPMs;
        private IContainer components;
        public TreeViewInputTurbineRPMs()
        {
            this.InitializeComponent();
            DisplayTurbineRPMs = new Thread(TurbineRPMThread);
        }
        private void TreeViewInputTurbineRPMs_Load(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            SystemEvents.UserPreferenceChanged += this.SystemEvents_UserPreferenceChanged;
            FormClosing += this.TreeViewInputTurbineRPMs_FormClosing;

            // Start is called only when the thread is stopped or unstarted; any other state, such
            // as already running, leaves it alone.
            if (DisplayTurbineRPMs.ThreadState == ThreadState.Stopped)
            {
                DisplayTurbineRPMs.Start();
            }
            else if (DisplayTurbineRPMs.ThreadState == ThreadState.Unstarted)
            {
                DisplayTurbineRPMs.Start();
            }

            // NumericUpDown rejects values outside 0 to 255, and each SelectedIndex must fit its
            // item list (0 to 2, then 0 to 1), so stored values outside those ranges throw here.
            Input_5_PPR.Value = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_PPR;
            Input_5_UpDownR.SelectedIndex = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_UpDownR;
            Input_5_HighLow.SelectedIndex = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_HighLow;
            // A stored 0 is normalised to 1, the Holset preset with the input controls disabled;
            // 255 selects User Defined and enables them. Any other value leaves the combo text
            // unset. Setting Text on a DropDownList combo selects the matching item.
            switch (Banshee.nModbus4.NModBus.Modbus_Turbine_Speed_Sel)
            {
                case 0:
                    Banshee.nModbus4.NModBus.Modbus_Turbine_Speed_Sel = 1;
                    TurboSelectioncomboBox.Text = "Holset VGT Series";
                    Input_5_PPR.Enabled = false;
                    Input_5_UpDownR.Enabled = false;
                    Input_5_HighLow.Enabled = false;
                    break;
                case 1:
                    TurboSelectioncomboBox.Text = "Holset VGT Series";
                    Input_5_PPR.Enabled = false;
                    Input_5_UpDownR.Enabled = false;
                    Input_5_HighLow.Enabled = false;
                    break;
                case 255:
                    TurboSelectioncomboBox.Text = "User Defined";
                    Input_5_PPR.Enabled = true;
                    Input_5_PPR.Value = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_PPR;
                    Input_5_UpDownR.Enabled = true;
                    Input_5_UpDownR.SelectedIndex = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_UpDownR;
                    Input_5_HighLow.Enabled = true;
                    Input_5_HighLow.SelectedIndex = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_HighLow;
                    break;
            }
        }
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (e.Category == UserPreferenceCategory.Window)
            {
                this.Font = SystemFonts.IconTitleFont;
            }
        }
        private void TurbineRPMThread()
        {
            // The condition is re-read on every pass, so switching the tree node to another page
            // ends the thread within about one 40 ms sleep after the current Invoke.
            while (MainScreen.node.Text == "Turbine Speed (RPMs)")
            {
                try
                {
                    // The controls are read and set on the UI thread.
                    Invoke((MethodInvoker)delegate
                    {
                        // The stored value is multiplied by 10 for display, so 1234 becomes
                        // "12340".
                        RPMtextBox.Text = Convert.ToString(Banshee.nModbus4.NModBus.ModbusTurbineRPM * 10u);

                        switch (TurboSelectioncomboBox.Text)
                        {
                            case "Holset VGT Series":
                                Banshee.nModbus4.NModBus.Modbus_Turbine_Speed_Sel = 1;
                                Input_5_PPR.Enabled = false;
                                Input_5_UpDownR.Enabled = false;
                                Input_5_HighLow.Enabled = false;
                                break;
                            case "User Defined":
                                // In user-defined mode the controls are copied into NModBus on
                                // every pass, so edits reach the shared fields within about 40 ms.
                                Banshee.nModbus4.NModBus.Modbus_Turbine_Speed_Sel = 255;
                                Input_5_PPR.Enabled = true;
                                Input_5_UpDownR.Enabled = true;
                                Input_5_HighLow.Enabled = true;
                                Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_PPR = Convert.ToUInt16(Input_5_PPR.Value);
                                Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_UpDownR = Convert.ToUInt16(Input_5_UpDownR.SelectedIndex);
                                Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_HighLow = Convert.ToUInt16(Input_5_HighLow.SelectedIndex);
                                break;
                        }
                    });

                    Thread.Sleep(40);
                }
                catch (Win32Exception)
                {
                    Dispose();
                    return;
                }
                catch (Exception)
                {
                    // Any other exception resets the three input controls to 0 and disposes the
                    // form before the thread returns.
                    Input_5_PPR.Value = 0;
                    Input_5_UpDownR.SelectedIndex = 0;
                    Input_5_HighLow.SelectedIndex = 0;
                    Dispose();
                    return;
                }
            }

        }

        /// <summary>
        /// Overwrites the three input controls with the stored NModBus values after the turbo
        /// selection combo is validated.
        /// </summary>
        private void TurbineRPMs_Validated(object sender, EventArgs e)
        {
            Input_5_PPR.Value = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_PPR;
            Input_5_UpDownR.SelectedIndex = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_UpDownR;
            Input_5_HighLow.SelectedIndex = Banshee.nModbus4.NModBus.Modbus_Banshee_Input_5_HighLow;
        }

        private void TreeViewInputTurbineRPMs_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.TurboSelectioncomboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Input_5_HighLow = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Input_5_UpDownR = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Input_5_PPR = new System.Windows.Forms.NumericUpDown();
            this.Label12 = new System.Windows.Forms.Label();
            this.RPMtextBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Input_5_PPR)).BeginInit();
            this.SuspendLayout();
            // 
            // TurboSelectioncomboBox
            // 
            this.TurboSelectioncomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TurboSelectioncomboBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.TurboSelectioncomboBox.FormattingEnabled = true;
            this.TurboSelectioncomboBox.Items.AddRange(new object[] {
            "Holset VGT Series",
            "User Defined"});
            this.TurboSelectioncomboBox.Location = new System.Drawing.Point(229, 24);
            this.TurboSelectioncomboBox.Name = "TurboSelectioncomboBox";
            this.TurboSelectioncomboBox.Size = new System.Drawing.Size(342, 33);
            this.TurboSelectioncomboBox.TabIndex = 205;
            this.TurboSelectioncomboBox.Validated += new System.EventHandler(this.TurbineRPMs_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 25);
            this.label1.TabIndex = 204;
            this.label1.Text = "Turbo Selection";
            // 
            // Input_5_HighLow
            // 
            this.Input_5_HighLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Input_5_HighLow.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Input_5_HighLow.FormattingEnabled = true;
            this.Input_5_HighLow.Items.AddRange(new object[] {
            "Active High",
            "Active Low"});
            this.Input_5_HighLow.Location = new System.Drawing.Point(229, 225);
            this.Input_5_HighLow.Name = "Input_5_HighLow";
            this.Input_5_HighLow.Size = new System.Drawing.Size(180, 33);
            this.Input_5_HighLow.TabIndex = 215;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(13, 229);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 25);
            this.label18.TabIndex = 214;
            this.label18.Text = "Active High/Low";
            // 
            // Input_5_UpDownR
            // 
            this.Input_5_UpDownR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Input_5_UpDownR.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Input_5_UpDownR.FormattingEnabled = true;
            this.Input_5_UpDownR.Items.AddRange(new object[] {
            "Pullup/Down Off",
            "22kOhm Pullup",
            "22kOhm Pull down"});
            this.Input_5_UpDownR.Location = new System.Drawing.Point(229, 157);
            this.Input_5_UpDownR.Name = "Input_5_UpDownR";
            this.Input_5_UpDownR.Size = new System.Drawing.Size(180, 33);
            this.Input_5_UpDownR.TabIndex = 213;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(12, 161);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(199, 25);
            this.label9.TabIndex = 212;
            this.label9.Text = "Pull Up/Down Resister";
            // 
            // Input_5_PPR
            // 
            this.Input_5_PPR.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Input_5_PPR.Location = new System.Drawing.Point(229, 92);
            this.Input_5_PPR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Input_5_PPR.Name = "Input_5_PPR";
            this.Input_5_PPR.Size = new System.Drawing.Size(73, 32);
            this.Input_5_PPR.TabIndex = 207;
            this.Input_5_PPR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Label12.Location = new System.Drawing.Point(12, 96);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(172, 25);
            this.Label12.TabIndex = 206;
            this.Label12.Text = "RPM Pulse Per Rev";
            // 
            // RPMtextBox
            // 
            this.RPMtextBox.Cursor = System.Windows.Forms.Cursors.No;
            this.RPMtextBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.RPMtextBox.Location = new System.Drawing.Point(554, 92);
            this.RPMtextBox.Name = "RPMtextBox";
            this.RPMtextBox.ReadOnly = true;
            this.RPMtextBox.Size = new System.Drawing.Size(162, 32);
            this.RPMtextBox.TabIndex = 209;
            this.RPMtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label31.Location = new System.Drawing.Point(437, 96);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(106, 25);
            this.label31.TabIndex = 208;
            this.label31.Text = "Turbo RPM";
            // 
            // TreeViewInputTurbineRPMs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(718, 425);
            this.Controls.Add(this.Input_5_HighLow);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.Input_5_UpDownR);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Input_5_PPR);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.RPMtextBox);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.TurboSelectioncomboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewInputTurbineRPMs";
            this.Text = "TreeViewInputTurbineRPMs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewInputTurbineRPMs_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewInputTurbineRPMs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Input_5_PPR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal Label label1;
        internal Label label18;
        internal Label label9;
        internal NumericUpDown Input_5_PPR;
        internal Label Label12;
        ComboBox Input_5_HighLow;
        ComboBox Input_5_UpDownR;
        private TextBox RPMtextBox;
        private Label label31;
        private ComboBox TurboSelectioncomboBox;
    }
}
