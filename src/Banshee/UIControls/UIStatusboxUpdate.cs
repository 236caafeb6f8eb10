/*
 * Turns the controller's turbo selection and status registers into a status text and color.
 * Datalogger copies these into column P. The constructor only creates the thread for
 * UIUpdateThread, and starting it is left to the caller. The loop polls every 250 ms while
 * NModBus.BansheeConnected is true, and then puts both values back to the disconnected state.
 */
using System;
using System.Threading;
using System.Drawing;
using Banshee.nModbus4;


namespace Banshee.UIControls
{
    class UIStatusboxUpdate
    {
        /// <summary>
        /// These start values match the state restored when the link ends.
        /// </summary>
        public static String VGTStatusboxString = "System Not Connected";
        public static Color VGTStatusboxColor = Color.OrangeRed;
        public static Thread DisplayStatusWorler;
        public UIStatusboxUpdate()
        {
            DisplayStatusWorler = new Thread(UIUpdateThread);
        }

        public static void UIUpdateThread()
        {
            while (NModBus.BansheeConnected == true)
            {
                //Select Turbo
                ushort ModbusString = NModBus.ModbusTurboSelect;
                // 16000 means no turbo is chosen, and 1 and 10 both map to the Turbonator label.
                // Only 2 goes on to read the status register. Any other value leaves the previous
                // text and color in place.
                switch (ModbusString)
                {
                    case 16000:
                        VGTStatusboxString = "Select Turbo";
                        VGTStatusboxColor = Color.OrangeRed;
                        break;
                    case 1:
                    case 10:
                        VGTStatusboxString = "SOLROTIA Turbonator";
                        VGTStatusboxColor = Color.Green;
                        break;
                    case 2:
                        // Status codes other than 0, 4, 6 and 14 leave the text and color from the
                        // last recognized state.
                        switch (NModBus.ModbusTurboStatus)
                        {
                            case 0:
                                VGTStatusboxString = "Not Detected";
                                VGTStatusboxColor = Color.Yellow;
                                break;
                            case 4:
                                VGTStatusboxString = "Actuator Error";
                                VGTStatusboxColor = Color.Red;
                                break;
                            case 6:
                                VGTStatusboxString = "Operating";
                                VGTStatusboxColor = Color.Green;
                                break;
                            case 14:
                                VGTStatusboxString = "Calibrating";
                                VGTStatusboxColor = Color.Orange;
                                break;
                        }
                        break;
                }

                Thread.Sleep(250);
            }

            // The link has ended: no turbo status is live any more.
            VGTStatusboxString = "System Not Connected";
            VGTStatusboxColor = Color.OrangeRed;
        }
    }
}
