/*
 * Holds a set of named string values in static fields of one class, each with a public static
 * getter and setter, so code anywhere in the program can store a value under one name and read it
 * back later. There is no instance state: each field exists once and is shared by every caller. A
 * value read before its setter has run is null, because static string fields start as null.
 * Setters store the given string as is, with no parsing, range check or null check, so any
 * conversion to numbers is left to callers.
 */
namespace CalroNia
{
    /// <summary>
    /// All members are static, so creating an instance would not give it a separate copy of the
    /// values.
    /// </summary>
    class Graph_Data
    {
        /// <summary>
        /// Each field is written only by its matching Set_ method and read only by its matching
        /// Get_ method. Nothing here resets them, so a value stays until the next set call
        /// overwrites it.
        /// </summary>
        private static string Graph_BoostSensorComboBox;
        private static string Graph_EBDisengageUpDown;
        private static string Graph_VGTEndUpDown;
        private static string Graph_VGTStartUpdown;
        private static string Graph_VGTTravelRateUpDown;
        private static string Graph_EBStartUpDown;

        /// <summary>
        /// The four Graph_Input_6_ fields are independent: setting one neither changes nor checks
        /// the others.
        /// </summary>
        private static string Graph_Input_6_Type;
        private static string Graph_Input_6_PPR;
        private static string Graph_Input_6_UpDownR;
        private static string Graph_Input_6_HighLow;

        /// <summary>
        /// Table2, Table3 and Table4 each keep a travel rate and an ending position as separate
        /// strings. A caller that needs a matching pair must set both before reading either.
        /// </summary>
        private static string Graph_CSACEL_RPMDisengage;
        private static string Graph_Table2_Travel_Rate_Updown;
        private static string Graph_Table2_Ending_Position_Updown;
        private static string Graph_Table3_Travel_Rate_Updown;
        private static string Graph_Table3_Ending_Position_Updown;
        private static string Graph_Table4_Travel_Rate_Updown;
        private static string Graph_Table4_Ending_Position_Updown;
        private static string Graph_BoostpressureThreshold;
        /// <summary>
        /// Getters return the stored reference directly. For example, after
        /// Set_Graph_VGTEndUpDown("12"), Get_Graph_VGTEndUpDown() returns "12" until another set
        /// call, and returns null if it was never set.
        /// </summary>
        public static string Get_Graph_BoostSensorComboBox() { return Graph_BoostSensorComboBox; }
        public static string Get_Graph_EBDisengageUpDown() { return Graph_EBDisengageUpDown; }
        public static string Get_Graph_VGTEndUpDown() { return Graph_VGTEndUpDown; }
        public static string Get_Graph_VGTStartUpdown() { return Graph_VGTStartUpdown; }
        public static string Get_Graph_VGTTravelRateUpDown() { return Graph_VGTTravelRateUpDown; }
        public static string Get_Graph_EBStartUpDown() { return Graph_EBStartUpDown; }

        public static string Get_Graph_Input_6_Type() { return Graph_Input_6_Type; }
        public static string Get_Graph_Input_6_PPR() { return Graph_Input_6_PPR; }
        public static string Get_Graph_Input_6_UpDownR() { return Graph_Input_6_UpDownR; }
        public static string Get_Graph_Input_6_HighLow() { return Graph_Input_6_HighLow; }
        public static string Get_Graph_CSACEL_RPMDisengage() { return Graph_CSACEL_RPMDisengage; }

        /// <summary>
        /// Each table getter pairs with the setter of the same name below. There is no combined
        /// accessor that reads a whole table at once.
        /// </summary>
        public static string Get_Graph_Table2_Travel_Rate_Updown() { return Graph_Table2_Travel_Rate_Updown; }
        public static string Get_Graph_Table2_Ending_Position_Updown() { return Graph_Table2_Ending_Position_Updown; }
        public static string Get_Graph_Table3_Travel_Rate_Updown() { return Graph_Table3_Travel_Rate_Updown; }
        public static string Get_Graph_Table3_Ending_Position_Updown() { return Graph_Table3_Ending_Position_Updown; }
        public static string Get_Graph_Table4_Travel_Rate_Updown() { return Graph_Table4_Travel_Rate_Updown; }
        public static string Get_Graph_Table4_Ending_Position_Updown() { return Graph_Table4_Ending_Position_Updown; }
        public static string Get_Graph_BoostpressureThreshold() { return Graph_BoostpressureThreshold; }
        /// <summary>
        /// Setters overwrite without any condition. Passing null or an empty string replaces the
        /// previous value, and when several callers set the same field, the last call wins.
        /// </summary>
        public static void Set_Graph_BoostSensorComboBox(string Graph_BoostSensorComboBox_Value) { Graph_BoostSensorComboBox = Graph_BoostSensorComboBox_Value; }
        public static void Set_Graph_EBDisengageUpDown(string Graph_EBDisengageUpDown_Value) { Graph_EBDisengageUpDown = Graph_EBDisengageUpDown_Value; }
        public static void Set_Graph_VGTEndUpDown(string Graph_VGTEndUpDown_Value) { Graph_VGTEndUpDown = Graph_VGTEndUpDown_Value; }
        public static void Set_Graph_VGTStartUpdown(string Graph_VGTStartUpdown_Value) { Graph_VGTStartUpdown = Graph_VGTStartUpdown_Value; }
        public static void Set_Graph_VGTTravelRateUpDown(string Graph_VGTTravelRateUpDown_Value) { Graph_VGTTravelRateUpDown = Graph_VGTTravelRateUpDown_Value; }
        public static void Set_Graph_EBStartUpDown(string Graph_EBStartUpDown_Value) { Graph_EBStartUpDown = Graph_EBStartUpDown_Value; }

        /// <summary>
        /// No setter sends any notification, so code that already holds a value it read will not
        /// see a later change unless it calls the getter again.
        /// </summary>
        public static void Set_Graph_Input_6_Type(string Graph_Input_6_Type_Value) { Graph_Input_6_Type = Graph_Input_6_Type_Value; }
        public static void Set_Graph_Input_6_PPR(string Graph_Input_6_PPR_Value) { Graph_Input_6_PPR = Graph_Input_6_PPR_Value; }
        public static void Set_Graph_Input_6_UpDownR(string Graph_Input_6_UpDownR_Value) { Graph_Input_6_UpDownR = Graph_Input_6_UpDownR_Value; }
        public static void Set_Graph_Input_6_HighLow(string Graph_Input_6_HighLow_Value) { Graph_Input_6_HighLow = Graph_Input_6_HighLow_Value; }
        public static void Set_Graph_CSACEL_RPMDisengage(string Graph_CSACEL_RPMDisengage_Value) { Graph_CSACEL_RPMDisengage = Graph_CSACEL_RPMDisengage_Value; }
        public static void Set_Graph_Table2_Travel_Rate_Updown(string Graph_Table2_Travel_Rate_Updown_Value) { Graph_Table2_Travel_Rate_Updown = Graph_Table2_Travel_Rate_Updown_Value; }
        public static void Set_Graph_Table2_Ending_Position_Updown(string Graph_Table2_Ending_Position_Updown_Value) { Graph_Table2_Ending_Position_Updown = Graph_Table2_Ending_Position_Updown_Value; }
        public static void Set_Graph_Table3_Travel_Rate_Updown(string Graph_Table3_Travel_Rate_Updown_Value) { Graph_Table3_Travel_Rate_Updown = Graph_Table3_Travel_Rate_Updown_Value; }
        public static void Set_Graph_Table3_Ending_Position_Updown(string Graph_Table3_Ending_Position_Updown_Value) { Graph_Table3_Ending_Position_Updown = Graph_Table3_Ending_Position_Updown_Value; }
        public static void Set_Graph_Table4_Travel_Rate_Updown(string Graph_Table4_Travel_Rate_Updown_Value) { Graph_Table4_Travel_Rate_Updown = Graph_Table4_Travel_Rate_Updown_Value; }
        public static void Set_Graph_Table4_Ending_Position_Updown(string Graph_Table4_Ending_Position_Updown_Value) { Graph_Table4_Ending_Position_Updown = Graph_Table4_Ending_Position_Updown_Value; }
        /// <summary>
        /// Like the other setters, this stores the text unparsed, so a non-numeric value is
        /// accepted and kept as is.
        /// </summary>
        public static void Set_Graph_BoostpressureThreshold(string Graph_BoostpressureThreshold_Value) { Graph_BoostpressureThreshold = Graph_BoostpressureThreshold_Value; }

    }
}
