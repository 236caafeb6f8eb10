namespace CalroNia
{
    partial class MainScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode turboSelectionNode = new System.Windows.Forms.TreeNode("Turbo Selection");
            System.Windows.Forms.TreeNode mapSensorNode = new System.Windows.Forms.TreeNode("MAP Sensor");
            System.Windows.Forms.TreeNode exhaustPressureNode = new System.Windows.Forms.TreeNode("Exhaust Pressure Sensor");
            System.Windows.Forms.TreeNode engineSpeedNode = new System.Windows.Forms.TreeNode("Engine Speed (RPMs)");
            System.Windows.Forms.TreeNode controllerInputsNode = new System.Windows.Forms.TreeNode("Controller Inputs", new System.Windows.Forms.TreeNode[] {
            mapSensorNode,
            exhaustPressureNode,
            engineSpeedNode});
            System.Windows.Forms.TreeNode variableRatioNode = new System.Windows.Forms.TreeNode("Variable Ratio");
            System.Windows.Forms.TreeNode driveBoostRatioNode = new System.Windows.Forms.TreeNode("Drive | Boost Ratio (Logic)", new System.Windows.Forms.TreeNode[] {
            variableRatioNode});
            System.Windows.Forms.TreeNode exhaustBrakeNode = new System.Windows.Forms.TreeNode("Exhaust Brake Control");
            System.Windows.Forms.TreeNode coldStartNode = new System.Windows.Forms.TreeNode("Cold Start | Wet Stack Pre.");
            System.Windows.Forms.TreeNode vgtControlLogicNode = new System.Windows.Forms.TreeNode("VGT Control Logic", new System.Windows.Forms.TreeNode[] {
            driveBoostRatioNode,
            exhaustBrakeNode,
            coldStartNode});
            System.Windows.Forms.TreeNode inputVoltagesNode = new System.Windows.Forms.TreeNode("Input Voltages");
            System.Windows.Forms.TreeNode gaugesNode = new System.Windows.Forms.TreeNode("Gauges", new System.Windows.Forms.TreeNode[] {
            inputVoltagesNode});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreen));
            this.ConnectButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.VGTStatusbox = new System.Windows.Forms.TextBox();
            this.Software_Version_label = new System.Windows.Forms.Label();
            this.FirmwareVersionLabel = new System.Windows.Forms.Label();
            this.ReadButton = new System.Windows.Forms.Button();
            this.WriteButton = new System.Windows.Forms.Button();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.DataLogButton = new System.Windows.Forms.Button();
            this.ServiceLogsButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ConnectButton
            // 
            this.ConnectButton.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.ConnectButton.Location = new System.Drawing.Point(10, 9);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(196, 57);
            this.ConnectButton.TabIndex = 1;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.Connect_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(321, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 25);
            this.label2.TabIndex = 7;
            this.label2.Text = "VGT Status";
            // 
            // VGTStatusbox
            // 
            this.VGTStatusbox.AutoCompleteCustomSource.AddRange(new string[] {
            ""});
            this.VGTStatusbox.Cursor = System.Windows.Forms.Cursors.No;
            this.VGTStatusbox.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.VGTStatusbox.Location = new System.Drawing.Point(444, 21);
            this.VGTStatusbox.Name = "VGTStatusbox";
            this.VGTStatusbox.ReadOnly = true;
            this.VGTStatusbox.Size = new System.Drawing.Size(237, 32);
            this.VGTStatusbox.TabIndex = 8;
            this.VGTStatusbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Software_Version_label
            // 
            this.Software_Version_label.AutoSize = true;
            this.Software_Version_label.BackColor = System.Drawing.Color.Transparent;
            this.Software_Version_label.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.Software_Version_label.ForeColor = System.Drawing.Color.White;
            this.Software_Version_label.Location = new System.Drawing.Point(20, 542);
            this.Software_Version_label.Name = "Software_Version_label";
            this.Software_Version_label.Size = new System.Drawing.Size(231, 25);
            this.Software_Version_label.TabIndex = 17;
            this.Software_Version_label.Text = "Software Version: vX.XXX ";
            // 
            // FirmwareVersionLabel
            // 
            this.FirmwareVersionLabel.AutoSize = true;
            this.FirmwareVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.FirmwareVersionLabel.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.FirmwareVersionLabel.ForeColor = System.Drawing.Color.White;
            this.FirmwareVersionLabel.Location = new System.Drawing.Point(321, 542);
            this.FirmwareVersionLabel.Name = "FirmwareVersionLabel";
            this.FirmwareVersionLabel.Size = new System.Drawing.Size(230, 25);
            this.FirmwareVersionLabel.TabIndex = 18;
            this.FirmwareVersionLabel.Text = "Firmware Version: vX.XXX";
            // 
            // ReadButton
            // 
            this.ReadButton.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.ReadButton.Location = new System.Drawing.Point(784, 3);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(122, 68);
            this.ReadButton.TabIndex = 20;
            this.ReadButton.Text = "Restore Settings";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // WriteButton
            // 
            this.WriteButton.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.WriteButton.Location = new System.Drawing.Point(942, 3);
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.Size = new System.Drawing.Size(122, 68);
            this.WriteButton.TabIndex = 21;
            this.WriteButton.Text = "Save Settings";
            this.WriteButton.UseVisualStyleBackColor = true;
            this.WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.MainPanel.AutoSize = true;
            this.MainPanel.BackColor = System.Drawing.Color.White;
            this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MainPanel.Location = new System.Drawing.Point(330, 77);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(734, 464);
            this.MainPanel.TabIndex = 23;
            // 
            // treeView
            // 
            this.treeView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.treeView.BackColor = System.Drawing.SystemColors.Window;
            this.treeView.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(10, 77);
            this.treeView.Name = "treeView";
            turboSelectionNode.Name = "Turbo Selection";
            turboSelectionNode.Text = "Turbo Selection";
            mapSensorNode.Name = "Node2";
            mapSensorNode.Text = "MAP Sensor";
            exhaustPressureNode.Name = "Node0";
            exhaustPressureNode.Text = "Exhaust Pressure Sensor";
            engineSpeedNode.Name = "Node3";
            engineSpeedNode.Text = "Engine Speed (RPMs)";
            controllerInputsNode.Name = "Node0";
            controllerInputsNode.Text = "Controller Inputs";
            variableRatioNode.Name = "Node0";
            variableRatioNode.Text = "Variable Ratio";
            driveBoostRatioNode.Name = "Node6";
            driveBoostRatioNode.Text = "Drive | Boost Ratio (Logic)";
            exhaustBrakeNode.Name = "Node9";
            exhaustBrakeNode.Text = "Exhaust Brake Control";
            coldStartNode.Name = "Node2";
            coldStartNode.Text = "Cold Start | Wet Stack Pre.";
            vgtControlLogicNode.Name = "Node5";
            vgtControlLogicNode.Text = "VGT Control Logic";
            inputVoltagesNode.Name = "Node0";
            inputVoltagesNode.Text = "Input Voltages";
            gaugesNode.Name = "Node10";
            gaugesNode.Text = "Gauges";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            turboSelectionNode,
            controllerInputsNode,
            vgtControlLogicNode,
            gaugesNode});
            this.treeView.Size = new System.Drawing.Size(317, 464);
            this.treeView.TabIndex = 22;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            // 
            // DataLogButton
            // 
            this.DataLogButton.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.DataLogButton.Location = new System.Drawing.Point(784, 543);
            this.DataLogButton.Name = "DataLogButton";
            this.DataLogButton.Size = new System.Drawing.Size(140, 28);
            this.DataLogButton.TabIndex = 24;
            this.DataLogButton.Text = "Start Data Log";
            this.DataLogButton.UseVisualStyleBackColor = true;
            this.DataLogButton.Click += new System.EventHandler(this.DataLogButton_Click);
            // 
            // ServiceLogsButton
            // 
            this.ServiceLogsButton.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.ServiceLogsButton.Location = new System.Drawing.Point(942, 543);
            this.ServiceLogsButton.Name = "ServiceLogsButton";
            this.ServiceLogsButton.Size = new System.Drawing.Size(122, 28);
            this.ServiceLogsButton.TabIndex = 25;
            this.ServiceLogsButton.Text = "Service Logs";
            this.ServiceLogsButton.UseVisualStyleBackColor = true;
            this.ServiceLogsButton.Click += new System.EventHandler(this.ServiceLogsButton_Click);
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImage = global::Turbonator.Properties.Resources.SOLROTIA_1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1074, 574);
            this.Controls.Add(this.ServiceLogsButton);
            this.Controls.Add(this.DataLogButton);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.WriteButton);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.FirmwareVersionLabel);
            this.Controls.Add(this.Software_Version_label);
            this.Controls.Add(this.VGTStatusbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ConnectButton);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Turbonator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainScreen_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainScreen_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox VGTStatusbox;
        private System.Windows.Forms.Label Software_Version_label;
        private System.Windows.Forms.Label FirmwareVersionLabel;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button WriteButton;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Button DataLogButton;
        private System.Windows.Forms.Button ServiceLogsButton;
    }
}
