/*
 * Named numeric codes for RDM messages: parameter IDs, status types, response types and NACK
 * reasons. Raw values can be cast to and from these names. No logic lives here; each enum holds
 * constants only.
 */
namespace RDM
{
    /// <summary>
    /// The explicit values are 16-bit parameter IDs, grouped by high byte, for example 0x04xx for
    /// hour and lamp counters and 0x10xx for control actions. Every value fits in a ushort. An
    /// unlisted ID still casts without error, so use Enum.IsDefined to tell whether it has a name.
    /// </summary>
    public enum RDMParameterIDEnum
    {
        Disc_Unique_Branch = 0x0001,
        Disc_Unique_Mute = 0x0002,
        Disc_Unique_UnMute = 0x0003,
        Proxied_Devices = 0x0010,
        Proxied_Device_Count = 0x0011,
        Comms_Status = 0x0015,
        Queued_Message = 0x0020,
        Status_Messages = 0x0030,
        Status_ID_Description = 0x0031,
        Clear_Status_ID = 0x0032,
        Sub_Device_Status_Report_Threshold = 0x0033,
        Supported_Parameters = 0x0050,
        Parameter_Description = 0x0051,
        Device_Info = 0x0060,
        Product_Detail_ID_List = 0x0070,
        Device_Model_Description = 0x0080,
        Manufacturer_Label = 0x0081,
        Device_Label = 0x0082,
        Factory_Defaults = 0x0090,
        Language_Capabilities = 0x00A0,
        Language = 0x00B0,
        Software_Version_Label = 0x00C0,
        Boot_Software_Version_ID = 0x00C1,
        Boot_Software_Version_Label = 0x00C2,
        DMX_Personality = 0x00E0,
        DMX_Personality_Description = 0x00E1,
        DMX_Start_Address = 0x00F0,
        Slot_Info = 0x0120,
        Slot_Description = 0x0121,
        Default_Slot_Value = 0x0122,
        Sensor_Definition = 0x0200,
        Sensor_Value = 0x0201,
        Record_Sensors = 0x0202,
        Device_Hours = 0x0400,
        Lamp_Hours = 0x0401,
        Lamp_Strikes = 0x0402,
        Lamp_State = 0x0403,
        Lamp_On_Mode = 0x0404,
        Device_Power_Cycles = 0x0405,
        Display_Invert = 0x0500,
        Display_Level = 0x0501,
        Pan_Invert = 0x0600,
        Tilt_Invert = 0x0601,
        Pan_Tilt_Swap = 0x0602,
        Real_Time_Clock = 0x0603,
        Identify_Device = 0x1000,
        Reset_Device = 0x1001,
        Power_State = 0x1010,
        Perform_Selftest = 0x1020,
        Self_Test_Description = 0x1021,
        Capture_Preset = 0x1030,
        Preset_Playback = 0x1031,
    }

    /// <summary>
    /// Values 0x00 to 0x04 are consecutive, so any byte in that range maps directly to a member.
    /// </summary>
    public enum RDMStatusTypeEnum
    {
        None = 0x00,
        Get_Last_Message = 0x01,
        Advisory = 0x02,
        Warning = 0x03,
        Error = 0x04,
    }

    public enum RDMResponseTypeEnum
    {
        Response_Type_ACK = 0x00,
        Response_Type_ACK_Timer = 0x01,
        Response_Type_NACK_Reason = 0x02,
        Response_Type_ACK_Overflow = 0x03,
        /// <summary>
        /// 0xff lies outside the 0x00 to 0x03 response codes, so it can mark a non-response without
        /// colliding with a real type.
        /// </summary>
        Not_RDM_Response = 0xff,
    }

    /// <summary>
    /// No values are given, so members take 0 to 9 in declaration order. Reordering or inserting a
    /// member shifts every number that casts rely on.
    /// </summary>
    public enum RDMNACKReason
    {
        Unknown_PID,
        Format_Error,
        Hardware_Fault,
        Proxy_Reject,
        Write_Protect,
        Unsupported_Command_Class,
        Data_Out_Of_Range,
        Buffer_Full,
        Packet_Size_Unsupported,
        Sub_Device_Out_Of_Range
    }
}
