/*
 * Lets the user pick a boost pressure sensor range from a drop-down and docks a matching child
 * form inside MAPpanel. Picking an entry writes a sensor code and a full-scale value into static
 * NModBus fields, then swaps the form held in the static DocktoMAPPanel. On load the form first
 * docks a TreeViewTurbo_MainPanel. It then selects the combo entry that matches the stored code,
 * which fires MapPageUpdated and replaces that panel. Font tracking through SystemEvents is
 * attached on load and detached on closing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Banshee.nModbus4;
using Microsoft.Win32;

namespace CalroNia
{
    public class TreeViewInputMAP : Form
    {
        /// <summary>
        /// Characters from the current culture that TextBoxKeyPress lets through besides digits:
        /// decimal separator, group separator and negative sign.
        /// </summary>
        private readonly char[] signs;
        /// <summary>
        /// Child form currently docked in MAPpanel. Because it is static, every instance shares it.
        /// MapPageUpdated calls Close on it, so Load must set it before any selection change.
        /// </summary>
        public static Form DocktoMAPPanel;
        private System.ComponentModel.IContainer components;
        private readonly NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;

        public TreeViewInputMAP()
        {
            this.InitializeComponent();

            // char.Parse throws FormatException unless each culture string is exactly one
            // character long, so construction depends on single-character separators and sign.
            signs = new[] {
                char.Parse(this.numberFormatInfo.NumberDecimalSeparator),
                char.Parse(this.numberFormatInfo.NumberGroupSeparator), char.Parse(this.numberFormatInfo.NegativeSign)
            };
        }
        /// <summary>
        /// Digits, backspace and the three culture characters in signs pass through; any other key
        /// is swallowed by marking the event handled.
        /// </summary>
        void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow only numbers and sign chars
            if (signs.Any(ch => e.KeyChar == ch) || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
                return;
            // If we are here that means the char must not be passed
            e.Handled = true;
        }

        /// <summary>
        /// Runs on both SelectedIndexChanged and Validated of the combo box, so leaving the control
        /// rebuilds the docked form for the same selection. For each preset it stores a code from 1
        /// to 8 and the full-scale value, closes the old child and docks a new one. TopLevel must
        /// be false before a Form can be added to a panel's Controls. For example, "75 PSIg
        /// (Gauge)" gives code 5 and max 75.
        /// </summary>
        private void MapPageUpdated(object sender, EventArgs e)
        {
            switch (BoostSensorComboBox.Text)
            {
                case "15 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 1;
                    NModBus.MAP_Sensor_Max = 15;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_15PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                case "30 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 2;
                    NModBus.MAP_Sensor_Max = 30;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_30PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                case "50 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 3;
                    NModBus.MAP_Sensor_Max = 50;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_50PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                case "60 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 4;
                    NModBus.MAP_Sensor_Max = 60;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_60PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                case "75 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 5;
                    NModBus.MAP_Sensor_Max = 75;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_75PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                case "100 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 6;
                    NModBus.MAP_Sensor_Max = 100;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_100PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                case "150 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 7;
                    NModBus.MAP_Sensor_Max = 150;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_150PSIG { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                // Shares the maximum of 100 with code 6, so only the code and the child form tell
                // the two apart.
                case "SOLROTIA 100 PSIg (Gauge)":
                    NModBus.ModbusBoostSensorvalue = 8;
                    NModBus.MAP_Sensor_Max = 100;
                    DocktoMAPPanel.Close();
                    DocktoMAPPanel = new TreeViewInputMAP_100PSIG_SOLROTIA { TopLevel = false };
                    MAPpanel.Controls.Add(DocktoMAPPanel);
                    DocktoMAPPanel.Dock = DockStyle.Fill;
                    DocktoMAPPanel.Show();
                    break;
                // Only the code changes here; MAP_Sensor_Max and the docked form keep their
                // previous values. Text that matches no case changes nothing.
                case "User Defined":
                    NModBus.ModbusBoostSensorvalue = 255;
                    break;
            }
        }

        private void TreeViewInputMAP_Load(object sender, EventArgs e)
        {
            this.Font = SystemFonts.IconTitleFont;
            SystemEvents.UserPreferenceChanged += this.SystemEvents_UserPreferenceChanged;
            FormClosing += this.TreeViewInputMAP_FormClosing;

            // Docking this first makes DocktoMAPPanel non-null, which MapPageUpdated needs when
            // the SelectedIndex assignments below raise SelectedIndexChanged.
            DocktoMAPPanel = new TreeViewTurbo_MainPanel() { TopLevel = false };
            MAPpanel.Controls.Add(DocktoMAPPanel);
            DocktoMAPPanel.Dock = DockStyle.Fill;
            DocktoMAPPanel.Show();

            // Restores the combo from the stored code, and setting SelectedIndex fires
            // MapPageUpdated. For example, a stored 0 selects index 0, "15 PSIg (Gauge)", which
            // rewrites the code to 1 and the max to 15 and replaces the main panel. Any code
            // outside 0 to 8, including 255, leaves nothing selected and the main panel docked.
            switch (NModBus.ModbusBoostSensorvalue)
            {
                default: break;
                case 0:
                case 1:
                    BoostSensorComboBox.SelectedIndex = 0;
                    NModBus.MAP_Sensor_Max = 15;
                    break;
                case 2:
                    BoostSensorComboBox.SelectedIndex = 1;
                    NModBus.MAP_Sensor_Max = 30;
                    break;
                case 3:
                    BoostSensorComboBox.SelectedIndex = 2;
                    NModBus.MAP_Sensor_Max = 50;
                    break;
                case 4:
                    BoostSensorComboBox.SelectedIndex = 3;
                    NModBus.MAP_Sensor_Max = 60;
                    break;
                case 5:
                    BoostSensorComboBox.SelectedIndex = 4;
                    NModBus.MAP_Sensor_Max = 75;
                    break;
                case 6:
                    BoostSensorComboBox.SelectedIndex = 5;
                    NModBus.MAP_Sensor_Max = 100;
                    break;
                case 7:
                    BoostSensorComboBox.SelectedIndex = 6;
                    NModBus.MAP_Sensor_Max = 150;
                    break;
                case 8:
                    BoostSensorComboBox.SelectedIndex = 7;
                    NModBus.MAP_Sensor_Max = 100;
                    break;
            }
        }
        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            // Only window-metric changes refresh the font.
            if(e.Category == UserPreferenceCategory.Window)
            {
                this.Font = SystemFonts.IconTitleFont;
            }
        }
        /// <summary>
        /// UserPreferenceChanged is a static event, so this handler must be removed, or the event
        /// keeps the form reachable after it closes.
        /// </summary>
        private void TreeViewInputMAP_FormClosing(object sender, FormClosingEventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
        }
        /// <summary>
        /// If disposing throws InvalidOperationException, it waits 50 ms and runs the same sequence
        /// once more. A second exception of any kind propagates to the caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (InvalidOperationException)
            {
                System.Threading.Thread.Sleep(50);
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.BoostSensorComboBox = new System.Windows.Forms.ComboBox();
            this.MAPpanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(14, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 25);
            this.label7.TabIndex = 208;
            this.label7.Text = "Sensor Value";
            // 
            // BoostSensorComboBox
            // 
            this.BoostSensorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BoostSensorComboBox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.BoostSensorComboBox.FormattingEnabled = true;
            this.BoostSensorComboBox.Items.AddRange(new object[] {
            "15 PSIg (Gauge)",
            "30 PSIg (Gauge)",
            "50 PSIg (Gauge)",
            "60 PSIg (Gauge)",
            "75 PSIg (Gauge)",
            "100 PSIg (Gauge)",
            "150 PSIg (Gauge)",
            "SOLROTIA 100 PSIg (Gauge)"});
            this.BoostSensorComboBox.Location = new System.Drawing.Point(233, 26);
            this.BoostSensorComboBox.MaxDropDownItems = 16;
            this.BoostSensorComboBox.Name = "BoostSensorComboBox";
            this.BoostSensorComboBox.Size = new System.Drawing.Size(285, 33);
            this.BoostSensorComboBox.TabIndex = 209;
            this.BoostSensorComboBox.SelectedIndexChanged += new System.EventHandler(this.MapPageUpdated);
            this.BoostSensorComboBox.Validated += new System.EventHandler(this.MapPageUpdated);
            // 
            // MAPpanel
            // 
            this.MAPpanel.Location = new System.Drawing.Point(12, 81);
            this.MAPpanel.Name = "MAPpanel";
            this.MAPpanel.Size = new System.Drawing.Size(710, 371);
            this.MAPpanel.TabIndex = 210;
            // 
            // TreeViewInputMAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 464);
            this.Controls.Add(this.MAPpanel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.BoostSensorComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewInputMAP";
            this.Text = "TreeViewInputs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewInputMAP_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewInputMAP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox BoostSensorComboBox;
        private System.Windows.Forms.Panel MAPpanel;
    }
}
