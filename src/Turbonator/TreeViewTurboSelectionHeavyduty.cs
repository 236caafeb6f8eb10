/*
 * Shows a borderless settings form for the heavy duty actuator's travel limits, which are kept as
 * two whole numbers in the static NModBus span fields. The constructor loads those fields into the
 * Min and Max boxes. A key filter limits typing to digits, the group separator and backspace.
 * Leaving a box runs its Update method, which parses the text, clamps it against the other box and
 * writes the result back to NModBus. Set Default restores 1 and 99, and after every change the
 * span label shows max minus min as a percentage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Banshee.nModbus4;

namespace Turbonator;

public class TreeViewTurboSelectionHeavyduty : Form
{
    /// <summary>
    /// Holds only the culture's group separator, so the key filter lets it through along with
    /// digits.
    /// </summary>
    private readonly char[] signs;
    private IContainer components;
    private GroupBox groupBox2;
    private Label Label_OperationSpan;
    private TextBox TextBox_MinTravel;
    private Label label2;
    private Label label6;
    private TextBox TextBox_MaxTravel;
    private Label label1;
    private Button Defultbutton;

    /// <summary>
    /// Read once per form; it supplies both the separator the key filter allows and the culture the
    /// Update methods parse with.
    /// </summary>
    private readonly NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;

    public TreeViewTurboSelectionHeavyduty()
    {
        InitializeComponent();
        // char.Parse needs the separator to be exactly one character.
        signs = new[] { char.Parse(numberFormatInfo.NumberGroupSeparator) };
        TextBox_MinTravel.KeyPress += TextBoxKeyPress;
        TextBox_MaxTravel.KeyPress += TextBoxKeyPress;
        // Equal min and max spans are treated as unset, so the boxes and the stored spans start at
        // 1 and 99, as Set Default sets them.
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

        // Example: stored spans 20 and 80 give "Operation Span: 60%".
        Label_OperationSpan.Text = @"Operation Span: " +
                                   Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) -
                                                    Convert.ToUInt16(TextBox_MinTravel.Text) + @"%");
    }

    private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
    {
        // Digits, the group separator and backspace (code 8) pass; any other key is marked handled
        // so the box never shows it.
        if (signs.Any(ch => e.KeyChar == ch) || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8) return;
        e.Handled = true;
    }

    private void Defultbutton_Click(object sender, EventArgs e)
    {
        TextBox_MinTravel.Text = "1";
        TextBox_MaxTravel.Text = "99";
        // The stored spans are read back from the box texts, so they match what the boxes show.
        NModBus.Modbus_TurbonatorMinSpan = Convert.ToUInt16(TextBox_MinTravel.Text);
        NModBus.Modbus_TurbonatorMaxSpan = Convert.ToUInt16(TextBox_MaxTravel.Text);
        Label_OperationSpan.Text = @"Operation Span: " +
                                   Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) -
                                                    Convert.ToUInt16(TextBox_MinTravel.Text) + @"%");
    }

    /// <summary>
    /// Validated runs after focus leaves the box, so clamping happens once per edit rather than on
    /// each key.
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
            // Keeps min at least 10 below max: with max 99, a typed 95 becomes 89. The subtraction
            // is int arithmetic, so a max under 10 gives negative text, which the next line turns
            // into 0.
            TextBox_MinTravel.Text = Convert.ToString(Convert.ToUInt16(TextBox_MaxTravel.Text) - 10);
            if (Convert.ToInt32(TextBox_MinTravel.Text) < 0) TextBox_MinTravel.Text = "0";
        }

        // Stored only after clamping; the label then shows the new span.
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
        // Same fallback as for the minimum: empty or unreadable text gets the stored maximum back,
        // and group separators are dropped.
        TextBox_MaxTravel.Text =
            ushort.TryParse(TextBox_MaxTravel.Text, NumberStyles.AllowThousands,
                            numberFormatInfo, out var max)
                ? Convert.ToString(max)
                : Convert.ToString(NModBus.Modbus_TurbonatorMaxSpan);
        // Max is kept at least 10 above min and at most 100: with min 95, a typed 50 becomes 105
        // and is then capped at 100, leaving a span of 5.
        if (Convert.ToUInt16(TextBox_MaxTravel.Text) < Convert.ToUInt16(TextBox_MinTravel.Text) + 10)
        {
            TextBox_MaxTravel.Text = Convert.ToString(Convert.ToUInt16(TextBox_MinTravel.Text) + 10);
            if (Convert.ToUInt16(TextBox_MaxTravel.Text) > 100) TextBox_MaxTravel.Text = "100";
        }
        else if (Convert.ToUInt16(TextBox_MaxTravel.Text) > 100)
        {
            TextBox_MaxTravel.Text = "100";
        }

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
        groupBox2 = new GroupBox();
        Defultbutton = new Button();
        Label_OperationSpan = new Label();
        TextBox_MinTravel = new TextBox();
        label2 = new Label();
        label6 = new Label();
        TextBox_MaxTravel = new TextBox();
        label1 = new Label();
        groupBox2.SuspendLayout();
        SuspendLayout();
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
        groupBox2.TabIndex = 359;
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
        label1.AutoSize = true;
        label1.Font = new Font("Arial Narrow", 15.75F, FontStyle.Bold);
        label1.Location = new Point(203, 9);
        label1.Name = "label1";
        label1.Size = new Size(287, 25);
        label1.TabIndex = 358;
        label1.Text = "Heavy Duty Turbonator Actuator";
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        ClientSize = new Size(710, 371);
        Controls.Add(groupBox2);
        Controls.Add(label1);
        FormBorderStyle = FormBorderStyle.None;
        Name = "TreeViewTurboSelectionHeavyduty";
        Text = "TreeViewTurboSelectionHeavyduty";
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
