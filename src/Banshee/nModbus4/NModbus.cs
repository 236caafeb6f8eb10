/*
 * Polls one Modbus serial slave at address 21 through the shared IModbusSerialMaster and mirrors
 * its holding registers into public static fields that the rest of the program reads and sets.
 * Pull_Modbus loops while BansheeConnected is true. Each pass reads registers 0 to 124 in one
 * request and decodes the live readings, many of them as two 8-bit values per register with the
 * low byte first. It then acts on flags other code sets: ReadMobusSettings copies the
 * configuration registers into fields once, and WriteMobusSettings packs those fields back into
 * registers one write at a time and then asks for a read-back. master must be open and
 * BansheeConnected true before the call, and any exception clears BansheeConnected and ends the
 * loop.
 */
namespace Banshee.nModbus4
{
    using System;
    using Modbus.Device;
    using System.Threading;
    using static Banshee.Program;
    /// <summary>
    /// All state lives in static fields that the polling loop and other code share. A pass assigns
    /// them one at a time as it decodes the snapshot.
    /// </summary>
    class NModBus
    {

        /// <summary>
        /// Must be assigned and connected before Pull_Modbus runs. Every read and write in this
        /// file goes through it to slave address 21.
        /// </summary>
        public static Modbus.Device.IModbusSerialMaster master;
        /// <summary>
        /// Raw bytes from registers 41 to 44, refreshed each pass: odd-numbered fields take a
        /// register's low byte and even-numbered fields take the same register's high byte.
        /// </summary>
        public static ushort ModbusTurbo2RxByte1;
        public static ushort ModbusTurbo2RxByte2;
        public static ushort ModbusTurbo2RxByte3;
        public static ushort ModbusTurbo2RxByte4;
        public static ushort ModbusTurbo2RxByte5;
        public static ushort ModbusTurbo2RxByte6;
        public static ushort ModbusTurbo2RxByte7;
        public static ushort ModbusTurbo2RxByte8;
        public static ushort TxJ1939LowByte;
        public static ushort TxJ1939HighByte;
        public static ushort RxJ1939LowByte;
        public static ushort RxJ1939HighByte;
        public static bool resetToDefault = false;
        public static ushort ModbusSubsystem = 0;
        public static ushort ModbusTurboSelect = 0;
        /// <summary>
        /// Pushed to register 2 by the end of each pass whenever the device's value differs, so
        /// assigning this field is enough to request a new mode.
        /// </summary>
        public static ushort ModbusTurboMode = 0;            //Operating State
        /// <summary>
        /// Register 25 divided by 1000, so a raw 2045 reads as 2.045.
        /// </summary>
        public static double ModbusFirmware = 0.00;
        /// <summary>
        /// Low byte of register 80. It starts at 1, is replaced by the first settings read, and is
        /// forced to 8 by the default-reset branch.
        /// </summary>
        public static ushort ModbusBoostSensorvalue = 1;

        public static decimal ModbusInput1_Voltage = 0;           //RX Transmit of input1_Voltage
        public static ushort Modbus_Banshee_Wastegate_Enable = 0;        //TX Transmit Wastegate Enable or disable (Banshee ECU)
        public static ushort Modbus_Banshee_Wastegate_Threshold = 0;            //TX Transmit Wastegate threshold (Banshee ECU)
        public static ushort Modbus_Banshee_Input_5_PPR = 0;                    //TX Banshee input 5 PPR
        public static ushort Modbus_Banshee_Input_5_UpDownR = 0;                //TX Banshee input 5 UP/down mode
        public static ushort Modbus_Banshee_Input_5_HighLow = 0;                //TX Banshee input 5 mode high/low
        public static ushort Modbus_Banshee_Input_6_PPR = 0;
        public static ushort Modbus_Banshee_Input_6_UpDownR = 0;
        public static ushort Modbus_Banshee_Input_6_HighLow = 0;
        public static ushort Modbus_TurbonatorMinSpan = 0;              //TX Turbonator min hub span
        public static ushort Modbus_TurbonatorMaxSpan = 0;              //TX Turbonator max hub span
        public static ushort Modbus_Banshee_EB_PID_Threshold = 0;          //TX Enginebrake tolerance (Banshee ECU)
        public static ushort Modbus_Banshee_EB_RPM_Bypass_Enable = 0;            //TX Enginebrake bypass by rpm
        public static ushort Modbus_Banshee_EB_RPM_Trigger = 0;                  //TX Enginebrake RPM trigger limit (it must have bypass RPM enable on)
        public static ushort Modbus_Banshee_EB_Trigger_Voltage_Selection = 0;            //TX Selection between 0-->6 and 3-->4 volts for triggering EB
        public static ushort Modbus_Banshee_EB_Starting_Force = 0;              //TX Enginebrake fast start (applies max dc for a brief time when EB is activated)
        /// <summary>
        /// Tenths of a volt from the high byte of register 89: raw 45 reads as 4.5. On write it is
        /// multiplied by 10 and shifted into the high byte, so anything above 25.5 no longer fits
        /// and the conversion throws.
        /// </summary>
        public static decimal Modbus_Banshee_EB_Trigger_Voltage = 0;             //TX Banshee input 5 voltage trigger EB on
        public static decimal ModbusInput3_Voltage = 0;           //RX
        /// <summary>
        /// Set by Pull_Modbus after its first pass that completes without an exception; nothing in
        /// this method clears it again.
        /// </summary>
        public static bool Enable_Buttons = false;
        public static ushort Modbus_Banshee_EB_Knob_Inversion = 0;                  //TX Enginebrake control knob inversion
        public static ushort Modbus_Banshee_Cold_Start_Enable = 0;           //TX Cold Start delay enable or disable
        public static ushort Modbus_Banshee_EnableTorqueConverter = 0;      //TX Enable Torque Converter Lockup or disable.

        public static ushort Modbus_Banshee_Output1_Enable = 0;   //TX Misc Outputs settings
        public static ushort Modbus_Banshee_Output1_Subselection = 0;
        public static ushort Modbus_Banshee_Output2_Enable = 0;  //TX
        public static ushort Modbus_Banshee_Output2_Subselection = 0;
        public static ushort Modbus_Banshee_Output3_Enable = 0;   //TX
        public static ushort Modbus_Banshee_Output3_Subselection = 0;
        public static ushort Modbus_Banshee_Output4_Enable = 0;   //TX
        public static ushort Modbus_Banshee_Output4_Subselection = 0;
        /// <summary>
        /// Commanded position is the low byte and feedback position is the high byte of register
        /// 26, each 0 to 255.
        /// </summary>
        public static double ModbusTurboCommandedPosition = 0.00;
        public static double ModbusTurboFeedbackPosition = 0.00;
        public static ushort ModbusTurboRxStatusError = 0;
        public static ushort ModbusTurboStatus = 0;

        public static ushort ModbusTurboTempF = 0;
        public static ushort ModbusTurboTempC = 0;
        public static ushort ModbusTurboLoadPercent = 0;
        public static ushort ModbusTurboError2Lo = 0;
        public static ushort ModbusTurboError2Hi = 0;
        public static ushort ModbusTQLocked = 0;
        /// <summary>
        /// Rebuilt from the two error bytes of register 30: high 0x12 and low 0x34 give 0x1234,
        /// which is 4660.
        /// </summary>
        public static uint ModbusTurboError2 = 0;
        public static ushort ModbusCPUtempF = 0;
        public static ushort ModbusCPUtempC = 0;
        /// <summary>
        /// Low byte of register 35 in tenths of a volt, so 138 gives 13.8.
        /// </summary>
        public static double ModbusSystemVoltage = 0.00;
        public static ushort ModbusBoostPSI = 0;
        public static decimal ModbusBoostBar = 0;
        public static ushort ModbusDrivePressurePSI = 0;
        public static decimal ModbusDrivePressureBar = 0;
        public static ushort ModbusEngineRPM = 0;
        /// <summary>
        /// 32-bit value built from register 109 as the high word and register 108 as the low word.
        /// </summary>
        public static uint ModbusTurbineRPM = 0;

        /// <summary>
        /// Starts at 1, becomes the high byte of register 82 after a settings read, and is set to 9
        /// by the default-reset branch.
        /// </summary>
        public static ushort Modbus_Banshee_Exhuast_Sensor_Sel = 1;
        public static ushort Modbus_Table2_Enable;
        public static ushort Modbus_Table1_Enable; //deactivated in software
        public static ushort Modbus_Vehicle_ENG_SPD_Sel;
        public static ushort Modbus_Turbine_Speed_Sel;
        public static ushort Modbus_VGT_SweepEnable;                        //Deactivated
        public static ushort Modbus_VGT_SweepRun;                           //Deactivated


        /// <summary>
        /// These start as 0 to 9 and keep those values until the first settings read replaces them
        /// with the low and high bytes of registers 50 to 54.
        /// </summary>
        public static ushort Modbus_Table1_Boost_PSI_1 = 0;     //TX Table1
        public static ushort Modbus_Table1_Boost_PSI_2 = 1;
        public static ushort Modbus_Table1_Boost_PSI_3 = 2;
        public static ushort Modbus_Table1_Boost_PSI_4 = 3;
        public static ushort Modbus_Table1_Boost_PSI_5 = 4;
        public static ushort Modbus_Table1_Boost_PSI_6 = 5;
        public static ushort Modbus_Table1_Boost_PSI_7 = 6;
        public static ushort Modbus_Table1_Boost_PSI_8 = 7;
        public static ushort Modbus_Table1_Boost_PSI_9 = 8;
        public static ushort Modbus_Table1_Boost_PSI_10 = 9;

        public static ushort Modbus_Table1_VGT_CMD_1 = 0;       //TX
        public static ushort Modbus_Table1_VGT_CMD_2 = 1;
        public static ushort Modbus_Table1_VGT_CMD_3 = 2;
        public static ushort Modbus_Table1_VGT_CMD_4 = 3;
        public static ushort Modbus_Table1_VGT_CMD_5 = 4;
        public static ushort Modbus_Table1_VGT_CMD_6 = 5;
        public static ushort Modbus_Table1_VGT_CMD_7 = 6;
        public static ushort Modbus_Table1_VGT_CMD_8 = 7;
        public static ushort Modbus_Table1_VGT_CMD_9 = 8;
        public static ushort Modbus_Table1_VGT_CMD_10 = 9;


        /// <summary>
        /// Unlike the byte-sized table entries, each engine speed uses a full 16-bit register: 60
        /// to 64 for the first five and 75 to 79 for the last five.
        /// </summary>
        public static ushort Modbus_Table2_EngineSpeed_1 = 0;
        public static ushort Modbus_Table2_EngineSpeed_2 = 1;
        public static ushort Modbus_Table2_EngineSpeed_3 = 2;
        public static ushort Modbus_Table2_EngineSpeed_4 = 3;
        public static ushort Modbus_Table2_EngineSpeed_5 = 4;
        public static ushort Modbus_Table2_EngineSpeed_6 = 5;
        public static ushort Modbus_Table2_EngineSpeed_7 = 6;
        public static ushort Modbus_Table2_EngineSpeed_8 = 7;
        public static ushort Modbus_Table2_EngineSpeed_9 = 8;
        public static ushort Modbus_Table2_EngineSpeed_10 = 9;

        public static ushort Modbus_Table2_VGT_CMD_1 = 0;
        public static ushort Modbus_Table2_VGT_CMD_2 = 1;
        public static ushort Modbus_Table2_VGT_CMD_3 = 2;
        public static ushort Modbus_Table2_VGT_CMD_4 = 3;
        public static ushort Modbus_Table2_VGT_CMD_5 = 4;
        public static ushort Modbus_Table2_VGT_CMD_6 = 5;
        public static ushort Modbus_Table2_VGT_CMD_7 = 6;
        public static ushort Modbus_Table2_VGT_CMD_8 = 7;
        public static ushort Modbus_Table2_VGT_CMD_9 = 8;
        public static ushort Modbus_Table2_VGT_CMD_10 = 9;

        public static ushort Modbus_TurbineSpeedLimitor_Enable = 0;
        public static ushort Modbus_TurbineSpeedLimitor_Threshold = 0;

        public static ushort Modbus_Blowoff_Valve_Option = 0;
        public static ushort Modbus_Blowoff_Valve_Wattage = 0;
        public static ushort Modbus_Blowoff_Valve_Sensitivity = 0;
        public static ushort Modbus_Blowoff_Valve_Duration = 0;
        public static ushort Modbus_Blowoff_Valve_Deactivation_Sensitivity = 0;

        public static ushort Modbus_BoostDriveRatio = 0;
        /// <summary>
        /// Only assigned, to 100, in the default-reset branch; no register is decoded into it.
        /// </summary>
        public static ushort MAP_Sensor_Max = 0;            //What the Engine Drive MAP sensor is rated to
        /// <summary>
        /// Drive psi divided by boost psi, rounded to one decimal, or 0 when boost is below 1 psi.
        /// </summary>
        public static decimal ModbusDrivePressureRatio_Calulated = 0;
        /// <summary>
        /// Measured ratio minus the configured ratio, where Modbus_BoostDriveRatio is held in
        /// thousandths.
        /// </summary>
        public static decimal Drive_MAP_Ratio_Deta = 0;

        public static decimal ModbusInput2_Voltage = 0;           //RX

        public static decimal ModbusInput4_Voltage = 0;           //RX
        public static ushort Banshee_EB_Trigger_Voltage_Selection = 0;

        public static ushort Modbus_Logic_PID_Variable_Enable = 0;

        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_1 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_2 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_3 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_4 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_5 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_6 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_7 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_8 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_9 = 0;     //Engine Drive Manifold PSI Sensor (TX)
        public static ushort Modbus_Logic_PID_Variable_Boost_PSI_10 = 0;     //Engine Drive Manifold PSI Sensor (TX)

        public static ushort Modbus_Logic_PID_Variable_Ratio_1 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_2 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_3 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_4 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_5 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_6 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_7 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_8 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_9 = 0;
        public static ushort Modbus_Logic_PID_Variable_Ratio_10 = 0;





        /// <summary>
        /// High byte of register 111 in hundredths, so 150 reads as 1.50.
        /// </summary>
        public static decimal ModbusDriveBoost_Rx_TargetRatio = 0;
        public static ushort Modbus_Banshee_Exhuast_Warmup_Pressure = 0;
        public static ushort Modbus_Banshee_Exhuast_Warmup_Threshold = 0;
        public static ushort Modbus_Banshee_WetStack_Enable = 0;         //TX Wetstack disable or enable
        public static ushort Modbus_Banshee_WetStack_Time_Min = 0;           //TX Wetstack duration in minutes to cycle on
        /// <summary>
        /// Register 83 in thousandths of a volt. Writing multiplies it by 1000, so values above
        /// 65.535 do not fit a register and the conversion throws.
        /// </summary>
        public static decimal Modbus_Banshee_EB_Trigger_Voltage_DEC = 0;         //TX Banshee input 5 voltage trigger EB on

        /// <summary>
        /// Loaded from registers 22 and 21 during a settings read and written back to those
        /// registers at the end of every pass.
        /// </summary>
        public static ushort ModbustestIgain = 0;
        public static ushort ModbustestPgain = 0;

        /// <summary>
        /// Set in the catch block when a pass fails; nothing in this method clears it.
        /// </summary>
        public static bool USBdesynced = false;
        /// <summary>
        /// Starts true, so the first successful pass loads the device's settings into the fields
        /// before anything is written back.
        /// </summary>
        public static bool ReadMobusSettings = true;
        /// <summary>
        /// Set by other code to push the configuration fields to the device. It is cleared only
        /// after every write in the block has succeeded.
        /// </summary>
        public static bool WriteMobusSettings = false;
        /// <summary>
        /// Both the loop condition and the link state. It must be true before Pull_Modbus is
        /// called, and the catch block clears it to stop polling.
        /// </summary>
        public static bool BansheeConnected = false;


        /// <summary>
        /// Empty because every member is static; Pull_Modbus is called on the class, not on an
        /// instance.
        /// </summary>
        public NModBus()
        {

        }

        /// <summary>
        /// Blocking poll loop that returns only after a failed pass, so it belongs on its own
        /// thread. Other threads steer it through the static flags it checks on every pass.
        /// </summary>
        public static void Pull_Modbus()
        {

            // There is no delay between passes other than the 30 ms pauses inside the write block,
            // so reads repeat back to back.
            while (BansheeConnected)
            {
                try
                {
                    // Slave 21, start address 0, 125 registers, which is the most one Modbus
                    // read-holding-registers request allows. Because the read starts at 0, each
                    // array index equals the register address.
                    ushort[] holding_register = master.ReadHoldingRegisters(21, 0, 125);
                    // Checked near the end of the pass: any value other than 1 triggers the
                    // default-reset writes.
                    ModbusSubsystem = holding_register[0];

                    ModbusFirmware = Convert.ToDouble(holding_register[25]) / 1000;
                    // Each byte is split by masking and shifting. For 0x3C64, the low byte 0x64
                    // gives 100 and the high byte 0x3C gives 60.
                    ModbusTurboCommandedPosition = Convert.ToUInt16(holding_register[26] & 0x00FF);
                    ModbusTurboFeedbackPosition = Convert.ToUInt16((holding_register[26] & 0xFF00) >> 8);
                    ModbusTurboRxStatusError = Convert.ToUInt16(holding_register[27] & 0x00FF);
                    ModbusTurboStatus = Convert.ToUInt16((holding_register[27] & 0xFF00) >> 8);

                    // Fahrenheit in the low byte, Celsius in the high byte, so each temperature
                    // ranges from 0 to 255. The CPU temperatures in register 34 use the same
                    // layout.
                    ModbusTurboTempF = Convert.ToUInt16(holding_register[28] & 0x00FF);
                    ModbusTurboTempC = Convert.ToUInt16((holding_register[28] & 0xFF00) >> 8);
                    ModbusTurboLoadPercent = Convert.ToUInt16(holding_register[29] & 0x00FF);
                    ModbusTurboError2Lo = Convert.ToUInt16(holding_register[30] & 0x00FF);
                    ModbusTurboError2Hi = Convert.ToUInt16((holding_register[30] & 0xFF00) >> 8);
                    // The high byte is shifted left 8 and the low byte added, recreating the
                    // 16-bit register 30 value.
                    ModbusTurboError2 = Convert.ToUInt16((ModbusTurboError2Hi << 8) + ModbusTurboError2Lo);
                    ModbusCPUtempF = Convert.ToUInt16(holding_register[34] & 0x00FF);
                    ModbusCPUtempC = Convert.ToUInt16((holding_register[34] & 0xFF00) >> 8);
                    ModbusSystemVoltage = Convert.ToDouble(holding_register[35] & 0x00FF) / 10;
                    ModbusBoostPSI = Convert.ToUInt16(holding_register[106] & 0x00FF);
                    // Register 106 holds psi in the low byte and tenths of a bar in the high byte.
                    // 0x151E gives 30 psi and 2.1 bar.
                    ModbusBoostBar = Convert.ToDecimal((holding_register[106] & 0xFF00) >> 8) / 10;
                    ModbusEngineRPM = holding_register[107];
                    // Register 109 with 1 and register 108 with 34464 give 65536 + 34464 = 100000.
                    ModbusTurbineRPM = Convert.ToUInt32(Convert.ToUInt32(holding_register[109] << 16) + Convert.ToUInt32(holding_register[108]));
                    // Hundredths of a volt, so 1250 reads as 12.50. Inputs 1, 2 and 4 below use
                    // the same scale from registers 113, 115 and 116.
                    ModbusInput3_Voltage = Convert.ToDecimal(holding_register[110]) / 100;

                    // Register 111 carries the lock flag in its low byte and the target ratio in
                    // its high byte.
                    ModbusTQLocked= Convert.ToUInt16(holding_register[111] & 0x00FF);
                    ModbusDriveBoost_Rx_TargetRatio = Convert.ToDecimal((holding_register[111] & 0xFF00) >> 8) / 100;
                    // Register 112 has tenths of a bar in the low byte and psi in the high byte,
                    // the reverse of register 106.
                    ModbusDrivePressureBar = Convert.ToDecimal(holding_register[112] & 0x00FF) / 10;
                    ModbusDrivePressurePSI = Convert.ToUInt16(((holding_register[112] & 0xFF00) >> 8));
                    ModbusInput1_Voltage = Convert.ToDecimal(holding_register[113]) / 100;
                    ModbusInput2_Voltage = Convert.ToDecimal(holding_register[115]) / 100;
                    ModbusInput4_Voltage = Convert.ToDecimal(holding_register[116]) / 100;
                    ModbusTurbo2RxByte1 = Convert.ToUInt16((holding_register[41] & 0x00FF) >> 0); //Last Recieved Instruction low 8 bits
                    ModbusTurbo2RxByte2 = Convert.ToUInt16((holding_register[41] & 0xFF00) >> 8); //Last Recieved Instruction Hi 8 bits
                    ModbusTurbo2RxByte3 = Convert.ToUInt16((holding_register[42] & 0x00FF) >> 0); //Last Recieved Instruction low 8 bits
                    ModbusTurbo2RxByte4 = Convert.ToUInt16((holding_register[42] & 0xFF00) >> 8); //Last Recieved Instruction Hi 8 bits
                    ModbusTurbo2RxByte5 = Convert.ToUInt16((holding_register[43] & 0x00FF) >> 0); //Last Recieved Instruction low 8 bits
                    ModbusTurbo2RxByte6 = Convert.ToUInt16((holding_register[43] & 0xFF00) >> 8); //Last Recieved Instruction Hi 8 bits
                    ModbusTurbo2RxByte7 = Convert.ToUInt16((holding_register[44] & 0x00FF) >> 0); //Last Recieved Instruction low 8 bits
                    ModbusTurbo2RxByte8 = Convert.ToUInt16((holding_register[44] & 0xFF00) >> 8); //Last Recieved Instruction Hi 8 bits


                    // Boost below 1 psi would mean dividing by zero, which throws
                    // DivideByZeroException and would drop the link through the catch block. Both
                    // results are zeroed in that case instead.
                    if (ModbusBoostPSI >= 1)
                    {     //calculate the ratio of on the based on MAP sensor
                        // Decimal Math.Round rounds midpoints to the even digit. With 45 psi drive
                        // and 30 psi boost the result is 1.5, and 1.25 would become 1.2.
                        ModbusDrivePressureRatio_Calulated = Math.Round(Convert.ToDecimal(ModbusDrivePressurePSI) / Convert.ToDecimal(ModbusBoostPSI), 1);
                        // With a measured ratio of 1.5 and Modbus_BoostDriveRatio 1400 (1.4), the
                        // delta is 0.1. A negative delta means drive pressure is below the
                        // configured ratio.
                        Drive_MAP_Ratio_Deta = (ModbusDrivePressureRatio_Calulated) - (Convert.ToDecimal(Modbus_BoostDriveRatio) / 1000);
                    }
                    else
                    {
                        ModbusDrivePressureRatio_Calulated = 0;
                        Drive_MAP_Ratio_Deta = 0;
                    }



                    // Runs once per request. It refills every configuration field from this pass's
                    // snapshot and then clears the flag. If both flags are set in the same pass,
                    // this block runs first, so values assigned to the fields are overwritten
                    // before the write block sends them.
                    if (ReadMobusSettings)
                    {
                        // Full 16-bit register 1, written back unchanged by the first write in the
                        // write block.
                        ModbusTurboSelect = holding_register[1];


                        // Register 5 packs the minimum span in its low byte and the maximum in its
                        // high byte. The write at register 5 rebuilds it as max * 256 + min.
                        Modbus_TurbonatorMinSpan = Convert.ToUInt16(holding_register[5] & 0x00FF);
                        Modbus_TurbonatorMaxSpan = Convert.ToUInt16((holding_register[5] & 0xFF00) >> 8);


                        // Only the high byte of register 10 is decoded. The write block always
                        // puts 1 in its low byte.
                        Modbus_Banshee_EB_PID_Threshold = Convert.ToUInt16((holding_register[10] & 0xFF00) >> 8);

                        // Registers 11 and 12 each hold two blow-off settings: option and
                        // sensitivity in the low bytes, wattage and duration in the high bytes.
                        Modbus_Blowoff_Valve_Option = Convert.ToUInt16(holding_register[11] & 0x00FF);
                        Modbus_Blowoff_Valve_Wattage = Convert.ToUInt16((holding_register[11] & 0xFF00) >> 8);
                        Modbus_Blowoff_Valve_Sensitivity = Convert.ToUInt16(holding_register[12] & 0x00FF);
                        Modbus_Blowoff_Valve_Duration = Convert.ToUInt16((holding_register[12] & 0xFF00) >> 8);

                        // Register 80 holds the MAP sensor value in its low byte and the RPM
                        // bypass enable in its high byte. The default-reset branch rewrites this
                        // register with the same layout.
                        ModbusBoostSensorvalue = Convert.ToUInt16(holding_register[80] & 0x00FF);
                        Modbus_Banshee_EB_RPM_Bypass_Enable = Convert.ToUInt16((holding_register[80] & 0xFF00) >> 8);
                        // Kept in thousandths as a full register, which is why the ratio delta
                        // above divides it by 1000.
                        Modbus_BoostDriveRatio = Convert.ToUInt16(holding_register[81]);

                        // Register 82 holds the warm-up pressure in its low byte and the exhaust
                        // sensor selection in its high byte.
                        Modbus_Banshee_Exhuast_Warmup_Pressure = Convert.ToUInt16(holding_register[82] & 0x00FF);
                        Modbus_Banshee_Exhuast_Sensor_Sel = Convert.ToUInt16((holding_register[82] & 0xFF00) >> 8); ;


                        // Input 5 and input 6 settings spread over registers 84 to 87 and share
                        // register 85 and register 86 with other settings.
                        Modbus_Banshee_Input_5_PPR = Convert.ToUInt16(holding_register[84] & 0x00FF);
                        Modbus_Banshee_Input_5_UpDownR = Convert.ToUInt16((holding_register[84] & 0xFF00) >> 8);
                        Modbus_Banshee_Input_5_HighLow = Convert.ToUInt16((holding_register[85] & 0x00FF));

                        // Input 6 PPR is the high byte of register 86. Its low byte is the turbine
                        // speed limiter threshold decoded further down.
                        Modbus_Banshee_Input_6_PPR = Convert.ToUInt16((holding_register[86] & 0xFF00) >> 8);
                        Modbus_Banshee_Input_6_UpDownR = Convert.ToUInt16((holding_register[87] & 0x00FF));
                        Modbus_Banshee_Input_6_HighLow = Convert.ToUInt16((holding_register[87] & 0xFF00) >> 8);

                        // Full 16-bit RPM value in register 88.
                        Modbus_Banshee_EB_RPM_Trigger = Convert.ToUInt16(holding_register[88]);
                        // Register 89 holds the starting force in its low byte and the trigger
                        // voltage in tenths in its high byte.
                        Modbus_Banshee_EB_Starting_Force = Convert.ToUInt16(holding_register[89] & 0x00FF);
                        Modbus_Banshee_EB_Trigger_Voltage = Convert.ToDecimal((holding_register[89] & 0xFF00) >> 8) / 10;

                        // Register 83 in thousandths: 3500 reads as 3.5.
                        Modbus_Banshee_EB_Trigger_Voltage_DEC = Convert.ToDecimal(holding_register[83]) / 1000;
                        // High byte of register 85; the low byte is input 5 high/low.
                        Modbus_Banshee_EB_Trigger_Voltage_Selection = Convert.ToUInt16((holding_register[85] & 0xFF00) >> 8);
                        // Register 90 holds cold start enable in its low byte and wet stack enable
                        // in its high byte.
                        Modbus_Banshee_Cold_Start_Enable = Convert.ToUInt16((holding_register[90] & 0x00FF));

                        Modbus_Banshee_WetStack_Enable = Convert.ToUInt16((holding_register[90] & 0xFF00) >> 8);
                        // Register 91 carries table 2's enable in its low byte and table 1's in
                        // its high byte.
                        Modbus_Table2_Enable = Convert.ToUInt16((holding_register[91] & 0x00FF));
                        Modbus_Table1_Enable = Convert.ToUInt16((holding_register[91] & 0xFF00) >> 8);

                        // Register 92 holds the engine speed source in its low byte and the
                        // turbine speed source in its high byte.
                        Modbus_Vehicle_ENG_SPD_Sel = Convert.ToUInt16((holding_register[92] & 0x00FF));
                        Modbus_Turbine_Speed_Sel = Convert.ToUInt16((holding_register[92] & 0xFF00) >> 8);
                        // Register 93 holds wet stack minutes in its low byte and knob inversion
                        // in its high byte, so the duration is capped at 255.
                        Modbus_Banshee_WetStack_Time_Min = Convert.ToUInt16((holding_register[93] & 0x00FF));
                        Modbus_Banshee_EB_Knob_Inversion = Convert.ToUInt16((holding_register[93] & 0xFF00) >> 8);
                        // Full 16-bit threshold in register 94.
                        Modbus_Banshee_Exhuast_Warmup_Threshold = Convert.ToUInt16((holding_register[94]));

                        // Registers 95 to 99 are staggered: each register pairs one output's
                        // enable in its high byte with the previous setting in its low byte,
                        // ending with the PID variable enable in register 99's high byte.
                        Modbus_Blowoff_Valve_Deactivation_Sensitivity = Convert.ToUInt16((holding_register[95] & 0x00FF));
                        Modbus_Banshee_Output1_Enable = Convert.ToUInt16((holding_register[95] & 0xFF00) >> 8);

                        Modbus_Banshee_Output1_Subselection = Convert.ToUInt16((holding_register[96] & 0x00FF));
                        Modbus_Banshee_Output2_Enable = Convert.ToUInt16((holding_register[96] & 0xFF00) >> 8);

                        Modbus_Banshee_Output2_Subselection = Convert.ToUInt16((holding_register[97] & 0x00FF));
                        Modbus_Banshee_Output3_Enable = Convert.ToUInt16((holding_register[97] & 0xFF00) >> 8);

                        Modbus_Banshee_Output3_Subselection = Convert.ToUInt16((holding_register[98] & 0x00FF));
                        Modbus_Banshee_Output4_Enable = Convert.ToUInt16((holding_register[98] & 0xFF00) >> 8);

                        Modbus_Banshee_Output4_Subselection = Convert.ToUInt16((holding_register[99] & 0x00FF));
                        Modbus_Logic_PID_Variable_Enable = Convert.ToUInt16((holding_register[99] & 0xFF00) >> 8);

                        // Ten byte-sized boost breakpoints packed two per register in 101 to 105,
                        // odd-numbered entries in the low byte.
                        Modbus_Logic_PID_Variable_Boost_PSI_1 = Convert.ToUInt16((holding_register[101] & 0x00FF));
                        Modbus_Logic_PID_Variable_Boost_PSI_2 = Convert.ToUInt16((holding_register[101] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Boost_PSI_3 = Convert.ToUInt16((holding_register[102] & 0x00FF));
                        Modbus_Logic_PID_Variable_Boost_PSI_4 = Convert.ToUInt16((holding_register[102] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Boost_PSI_5 = Convert.ToUInt16((holding_register[103] & 0x00FF));
                        Modbus_Logic_PID_Variable_Boost_PSI_6 = Convert.ToUInt16((holding_register[103] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Boost_PSI_7 = Convert.ToUInt16((holding_register[104] & 0x00FF));
                        Modbus_Logic_PID_Variable_Boost_PSI_8 = Convert.ToUInt16((holding_register[104] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Boost_PSI_9 = Convert.ToUInt16((holding_register[105] & 0x00FF));
                        Modbus_Logic_PID_Variable_Boost_PSI_10 = Convert.ToUInt16((holding_register[105] & 0xFF00) >> 8);

                        // Ratio entries 1 and 2 come from register 100, and entries 3 to 10 from
                        // registers 71 to 74. The write block uses the same addresses, so the two
                        // lists must change together.
                        Modbus_Logic_PID_Variable_Ratio_1 = Convert.ToUInt16((holding_register[100] & 0x00FF));
                        Modbus_Logic_PID_Variable_Ratio_2 = Convert.ToUInt16((holding_register[100] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Ratio_3 = Convert.ToUInt16((holding_register[71] & 0x00FF));
                        Modbus_Logic_PID_Variable_Ratio_4 = Convert.ToUInt16((holding_register[71] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Ratio_5 = Convert.ToUInt16((holding_register[72] & 0x00FF));
                        Modbus_Logic_PID_Variable_Ratio_6 = Convert.ToUInt16((holding_register[72] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Ratio_7 = Convert.ToUInt16((holding_register[73] & 0x00FF));
                        Modbus_Logic_PID_Variable_Ratio_8 = Convert.ToUInt16((holding_register[73] & 0xFF00) >> 8);
                        Modbus_Logic_PID_Variable_Ratio_9 = Convert.ToUInt16((holding_register[74] & 0x00FF));
                        Modbus_Logic_PID_Variable_Ratio_10 = Convert.ToUInt16((holding_register[74] & 0xFF00) >> 8);


                        // Table 1 boost breakpoints pack two per register in 50 to 54, each
                        // limited to 0 to 255.
                        Modbus_Table1_Boost_PSI_1 = Convert.ToUInt16((holding_register[50] & 0x00FF));
                        Modbus_Table1_Boost_PSI_2 = Convert.ToUInt16((holding_register[50] & 0xFF00) >> 8);
                        Modbus_Table1_Boost_PSI_3 = Convert.ToUInt16((holding_register[51] & 0x00FF));
                        Modbus_Table1_Boost_PSI_4 = Convert.ToUInt16((holding_register[51] & 0xFF00) >> 8);
                        Modbus_Table1_Boost_PSI_5 = Convert.ToUInt16((holding_register[52] & 0x00FF));
                        Modbus_Table1_Boost_PSI_6 = Convert.ToUInt16((holding_register[52] & 0xFF00) >> 8);
                        Modbus_Table1_Boost_PSI_7 = Convert.ToUInt16((holding_register[53] & 0x00FF));
                        Modbus_Table1_Boost_PSI_8 = Convert.ToUInt16((holding_register[53] & 0xFF00) >> 8);
                        Modbus_Table1_Boost_PSI_9 = Convert.ToUInt16((holding_register[54] & 0x00FF));
                        Modbus_Table1_Boost_PSI_10 = Convert.ToUInt16((holding_register[54] & 0xFF00) >> 8);

                        // Table 1 VGT commands follow in registers 55 to 59 in the same
                        // low-then-high order.
                        Modbus_Table1_VGT_CMD_1 = Convert.ToUInt16((holding_register[55] & 0x00FF));
                        Modbus_Table1_VGT_CMD_2 = Convert.ToUInt16((holding_register[55] & 0xFF00) >> 8);
                        Modbus_Table1_VGT_CMD_3 = Convert.ToUInt16((holding_register[56] & 0x00FF));
                        Modbus_Table1_VGT_CMD_4 = Convert.ToUInt16((holding_register[56] & 0xFF00) >> 8);
                        Modbus_Table1_VGT_CMD_5 = Convert.ToUInt16((holding_register[57] & 0x00FF));
                        Modbus_Table1_VGT_CMD_6 = Convert.ToUInt16((holding_register[57] & 0xFF00) >> 8);
                        Modbus_Table1_VGT_CMD_7 = Convert.ToUInt16((holding_register[58] & 0x00FF));
                        Modbus_Table1_VGT_CMD_8 = Convert.ToUInt16((holding_register[58] & 0xFF00) >> 8);
                        Modbus_Table1_VGT_CMD_9 = Convert.ToUInt16((holding_register[59] & 0x00FF));
                        Modbus_Table1_VGT_CMD_10 = Convert.ToUInt16((holding_register[59] & 0xFF00) >> 8);



                        // Addresses jump from 64 to 75 because registers 65 to 74 hold table 2 VGT
                        // commands and ratio entries.
                        Modbus_Table2_EngineSpeed_1 = Convert.ToUInt16((holding_register[60]));
                        Modbus_Table2_EngineSpeed_2 = Convert.ToUInt16((holding_register[61]));
                        Modbus_Table2_EngineSpeed_3 = Convert.ToUInt16((holding_register[62]));
                        Modbus_Table2_EngineSpeed_4 = Convert.ToUInt16((holding_register[63]));
                        Modbus_Table2_EngineSpeed_5 = Convert.ToUInt16((holding_register[64]));
                        Modbus_Table2_EngineSpeed_6 = Convert.ToUInt16((holding_register[75]));
                        Modbus_Table2_EngineSpeed_7 = Convert.ToUInt16((holding_register[76]));
                        Modbus_Table2_EngineSpeed_8 = Convert.ToUInt16((holding_register[77]));
                        Modbus_Table2_EngineSpeed_9 = Convert.ToUInt16((holding_register[78]));
                        Modbus_Table2_EngineSpeed_10 = Convert.ToUInt16((holding_register[79]));

                        // Table 2 VGT commands pack two per register in 65 to 69.
                        Modbus_Table2_VGT_CMD_1 = Convert.ToUInt16((holding_register[65] & 0x00FF));
                        Modbus_Table2_VGT_CMD_2 = Convert.ToUInt16((holding_register[65] & 0xFF00) >> 8);
                        Modbus_Table2_VGT_CMD_3 = Convert.ToUInt16((holding_register[66] & 0x00FF));
                        Modbus_Table2_VGT_CMD_4 = Convert.ToUInt16((holding_register[66] & 0xFF00) >> 8);
                        Modbus_Table2_VGT_CMD_5 = Convert.ToUInt16((holding_register[67] & 0x00FF));
                        Modbus_Table2_VGT_CMD_6 = Convert.ToUInt16((holding_register[67] & 0xFF00) >> 8);
                        Modbus_Table2_VGT_CMD_7 = Convert.ToUInt16((holding_register[68] & 0x00FF));
                        Modbus_Table2_VGT_CMD_8 = Convert.ToUInt16((holding_register[68] & 0xFF00) >> 8);
                        Modbus_Table2_VGT_CMD_9 = Convert.ToUInt16((holding_register[69] & 0x00FF));
                        Modbus_Table2_VGT_CMD_10 = Convert.ToUInt16((holding_register[69] & 0xFF00) >> 8);


                        // Decoded from the same high byte of register 85 as the trigger voltage
                        // selection above, so after a read both fields hold that one byte.
                        Modbus_TurbineSpeedLimitor_Enable = Convert.ToUInt16(((holding_register[85] & 0xFF00) >> 8));
                        // Low byte of register 86; its high byte is input 6 PPR.
                        Modbus_TurbineSpeedLimitor_Threshold = Convert.ToUInt16(((holding_register[86] & 0x00FF)));


                        ModbustestPgain = Convert.ToUInt16(holding_register[21]);
                        ModbustestIgain = Convert.ToUInt16(holding_register[22]);

                        // Cleared only here, after every field has been assigned; an exception
                        // earlier in the pass leaves it set.
                        ReadMobusSettings = false;
                    }

                    // Sends the configuration fields to the device one register at a time. A throw
                    // part-way through leaves WriteMobusSettings true, and the remaining registers
                    // unwritten.
                    if (WriteMobusSettings)
                    {
                        // These enables are forced to 0 before the writes. Registers 91 and 95 to
                        // 98 therefore go out with those bytes cleared, and the read-back
                        // requested at the end reloads whatever the device then reports.
                        Modbus_Table1_Enable = 0;
                        Modbus_Table2_Enable = 0;
                        Modbus_Banshee_Wastegate_Enable = 0;
                        Modbus_Banshee_Output1_Enable = 0;
                        Modbus_Banshee_Output2_Enable = 0;
                        Modbus_Banshee_Output3_Enable = 0;
                        Modbus_Banshee_Output4_Enable = 0;
                        Modbus_Banshee_EnableTorqueConverter = 0;
                        Modbus_VGT_SweepEnable = 0;
                        Modbus_TurbineSpeedLimitor_Enable = 0;

                        // Each write is followed by a 30 ms pause. With 60 writes and 59 pauses,
                        // the block spends close to 1.8 s sleeping alone.
                        master.WriteSingleRegister(21, 1, Convert.ToUInt16(ModbusTurboSelect));           //Turbine Selection
                        Thread.Sleep(30);
                        // Packing is high * 256 + low. A max span of 90 and min span of 10 give
                        // 23050. A byte field above 255 makes the inner Convert.ToUInt16 throw,
                        // and the pass ends in the catch block.
                        master.WriteSingleRegister(21, 5, Convert.ToUInt16((Convert.ToUInt16(Modbus_TurbonatorMaxSpan << 8) + Modbus_TurbonatorMinSpan)));
                        Thread.Sleep(30);
                        // Only the threshold is taken from a field; the low byte is always sent as
                        // 1.
                        master.WriteSingleRegister(21, 10, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_EB_PID_Threshold << 8) + 1)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 11, Convert.ToUInt16((Convert.ToUInt16(Modbus_Blowoff_Valve_Wattage << 8) + Modbus_Blowoff_Valve_Option)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 12, Convert.ToUInt16((Convert.ToUInt16(Modbus_Blowoff_Valve_Duration << 8) + Modbus_Blowoff_Valve_Sensitivity)));
                        Thread.Sleep(30);
                        // Same layout the settings read decoded: bypass enable high, MAP sensor
                        // value low.
                        master.WriteSingleRegister(21, 80, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_EB_RPM_Bypass_Enable << 8) + ModbusBoostSensorvalue)));  //MAP Sensor Values                     
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 81, Convert.ToUInt16(Convert.ToUInt16(Modbus_BoostDriveRatio)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 82, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Exhuast_Sensor_Sel << 8) + Modbus_Banshee_Exhuast_Warmup_Pressure)));
                        Thread.Sleep(30);
                        // 3.5 becomes 3500. Convert.ToUInt16 on a decimal rounds to the nearest
                        // whole number and throws above 65535.
                        master.WriteSingleRegister(21, 83, Convert.ToUInt16(Modbus_Banshee_EB_Trigger_Voltage_DEC * 1000));
                        Thread.Sleep(30);

                        // Registers 84 to 87 are rebuilt in the same byte positions the settings
                        // read took them from.
                        master.WriteSingleRegister(21, 84, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Input_5_UpDownR << 8) + Modbus_Banshee_Input_5_PPR)));
                        //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 85, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_EB_Trigger_Voltage_Selection << 8) + Modbus_Banshee_Input_5_HighLow))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        // The low byte here is the turbine speed limiter threshold, not an input 6
                        // setting.
                        master.WriteSingleRegister(21, 86, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Input_6_PPR << 8) + Modbus_TurbineSpeedLimitor_Threshold)));
                        //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 87, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Input_6_HighLow << 8) + Modbus_Banshee_Input_6_UpDownR)));
                        //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 88, Convert.ToUInt16(Modbus_Banshee_EB_RPM_Trigger));
                        Thread.Sleep(30);
                        // The voltage is scaled by 10 before shifting, so 4.5 V with a starting
                        // force of 20 gives 45 * 256 + 20 = 11540.
                        master.WriteSingleRegister(21, 89, Convert.ToUInt16((Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_EB_Trigger_Voltage * 10) << 8) + Modbus_Banshee_EB_Starting_Force)))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 90, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_WetStack_Enable << 8) + Modbus_Banshee_Cold_Start_Enable)));
                        //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        // Table 1's enable goes in the high byte and table 2's in the low byte.
                        // Both are 0 at this point because of the clearing at the top of the
                        // block.
                        master.WriteSingleRegister(21, 91, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_Enable << 8) + Modbus_Table2_Enable)));
                        //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 92, Convert.ToUInt16((Convert.ToUInt16(Modbus_Turbine_Speed_Sel << 8) + Modbus_Vehicle_ENG_SPD_Sel)));
                        //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 93, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_EB_Knob_Inversion << 8) + Modbus_Banshee_WetStack_Time_Min))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 94, Convert.ToUInt16((Modbus_Banshee_Exhuast_Warmup_Threshold)));
                        Thread.Sleep(30);
                        // Boost breakpoints go out in pairs, the even-numbered entry in the high
                        // byte.
                        master.WriteSingleRegister(21, 101, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Boost_PSI_2 << 8) + Modbus_Logic_PID_Variable_Boost_PSI_1))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 102, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Boost_PSI_4 << 8) + Modbus_Logic_PID_Variable_Boost_PSI_3))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 103, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Boost_PSI_6 << 8) + Modbus_Logic_PID_Variable_Boost_PSI_5))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 104, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Boost_PSI_8 << 8) + Modbus_Logic_PID_Variable_Boost_PSI_7))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 105, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Boost_PSI_10 << 8) + Modbus_Logic_PID_Variable_Boost_PSI_9))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);

                        // Ratio entries are written in the same scattered order they are read:
                        // 100, then 71 to 74.
                        master.WriteSingleRegister(21, 100, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Ratio_2 << 8) + Modbus_Logic_PID_Variable_Ratio_1))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 71, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Ratio_4 << 8) + Modbus_Logic_PID_Variable_Ratio_3))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 72, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Ratio_6 << 8) + Modbus_Logic_PID_Variable_Ratio_5))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 73, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Ratio_8 << 8) + Modbus_Logic_PID_Variable_Ratio_7))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 74, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Ratio_10 << 8) + Modbus_Logic_PID_Variable_Ratio_9))); //Lowers byte, High higher Byte

                        // Table 1 boost breakpoints and VGT commands fill registers 50 to 59.
                        master.WriteSingleRegister(21, 50, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_Boost_PSI_2 << 8) + Modbus_Table1_Boost_PSI_1))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 51, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_Boost_PSI_4 << 8) + Modbus_Table1_Boost_PSI_3))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 52, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_Boost_PSI_6 << 8) + Modbus_Table1_Boost_PSI_5))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 53, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_Boost_PSI_8 << 8) + Modbus_Table1_Boost_PSI_7))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 54, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_Boost_PSI_10 << 8) + Modbus_Table1_Boost_PSI_9))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 55, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_VGT_CMD_2 << 8) + Modbus_Table1_VGT_CMD_1))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 56, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_VGT_CMD_4 << 8) + Modbus_Table1_VGT_CMD_3))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 57, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_VGT_CMD_6 << 8) + Modbus_Table1_VGT_CMD_5))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 58, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_VGT_CMD_8 << 8) + Modbus_Table1_VGT_CMD_7))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 59, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table1_VGT_CMD_10 << 8) + Modbus_Table1_VGT_CMD_9))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        // Table 2 engine speeds are sent as whole registers with no packing, so
                        // each can go up to 65535.
                        master.WriteSingleRegister(21, 60, Convert.ToUInt16((Modbus_Table2_EngineSpeed_1)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 61, Convert.ToUInt16((Modbus_Table2_EngineSpeed_2)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 62, Convert.ToUInt16((Modbus_Table2_EngineSpeed_3)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 63, Convert.ToUInt16((Modbus_Table2_EngineSpeed_4)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 64, Convert.ToUInt16((Modbus_Table2_EngineSpeed_5)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 75, Convert.ToUInt16((Modbus_Table2_EngineSpeed_6)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 76, Convert.ToUInt16((Modbus_Table2_EngineSpeed_7)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 77, Convert.ToUInt16((Modbus_Table2_EngineSpeed_8)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 78, Convert.ToUInt16((Modbus_Table2_EngineSpeed_9)));
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 79, Convert.ToUInt16((Modbus_Table2_EngineSpeed_10)));
                        Thread.Sleep(30);
                        // Table 2 VGT commands fill registers 65 to 69.
                        master.WriteSingleRegister(21, 65, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table2_VGT_CMD_2 << 8) + Modbus_Table2_VGT_CMD_1))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 66, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table2_VGT_CMD_4 << 8) + Modbus_Table2_VGT_CMD_3))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 67, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table2_VGT_CMD_6 << 8) + Modbus_Table2_VGT_CMD_5))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 68, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table2_VGT_CMD_8 << 8) + Modbus_Table2_VGT_CMD_7))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 69, Convert.ToUInt16((Convert.ToUInt16(Modbus_Table2_VGT_CMD_10 << 8) + Modbus_Table2_VGT_CMD_9))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        // Each register from 95 to 99 pairs an enable with the previous output's
                        // subselection, matching the staggered read.
                        master.WriteSingleRegister(21, 95, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Output1_Enable << 8) + Modbus_Blowoff_Valve_Deactivation_Sensitivity))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 96, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Output2_Enable << 8) + Modbus_Banshee_Output1_Subselection))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 97, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Output3_Enable << 8) + Modbus_Banshee_Output2_Subselection))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 98, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Output4_Enable << 8) + Modbus_Banshee_Output3_Subselection))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        master.WriteSingleRegister(21, 99, Convert.ToUInt16((Convert.ToUInt16(Modbus_Logic_PID_Variable_Enable << 8) + Modbus_Banshee_Output4_Subselection))); //Lowers byte, High higher Byte
                        Thread.Sleep(30);
                        // Setting ReadMobusSettings makes the next pass reload every field from
                        // what the device now holds.
                        WriteMobusSettings = false;
                        ReadMobusSettings = true;
                    }
                    

                    // Register 0 is expected to read 1. Any other value writes defaults: turbo
                    // select 10, MAP sensor value 8, exhaust sensor 9, and MAP_Sensor_Max 100.
                    if (ModbusSubsystem != 1) //Reset to default settings (needed for versions V1.36 and above ONLY, 1.35 and lower startup already clean so no worries)
                    {
                        // Register 1 is written before register 0 is set to 1. These writes have
                        // no pauses between them.
                        ModbusTurboSelect = 10;
                        master.WriteSingleRegister(21, 1, Convert.ToUInt16(10));
                        // Once the device keeps 1 in register 0, later passes read 1 and skip this
                        // branch.
                        master.WriteSingleRegister(21, 0, 1);
                        ModbusBoostSensorvalue = 8;
                        // The bypass enable and warm-up pressure bytes keep whatever the fields
                        // hold, so only the sensor bytes change in registers 80 and 82.
                        master.WriteSingleRegister(21, 80, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_EB_RPM_Bypass_Enable << 8) + ModbusBoostSensorvalue)));  //MAP Sensor Values
                        MAP_Sensor_Max = 100;
                        Modbus_Banshee_Exhuast_Sensor_Sel = 9;
                        master.WriteSingleRegister(21, 82, Convert.ToUInt16((Convert.ToUInt16(Modbus_Banshee_Exhuast_Sensor_Sel << 8) + Modbus_Banshee_Exhuast_Warmup_Pressure)));
                    }

                    // Reached only after the whole pass, including any writes, has succeeded.
                    if (!Enable_Buttons)      //enable button on first successful read
                    {
                        Enable_Buttons = true;
                    }

                    // The loop runs only while this is true, so this assignment only matters if it
                    // was cleared during the pass.
                    if (!BansheeConnected)
                    {
                        BansheeConnected = true;
                    }


                    // A value assigned to ModbusTurboMode is sent on the next pass. Once the
                    // register reads back equal, it is no longer rewritten.
                    if (ModbusTurboMode != holding_register[2])     //This is needed because there is a glitch with the RS485 TX stable byt making it write everytime gets around it
                    {
                        master.WriteSingleRegister(21, 2, Convert.ToUInt16(ModbusTurboMode));
                    }
                    // Both gains are written on every pass. Because the first pass loads them from
                    // the device first, they echo the stored values until another thread changes
                    // the fields.
                    master.WriteSingleRegister(21, 21, Convert.ToUInt16(ModbustestPgain));
                    master.WriteSingleRegister(21, 22, Convert.ToUInt16(ModbustestIgain));
                }

                catch (System.Exception)
                {
                    // A closed port, a read timeout, a slave error or a value that does not pack
                    // flags the link as lost and clears BansheeConnected, which ends the loop.
                    USBdesynced = true;
                    BansheeConnected = false;
                }


            }
            // Runs once, after the loop has ended because BansheeConnected became false.
            Thread.Sleep(40);
        }
    }
}
