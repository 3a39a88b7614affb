/*
 * Named constants for the ArtNet code: packet opcodes, device network and port modes, merge, sync
 * and mapping modes, settings and snapshot command bytes, and poll and table-of-devices control
 * options. The packet classes store several of these as raw bytes and cast them back, so a value
 * not listed here still round-trips as its number.
 */
namespace ArtNet
{
    /// <summary>
    /// Each packet's GetBytes writes its opcode low byte first, so TodControl (0x8200) goes out as
    /// 0x00 then 0x82.
    /// </summary>
    public enum ArtNetPacketOpcode
    {
        Poll = 0x2000,
        PollReply = 0x2100,
        DiagData = 0x2300,
        Command = 0x2400,
        Output = 0x5000,
        Address = 0x6000,
        Input = 0x7000,
        TodRequest = 0x8000,
        TodData = 0x8100,
        TodControl = 0x8200,
        Rdm = 0x8300,
        RdmSub = 0x8400,
        TimeSync = 0x9800,
        Trigger = 0x9900,
        IpProg = 0xF800,
        Settings = 0xF8F0,
        SettingsNew = 0xF8F1,
        SettingsReply = 0xF9F0,
        SettingsNewReply = 0xF9F1,
        LeDMXSettings = 0xFAF0,
        LeDMXSettingsReply = 0xFBF0,
        Snapshot = 0xFCF0
    }

    public enum NetworkMode
    {
        CustomIP,
        Fixed2Dot,
        Fixed10Dot,
        DHCP,
    }

    public enum OperationMode
    {
        Receive = 0,
        Transmit,
        ReceivesACN,
    }

    public enum MergeMode
    {
        HTP = 0,
        LTP,
    }

    public enum SettingsCommand
    {
        RequestSettings = 0x00,
        UpdateNetwork = 0x81,
        UpdateUniverse = 0x84,
        DoNothing = 0x80,
        EnterBootloader = 0xC0
    }

    public enum SnapshotCommand
    {
        InitiateSnapshot = 0x01
    }

    public enum SyncMode
    {
        None,
        HighestUniverse,
        MadrixArtNet,
        ArtNetSync,
        sACNSync
    }

    public enum MappingMode
    {
        Raw1U,
        Raw2U,
        RGB1U,
        RGB2U,
        Full
    }

    public enum ArtNetPacketTalkToMeOptions
    {
        UnicastReply = 0x01,
        SendReplyOnChange = 0x02
    }

    public enum ArtNetTodControlCommands
    {
        AtcNone,
        AtcFlush
    }
}
