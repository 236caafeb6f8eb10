/*
 * Builds the exhaust brake settings page: switches, a two-item voltage range choice and numbers,
 * each written to its NModBus field on every edit.
 */
namespace CalroNia
{
    using Banshee.nModbus4;

    /// <summary>
    /// Exhaust Brake Control settings.
    /// </summary>
    public class TreeViewLogicExhuastBrakeControl : TreeViewSettingsPage
    {
        public TreeViewLogicExhuastBrakeControl() : base("Exhaust Brake Control")
        {
            AddNumber("Modbus_Banshee_EB_PID_Threshold", "Brake Threshold", byte.MaxValue, 0,
                () => NModBus.Modbus_Banshee_EB_PID_Threshold, value => NModBus.Modbus_Banshee_EB_PID_Threshold = (ushort)value);
            AddSwitch("Modbus_Banshee_EB_RPM_Bypass_Enable", "RPM Bypass",
                () => NModBus.Modbus_Banshee_EB_RPM_Bypass_Enable, value => NModBus.Modbus_Banshee_EB_RPM_Bypass_Enable = value);
            // Integer rows capped with ushort.MaxValue allow 0 to 65535; those capped with
            // byte.MaxValue stop at 255.
            AddNumber("Modbus_Banshee_EB_RPM_Trigger", "RPM Trigger", ushort.MaxValue, 0,
                () => NModBus.Modbus_Banshee_EB_RPM_Trigger, value => NModBus.Modbus_Banshee_EB_RPM_Trigger = (ushort)value);
            // The list index is what gets stored: "0 - 6 V" writes 0 and "3 - 4 V" writes 1.
            AddChoice("Modbus_Banshee_EB_Trigger_Voltage_Selection", "Trigger Voltage Range", new[] { "0 - 6 V", "3 - 4 V" },
                () => NModBus.Modbus_Banshee_EB_Trigger_Voltage_Selection, value => NModBus.Modbus_Banshee_EB_Trigger_Voltage_Selection = value);
            // These two rows pass the decimal unscaled. One decimal place gives a 0.1 V step up to
            // 25.5. Three decimal places give 0.001 V steps up to 65.535. The integer rows, by
            // contrast, are cast to ushort.
            AddNumber("Modbus_Banshee_EB_Trigger_Voltage", "Trigger Voltage (V)", 25.5m, 1,
                () => NModBus.Modbus_Banshee_EB_Trigger_Voltage, value => NModBus.Modbus_Banshee_EB_Trigger_Voltage = value);
            AddNumber("Modbus_Banshee_EB_Trigger_Voltage_DEC", "Trigger Voltage Fine (V)", 65.535m, 3,
                () => NModBus.Modbus_Banshee_EB_Trigger_Voltage_DEC, value => NModBus.Modbus_Banshee_EB_Trigger_Voltage_DEC = value);
            AddNumber("Modbus_Banshee_EB_Starting_Force", "Starting Force", byte.MaxValue, 0,
                () => NModBus.Modbus_Banshee_EB_Starting_Force, value => NModBus.Modbus_Banshee_EB_Starting_Force = (ushort)value);
            AddSwitch("Modbus_Banshee_EB_Knob_Inversion", "Knob Inversion",
                () => NModBus.Modbus_Banshee_EB_Knob_Inversion, value => NModBus.Modbus_Banshee_EB_Knob_Inversion = value);
        }
    }
}
