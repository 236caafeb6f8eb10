/*
 * Shows a second borderless travel-limit form that writes the same static NModBus span fields with
 * the same min/max clamping, and adds a calibration routine. Clicking Calibrate starts a
 * background thread that polls NModBus every 10 ms. Once the turbo select is 2 and the status
 * reads 4 or 6, the thread switches the mode to 2, then waits for status 4 to switch the mode to 1
 * and stop. Two static flags carry that progress between loop passes and are shared by all
 * instances of the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Banshee.nModbus4;

namespace Turbonator;

public class TreeViewTurboSelectionHeavyduty2 : Form
{
    private readonly char[] signs;
    /// <summary>
    /// Keeps the calibration loop running; the loop clears it itself when calibration finishes.
    /// </summary>
    public static bool TurboCalibrating;
    /// <summary>
    /// False while waiting for calibration to start, true while waiting for it to finish.
    /// </summary>
    public static bool Calibrating;
    public Thread CalibrationThread;
    private IContainer components;
    private Label label1;
    private Button button_Calibrate;
    private readonly NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;

    private GroupBox groupBox2;
    private Button Defultbutton;
    private Label Label_OperationSpan;
    private TextBox TextBox_MinTravel;
    private Label label2;
    private Label label6;
    private TextBox TextBox_MaxTravel;

    public TreeViewTurboSelectionHeavyduty2()
    {
        InitializeComponent();
        // Hidden right after layout; the click handler and its thread can run only while the
        // button is shown.
        button_Calibrate.Hide();
        signs = new[] { char.Parse(numberFormatInfo.NumberGroupSeparator) };
        TextBox_MinTravel.KeyPress += TextBoxKeyPress;
        TextBox_MaxTravel.KeyPress += TextBoxKeyPress;
        // Equal spans count as unset; the boxes and the stored spans fall back to 1 and 99.
        if (NModBus.Modbus_TurbonatorMaxSpan - NModBus.Modbus_TurbonatorMinSpan == 0)
        {
            TextBox_MinTravel.Text = "1";
            TextBox_MaxTravel.Text = "99";
            NModBus.Modbus_TurbonatorMinSpan = 1;
            NModBus.Modbus_TurbonatorMaxSpan = 99;
        }
        else
        {
            TextBox_MinTravel.Text = Convert.ToString(NModBus.Modbus_TurbonatorMinSpan);
            TextBox_MaxTravel.Text = Convert.ToString(NModBus.Modbus_TurbonatorMaxSpan);
        }

        // Example: stored spans 1 and 99 give "Operation Span: 98%".
        Label_OperationSpan.Text = @"Operation Span: " +
                                   Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) -
                                                    Convert.ToUInt16(TextBox_MinTravel.Text) + @"%");
    }

    private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
    {
        // Digits, the group separator and backspace (code 8) pass; any other key is swallowed.
        if (signs.Any(ch => e.KeyChar == ch) || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8) return;
        e.Handled = true;
    }

    private void button_Calibrate_Click(object sender, EventArgs e)
    {
        // Set before Start so the new thread's loop condition is already true when it begins.
        TurboCalibrating = true;
        // Each click creates a new thread, and the field keeps only the latest one.
        CalibrationThread = new Thread(CalibrateTurboThread);
        CalibrationThread.Start();
    }

    public void CalibrateTurboThread()
    {
        while (TurboCalibrating)
        {
            // Polls every 10 ms until TurboCalibrating goes false.
            Thread.Sleep(10);
            // The else below belongs to the inner if, so both phases run only while
            // ModbusTurboSelect is 2.
            if (NModBus.ModbusTurboSelect == 2)
                if (Calibrating == false)
                {
                    var workingvalue = NModBus.ModbusTurboStatus;
                    if (workingvalue == 4 || workingvalue == 6)
                    {
                        // Disabled from the polling thread for the length of the calibration.
                        button_Calibrate.Enabled = false;
                        if (NModBus.ModbusTurboMode != 2) NModBus.ModbusTurboMode = 2;
                        Calibrating = true;
                        // Pauses half a second after switching to mode 2 before the finish check
                        // starts.
                        Thread.Sleep(500);
                    }
                }
                else
                {
                    // The mode check keeps this from firing twice; finishing writes mode 1, ends
                    // the loop, and re-enables the button and resets the flag for a next run.
                    if (NModBus.ModbusTurboStatus == 4 && NModBus.ModbusTurboMode != 1)
                    {
                        NModBus.ModbusTurboMode = 1;
                        TurboCalibrating = false;
                        button_Calibrate.Enabled = true;
                        Calibrating = false;
                    }
                }
        }
    }

    private void Defultbutton_Click(object sender, EventArgs e)
    {
        TextBox_MinTravel.Text = "1";
        TextBox_MaxTravel.Text = "99";
        // Reads back the default texts so the boxes and the stored spans match.
        NModBus.Modbus_TurbonatorMinSpan = Convert.ToUInt16(TextBox_MinTravel.Text);
        NModBus.Modbus_TurbonatorMaxSpan = Convert.ToUInt16(TextBox_MaxTravel.Text);
        Label_OperationSpan.Text = @"Operation Span: " +
                                   Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) -
                                                    Convert.ToUInt16(TextBox_MinTravel.Text) + @"%");
    }

    /// <summary>
    /// Validated fires once focus leaves the box, so clamping runs once per edit, not on each key.
    /// </summary>
    private void TextBox_MinTravel_Validated(object sender, EventArgs e)
    {
        UpdateMinTravel();
    }

    public void UpdateMinTravel()
    {
        // An empty or unreadable box gets the stored value back; group separators are dropped.
        TextBox_MinTravel.Text =
            ushort.TryParse(TextBox_MinTravel.Text, NumberStyles.AllowThousands,
                            numberFormatInfo, out var min)
                ? Convert.ToString(min)
                : Convert.ToString(NModBus.Modbus_TurbonatorMinSpan);
        if (Convert.ToUInt16(TextBox_MinTravel.Text) < 0)
        {
            TextBox_MinTravel.Text = "0";
        }
        else if (Convert.ToUInt16(TextBox_MinTravel.Text) > Convert.ToUInt16(TextBox_MaxTravel.Text) - 10)
        {
            // Keeps min at least 10 below max: max 50 and a typed 45 give 40. A max under 10 gives
            // negative text, which the next line turns into 0.
            TextBox_MinTravel.Text = Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) - 10);
            if (Convert.ToInt32(TextBox_MinTravel.Text) < 0) TextBox_MinTravel.Text = "0";
        }

        NModBus.Modbus_TurbonatorMinSpan = Convert.ToUInt16(TextBox_MinTravel.Text);
        Label_OperationSpan.Text = @"Operation Span: " +
                                   Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) -
                                                    Convert.ToUInt16(TextBox_MinTravel.Text) + @"%");
    }

    private void TextBox_MaxTravel_Validated(object sender, EventArgs e)
    {
        UpdateMaxTravel();
    }

    public void UpdateMaxTravel()
    {
        // Empty or unreadable text falls back to the stored maximum.
        TextBox_MaxTravel.Text =
            ushort.TryParse(TextBox_MaxTravel.Text, NumberStyles.AllowThousands,
                            numberFormatInfo, out var max)
                ? Convert.ToString(max)
                : Convert.ToString(NModBus.Modbus_TurbonatorMaxSpan);
        // With min 95, a typed 80 becomes 105 and is capped at 100, leaving a span of 5.
        if (Convert.ToUInt16(TextBox_MaxTravel.Text) < Convert.ToUInt16(TextBox_MinTravel.Text) + 10)
        {
            TextBox_MaxTravel.Text = Convert.ToString(Convert.ToUInt16(TextBox_MinTravel.Text) + 10);
            if (Convert.ToUInt16(TextBox_MaxTravel.Text) > 100) TextBox_MaxTravel.Text = "100";
        }
        else if (Convert.ToUInt16(TextBox_MaxTravel.Text) > 100)
        {
            TextBox_MaxTravel.Text = "100";
        }

        // Written only after clamping, so this method never stores the raw text.
        NModBus.Modbus_TurbonatorMaxSpan = Convert.ToUInt16(TextBox_MaxTravel.Text);
        Label_OperationSpan.Text = @"Operation Span: " +
                                   Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) -
                                                    Convert.ToUInt16(TextBox_MinTravel.Text) + @"%");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        label1 = new Label();
        button_Calibrate = new Button();
        groupBox2 = new GroupBox();
        Defultbutton = new Button();
        Label_OperationSpan = new Label();
        TextBox_MinTravel = new TextBox();
        label2 = new Label();
        label6 = new Label();
        TextBox_MaxTravel = new TextBox();
        groupBox2.SuspendLayout();
        SuspendLayout();
        label1.AutoSize = true;
        label1.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
        label1.Location = new Point(203, 9);
        label1.Name = "label1";
        label1.Size = new Size(302, 25);
        label1.TabIndex = 0;
        label1.Text = "Heavy Duty Turbonator Actuator 2";
        button_Calibrate.Location = new Point(575, 310);
        button_Calibrate.Name = "button_Calibrate";
        button_Calibrate.Size = new Size(123, 49);
        button_Calibrate.TabIndex = 2;
        button_Calibrate.Text = "Calibrate Actuator";
        button_Calibrate.UseVisualStyleBackColor = true;
        button_Calibrate.Click += button_Calibrate_Click;
        groupBox2.Controls.Add(Defultbutton);
        groupBox2.Controls.Add(Label_OperationSpan);
        groupBox2.Controls.Add(TextBox_MinTravel);
        groupBox2.Controls.Add(label2);
        groupBox2.Controls.Add(label6);
        groupBox2.Controls.Add(TextBox_MaxTravel);
        groupBox2.Font = new Font("Bernard MT Condensed", 15.75F);
        groupBox2.Location = new Point(12, 68);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new Size(260, 261);
        groupBox2.TabIndex = 360;
        groupBox2.TabStop = false;
        groupBox2.Text = "Actuator Travel Adjustment";
        Defultbutton.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
        Defultbutton.Location = new Point(43, 199);
        Defultbutton.Name = "Defultbutton";
        Defultbutton.Size = new Size(171, 35);
        Defultbutton.TabIndex = 358;
        Defultbutton.Text = "Set Default";
        Defultbutton.UseVisualStyleBackColor = true;
        Defultbutton.Click += Defultbutton_Click;
        Label_OperationSpan.AutoSize = true;
        Label_OperationSpan.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
        Label_OperationSpan.Location = new Point(16, 158);
        Label_OperationSpan.Name = "Label_OperationSpan";
        Label_OperationSpan.Size = new Size(150, 25);
        Label_OperationSpan.TabIndex = 357;
        Label_OperationSpan.Text = "Operation Span:";
        TextBox_MinTravel.BackColor = SystemColors.Window;
        TextBox_MinTravel.Font = new Font("Arial", 18F);
        TextBox_MinTravel.Location = new Point(17, 52);
        TextBox_MinTravel.MaxLength = 3;
        TextBox_MinTravel.Name = "TextBox_MinTravel";
        TextBox_MinTravel.Size = new Size(108, 35);
        TextBox_MinTravel.TabIndex = 353;
        TextBox_MinTravel.Text = "0";
        TextBox_MinTravel.TextAlign = HorizontalAlignment.Center;
        TextBox_MinTravel.Validated += TextBox_MinTravel_Validated;
        label2.AutoSize = true;
        label2.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
        label2.Location = new Point(131, 110);
        label2.Name = "label2";
        label2.Size = new Size(122, 25);
        label2.TabIndex = 356;
        label2.Text = "Max Position";
        label6.AutoSize = true;
        label6.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
        label6.Location = new Point(131, 57);
        label6.Name = "label6";
        label6.Size = new Size(118, 25);
        label6.TabIndex = 355;
        label6.Text = "Min Position";
        TextBox_MaxTravel.BackColor = SystemColors.Window;
        TextBox_MaxTravel.Font = new Font("Arial", 18F);
        TextBox_MaxTravel.Location = new Point(17, 105);
        TextBox_MaxTravel.MaxLength = 3;
        TextBox_MaxTravel.Name = "TextBox_MaxTravel";
        TextBox_MaxTravel.Size = new Size(108, 35);
        TextBox_MaxTravel.TabIndex = 354;
        TextBox_MaxTravel.Text = "0";
        TextBox_MaxTravel.TextAlign = HorizontalAlignment.Center;
        TextBox_MaxTravel.Validated += TextBox_MaxTravel_Validated;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        ClientSize = new Size(710, 371);
        Controls.Add(groupBox2);
        Controls.Add(button_Calibrate);
        Controls.Add(label1);
        FormBorderStyle = FormBorderStyle.None;
        Name = "TreeViewTurboSelectionHeavyduty2";
        Text = "TreeViewTurboSelectionHeavyduty2";
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
