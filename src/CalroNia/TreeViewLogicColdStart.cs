/*
 * Builds a settings page with two Off/On switches and three numbers. Each row reads its start
 * value from NModBus and writes every edit straight back, also setting MainScreen.Changedetected.
 */
namespace CalroNia
{
    using Banshee.nModbus4;

    /// <summary>
    /// Cold Start | Wet Stack Pre. settings.
    /// </summary>
    public class TreeViewLogicColdStart : TreeViewSettingsPage
    {
        public TreeViewLogicColdStart() : base("Cold Start | Wet Stack Pre.")
        {
            // A stored 0 shows Off and 1 shows On; a stored value above 1 still shows On.
            AddSwitch("Modbus_Banshee_Cold_Start_Enable", "Cold Start",
                () => NModBus.Modbus_Banshee_Cold_Start_Enable, value => NModBus.Modbus_Banshee_Cold_Start_Enable = value);
            AddSwitch("Modbus_Banshee_WetStack_Enable", "Wet Stack Prevention",
                () => NModBus.Modbus_Banshee_WetStack_Enable, value => NModBus.Modbus_Banshee_WetStack_Enable = value);
            // Whole numbers only, with 0 decimals and a step of 1. byte.MaxValue caps this entry
            // at 255, while the threshold below goes to 65535, and the (ushort) cast keeps the
            // whole value as typed.
            AddNumber("Modbus_Banshee_WetStack_Time_Min", "Wet Stack Time (Min)", byte.MaxValue, 0,
                () => NModBus.Modbus_Banshee_WetStack_Time_Min, value => NModBus.Modbus_Banshee_WetStack_Time_Min = (ushort)value);
            AddNumber("Modbus_Banshee_Exhuast_Warmup_Pressure", "Warm-up Pressure (PSI)", byte.MaxValue, 0,
                () => NModBus.Modbus_Banshee_Exhuast_Warmup_Pressure, value => NModBus.Modbus_Banshee_Exhuast_Warmup_Pressure = (ushort)value);
            AddNumber("Modbus_Banshee_Exhuast_Warmup_Threshold", "Warm-up Threshold", ushort.MaxValue, 0,
                () => NModBus.Modbus_Banshee_Exhuast_Warmup_Threshold, value => NModBus.Modbus_Banshee_Exhuast_Warmup_Threshold = (ushort)value);
        }
    }
}
