namespace CalroNia
{
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    partial class TreeViewSafetyEngineSpeed
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Render disposes the form without a close, so FormClosing's removal may not run.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= this.SystemEvents_UserPreferenceChanged;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Table2_VGT4 = new System.Windows.Forms.TextBox();
            this.Table2_VGT7 = new System.Windows.Forms.TextBox();
            this.Table2_VGT6 = new System.Windows.Forms.TextBox();
            this.Table2_VGT5 = new System.Windows.Forms.TextBox();
            this.Table2_VGT10 = new System.Windows.Forms.TextBox();
            this.Table2_VGT2 = new System.Windows.Forms.TextBox();
            this.Table2_VGT9 = new System.Windows.Forms.TextBox();
            this.Table2_VGT8 = new System.Windows.Forms.TextBox();
            this.Table2_VGT3 = new System.Windows.Forms.TextBox();
            this.Table2_VGT1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Table2_EngineSpeed4 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed7 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed6 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed5 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed10 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed2 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed9 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed8 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed3 = new System.Windows.Forms.TextBox();
            this.Table2_EngineSpeed1 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Enable_EngineTableCB = new System.Windows.Forms.CheckBox();
            this.Table1Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Table1Chart)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Table2_VGT4);
            this.groupBox2.Controls.Add(this.Table2_VGT7);
            this.groupBox2.Controls.Add(this.Table2_VGT6);
            this.groupBox2.Controls.Add(this.Table2_VGT5);
            this.groupBox2.Controls.Add(this.Table2_VGT10);
            this.groupBox2.Controls.Add(this.Table2_VGT2);
            this.groupBox2.Controls.Add(this.Table2_VGT9);
            this.groupBox2.Controls.Add(this.Table2_VGT8);
            this.groupBox2.Controls.Add(this.Table2_VGT3);
            this.groupBox2.Controls.Add(this.Table2_VGT1);
            this.groupBox2.Font = new System.Drawing.Font("Bernard MT Condensed", 15.75F);
            this.groupBox2.Location = new System.Drawing.Point(265, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 218);
            this.groupBox2.TabIndex = 295;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Turbo Position";
            // 
            // Table2_VGT4
            // 
            this.Table2_VGT4.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT4.Location = new System.Drawing.Point(14, 136);
            this.Table2_VGT4.MaxLength = 3;
            this.Table2_VGT4.Name = "Table2_VGT4";
            this.Table2_VGT4.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT4.TabIndex = 283;
            this.Table2_VGT4.Text = "0";
            this.Table2_VGT4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT4.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT7
            // 
            this.Table2_VGT7.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT7.Location = new System.Drawing.Point(128, 66);
            this.Table2_VGT7.MaxLength = 3;
            this.Table2_VGT7.Name = "Table2_VGT7";
            this.Table2_VGT7.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT7.TabIndex = 282;
            this.Table2_VGT7.Text = "0";
            this.Table2_VGT7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT7.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT6
            // 
            this.Table2_VGT6.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT6.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT6.Location = new System.Drawing.Point(128, 31);
            this.Table2_VGT6.MaxLength = 3;
            this.Table2_VGT6.Name = "Table2_VGT6";
            this.Table2_VGT6.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT6.TabIndex = 281;
            this.Table2_VGT6.Text = "0";
            this.Table2_VGT6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT6.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT5
            // 
            this.Table2_VGT5.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT5.Location = new System.Drawing.Point(14, 171);
            this.Table2_VGT5.MaxLength = 3;
            this.Table2_VGT5.Name = "Table2_VGT5";
            this.Table2_VGT5.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT5.TabIndex = 280;
            this.Table2_VGT5.Text = "0";
            this.Table2_VGT5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT5.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT10
            // 
            this.Table2_VGT10.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT10.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT10.Location = new System.Drawing.Point(128, 171);
            this.Table2_VGT10.MaxLength = 3;
            this.Table2_VGT10.Name = "Table2_VGT10";
            this.Table2_VGT10.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT10.TabIndex = 279;
            this.Table2_VGT10.Text = "0";
            this.Table2_VGT10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT10.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT2
            // 
            this.Table2_VGT2.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT2.Location = new System.Drawing.Point(14, 66);
            this.Table2_VGT2.MaxLength = 3;
            this.Table2_VGT2.Name = "Table2_VGT2";
            this.Table2_VGT2.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT2.TabIndex = 278;
            this.Table2_VGT2.Text = "0";
            this.Table2_VGT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT2.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT9
            // 
            this.Table2_VGT9.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT9.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT9.Location = new System.Drawing.Point(128, 136);
            this.Table2_VGT9.MaxLength = 3;
            this.Table2_VGT9.Name = "Table2_VGT9";
            this.Table2_VGT9.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT9.TabIndex = 277;
            this.Table2_VGT9.Text = "0";
            this.Table2_VGT9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT9.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT8
            // 
            this.Table2_VGT8.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT8.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT8.Location = new System.Drawing.Point(128, 101);
            this.Table2_VGT8.MaxLength = 3;
            this.Table2_VGT8.Name = "Table2_VGT8";
            this.Table2_VGT8.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT8.TabIndex = 276;
            this.Table2_VGT8.Text = "0";
            this.Table2_VGT8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT8.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT3
            // 
            this.Table2_VGT3.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT3.Location = new System.Drawing.Point(14, 101);
            this.Table2_VGT3.MaxLength = 3;
            this.Table2_VGT3.Name = "Table2_VGT3";
            this.Table2_VGT3.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT3.TabIndex = 275;
            this.Table2_VGT3.Text = "0";
            this.Table2_VGT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT3.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_VGT1
            // 
            this.Table2_VGT1.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_VGT1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_VGT1.Location = new System.Drawing.Point(14, 31);
            this.Table2_VGT1.MaxLength = 3;
            this.Table2_VGT1.Name = "Table2_VGT1";
            this.Table2_VGT1.Size = new System.Drawing.Size(108, 35);
            this.Table2_VGT1.TabIndex = 274;
            this.Table2_VGT1.Text = "0";
            this.Table2_VGT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_VGT1.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed4);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed7);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed6);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed5);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed10);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed2);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed9);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed8);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed3);
            this.groupBox1.Controls.Add(this.Table2_EngineSpeed1);
            this.groupBox1.Font = new System.Drawing.Font("Bernard MT Condensed", 15.75F);
            this.groupBox1.Location = new System.Drawing.Point(10, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 218);
            this.groupBox1.TabIndex = 294;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Engine Speed";
            // 
            // Table2_EngineSpeed4
            // 
            this.Table2_EngineSpeed4.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed4.Location = new System.Drawing.Point(15, 136);
            this.Table2_EngineSpeed4.MaxLength = 4;
            this.Table2_EngineSpeed4.Name = "Table2_EngineSpeed4";
            this.Table2_EngineSpeed4.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed4.TabIndex = 283;
            this.Table2_EngineSpeed4.Text = "0";
            this.Table2_EngineSpeed4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed4.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed7
            // 
            this.Table2_EngineSpeed7.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed7.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed7.Location = new System.Drawing.Point(129, 66);
            this.Table2_EngineSpeed7.MaxLength = 4;
            this.Table2_EngineSpeed7.Name = "Table2_EngineSpeed7";
            this.Table2_EngineSpeed7.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed7.TabIndex = 282;
            this.Table2_EngineSpeed7.Text = "0";
            this.Table2_EngineSpeed7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed7.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed6
            // 
            this.Table2_EngineSpeed6.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed6.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed6.Location = new System.Drawing.Point(129, 31);
            this.Table2_EngineSpeed6.MaxLength = 4;
            this.Table2_EngineSpeed6.Name = "Table2_EngineSpeed6";
            this.Table2_EngineSpeed6.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed6.TabIndex = 281;
            this.Table2_EngineSpeed6.Text = "0";
            this.Table2_EngineSpeed6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed6.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed5
            // 
            this.Table2_EngineSpeed5.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed5.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed5.Location = new System.Drawing.Point(15, 171);
            this.Table2_EngineSpeed5.MaxLength = 4;
            this.Table2_EngineSpeed5.Name = "Table2_EngineSpeed5";
            this.Table2_EngineSpeed5.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed5.TabIndex = 280;
            this.Table2_EngineSpeed5.Text = "0";
            this.Table2_EngineSpeed5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed5.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed10
            // 
            this.Table2_EngineSpeed10.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed10.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed10.Location = new System.Drawing.Point(129, 171);
            this.Table2_EngineSpeed10.MaxLength = 4;
            this.Table2_EngineSpeed10.Name = "Table2_EngineSpeed10";
            this.Table2_EngineSpeed10.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed10.TabIndex = 279;
            this.Table2_EngineSpeed10.Text = "0";
            this.Table2_EngineSpeed10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed10.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed2
            // 
            this.Table2_EngineSpeed2.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed2.Location = new System.Drawing.Point(15, 66);
            this.Table2_EngineSpeed2.MaxLength = 4;
            this.Table2_EngineSpeed2.Name = "Table2_EngineSpeed2";
            this.Table2_EngineSpeed2.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed2.TabIndex = 278;
            this.Table2_EngineSpeed2.Text = "0";
            this.Table2_EngineSpeed2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed2.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed9
            // 
            this.Table2_EngineSpeed9.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed9.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed9.Location = new System.Drawing.Point(129, 136);
            this.Table2_EngineSpeed9.MaxLength = 4;
            this.Table2_EngineSpeed9.Name = "Table2_EngineSpeed9";
            this.Table2_EngineSpeed9.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed9.TabIndex = 277;
            this.Table2_EngineSpeed9.Text = "0";
            this.Table2_EngineSpeed9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed9.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed8
            // 
            this.Table2_EngineSpeed8.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed8.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed8.Location = new System.Drawing.Point(129, 101);
            this.Table2_EngineSpeed8.MaxLength = 4;
            this.Table2_EngineSpeed8.Name = "Table2_EngineSpeed8";
            this.Table2_EngineSpeed8.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed8.TabIndex = 276;
            this.Table2_EngineSpeed8.Text = "0";
            this.Table2_EngineSpeed8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed8.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed3
            // 
            this.Table2_EngineSpeed3.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed3.Location = new System.Drawing.Point(15, 101);
            this.Table2_EngineSpeed3.MaxLength = 4;
            this.Table2_EngineSpeed3.Name = "Table2_EngineSpeed3";
            this.Table2_EngineSpeed3.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed3.TabIndex = 275;
            this.Table2_EngineSpeed3.Text = "0";
            this.Table2_EngineSpeed3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed3.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // Table2_EngineSpeed1
            // 
            this.Table2_EngineSpeed1.BackColor = System.Drawing.SystemColors.Window;
            this.Table2_EngineSpeed1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Table2_EngineSpeed1.Location = new System.Drawing.Point(15, 31);
            this.Table2_EngineSpeed1.MaxLength = 4;
            this.Table2_EngineSpeed1.Name = "Table2_EngineSpeed1";
            this.Table2_EngineSpeed1.Size = new System.Drawing.Size(108, 35);
            this.Table2_EngineSpeed1.TabIndex = 274;
            this.Table2_EngineSpeed1.Text = "0";
            this.Table2_EngineSpeed1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Table2_EngineSpeed1.Validated += new System.EventHandler(this.Table2_EngineSpeed_Validated);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Enable_EngineTableCB);
            this.groupBox4.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(520, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(199, 75);
            this.groupBox4.TabIndex = 297;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Enable Table";
            // 
            // Enable_EngineTableCB
            // 
            this.Enable_EngineTableCB.AutoSize = true;
            this.Enable_EngineTableCB.Location = new System.Drawing.Point(6, 35);
            this.Enable_EngineTableCB.Name = "Enable_EngineTableCB";
            this.Enable_EngineTableCB.Size = new System.Drawing.Size(172, 29);
            this.Enable_EngineTableCB.TabIndex = 0;
            this.Enable_EngineTableCB.Text = "Enable || Disable";
            this.Enable_EngineTableCB.UseVisualStyleBackColor = true;
            this.Enable_EngineTableCB.CheckedChanged += new System.EventHandler(this.Enable_EngineTableCB_CheckedChanged);
            // 
            // Table1Chart
            // 
            this.Table1Chart.BackColor = System.Drawing.SystemColors.Control;
            this.Table1Chart.BackImageTransparentColor = System.Drawing.SystemColors.Control;
            this.Table1Chart.BackSecondaryColor = System.Drawing.SystemColors.Control;
            this.Table1Chart.BorderlineColor = System.Drawing.SystemColors.Control;
            chartArea1.Name = "Area";
            this.Table1Chart.ChartAreas.Add(chartArea1);
            legend1.AutoFitMinFontSize = 9;
            legend1.BackColor = System.Drawing.SystemColors.Control;
            legend1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.Table1Chart.Legends.Add(legend1);
            this.Table1Chart.Location = new System.Drawing.Point(-38, 226);
            this.Table1Chart.Name = "Table1Chart";
            series1.BorderWidth = 5;
            series1.ChartArea = "Area";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.LabelBackColor = System.Drawing.SystemColors.Control;
            series1.LabelBorderColor = System.Drawing.SystemColors.Control;
            series1.Legend = "Legend1";
            series1.Name = "VGT Position";
            this.Table1Chart.Series.Add(series1);
            this.Table1Chart.Size = new System.Drawing.Size(782, 246);
            this.Table1Chart.TabIndex = 294;
            this.Table1Chart.Text = "Table1Chart";
            // 
            // TreeViewSafetyEngineSpeed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 464);
            this.Controls.Add(this.Table1Chart);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TreeViewSafetyEngineSpeed";
            this.Text = "LogicTabel2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeViewSafetyEngineSpeed_FormClosing);
            this.Load += new System.EventHandler(this.TreeViewLogicTabel2_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Table1Chart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox Table2_VGT4;
        private System.Windows.Forms.TextBox Table2_VGT7;
        private System.Windows.Forms.TextBox Table2_VGT6;
        private System.Windows.Forms.TextBox Table2_VGT5;
        private System.Windows.Forms.TextBox Table2_VGT10;
        private System.Windows.Forms.TextBox Table2_VGT2;
        private System.Windows.Forms.TextBox Table2_VGT9;
        private System.Windows.Forms.TextBox Table2_VGT8;
        private System.Windows.Forms.TextBox Table2_VGT3;
        private System.Windows.Forms.TextBox Table2_VGT1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Table2_EngineSpeed4;
        private System.Windows.Forms.TextBox Table2_EngineSpeed7;
        private System.Windows.Forms.TextBox Table2_EngineSpeed6;
        private System.Windows.Forms.TextBox Table2_EngineSpeed5;
        private System.Windows.Forms.TextBox Table2_EngineSpeed10;
        private System.Windows.Forms.TextBox Table2_EngineSpeed2;
        private System.Windows.Forms.TextBox Table2_EngineSpeed9;
        private System.Windows.Forms.TextBox Table2_EngineSpeed8;
        private System.Windows.Forms.TextBox Table2_EngineSpeed3;
        private System.Windows.Forms.TextBox Table2_EngineSpeed1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox Enable_EngineTableCB;
        private Chart Table1Chart;
    }
}
