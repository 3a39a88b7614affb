/*
 * Fills the configuration form from text settings, one "key: value" line per call. Each line is
 * split at its first colon, and the key picks a single control or property to update: network
 * settings, four universe ports, four pixel ports, recorder, show, TFTP, time, daylight-saving and
 * trigger options. Numbers are range-checked before they are applied. Each pixel port's output
 * type is built from two keys, so the type half and the frequency half are kept in fields that
 * persist between calls and are combined once both are known. The boolean result reports only
 * whether the key was recognised, not whether the value was used.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace solteTra {
    public partial class FormSolteTra : Form {
        /// <summary>
        /// Returns false for a line with no colon or with an unknown key, and true for any known
        /// key, even when the value matched no option and nothing changed. Numeric and address
        /// values go through Parse calls that throw on text that is not a number or an address, or
        /// that is too large for the parse type. Such exceptions leave this method, and any
        /// settings from earlier lines stay applied.
        /// </summary>
        private bool loadKeyValue(string KeyValue)
        {
            // Keeps the value in its original case for the few settings that are shown or matched
            // as text: names and the time-zone lookup.
            string                              CapsRetained = "";
            // The limit of 2 splits only at the first colon, so a value that itself contains
            // colons stays whole in s[1]. For example "LongName: Stage: Left" gives key "LongName"
            // and value " Stage: Left".
            var                                 s = KeyValue.Split(new char[] { ':' }, 2);

            // Keys are trimmed and lower-cased so "  PortA_MergeMode" and "porta_mergemode" select
            // the same case below.
            s[0] = s[0].Trim();
            s[0] = s[0].ToLower();
            // A line without a colon gives a single element. Returning here keeps s[1] from being
            // read.
            if (s.Count() == 1)
                return false;
            s[1] = s[1].Trim();
            // The copy is taken after trimming but before lower-casing, so it differs from s[1]
            // only in letter case.
            CapsRetained = s[1];
            // Every comparison below uses this lower-case form, so "HTP", "Htp" and "htp" all
            // match the same option.
            s[1] = s[1].ToLower();
            switch (s[0])
            {
                // Only the two known values change a radio button. Any other value leaves the
                // current choice, and the method still returns true.
                case "networkmode":
                    if (s[1] == "staticip")
                        radioButtonCustomIP.Checked = true;
                    else if (s[1] == "dhcp")
                        radioButtonDHCP.Checked = true;
                    break;

                case "ipaddress":
                    // IPAddress.Parse throws on text that is not an address, so the address is
                    // never cleared by a bad value.
                    ipConfigControl1.IP = IPAddress.Parse(s[1]);
                    break;

                case "subnet":
                    ipConfigControl1.SubnetMask = IPAddress.Parse(s[1]);
                    break;

                case "gateway":
                    ipConfigControl1.DefaultGateway = IPAddress.Parse(s[1]);
                    break;

                // Values from 5 to 255 turn the unsolicited report on with that period. Anything
                // below 5, including 0, turns it off and shows "0". For example "3" unchecks the
                // box and writes "0", while "60" checks it and writes "60". A value above 65535
                // throws from UInt16.Parse before either branch runs.
                case "unsolicitedigmp":
                    if ((UInt16.Parse(s[1]) < 5) || (UInt16.Parse(s[1]) > 255))
                    {
                        checkBoxIGMPUnsolicited.Checked = false;
                        maskedTextBoxIGMPUnsolicitedPeriod.Text = "0";
                    }
                    else
                    {
                        checkBoxIGMPUnsolicited.Checked = true;
                        // Byte.Parse cannot overflow here because the check above has already
                        // limited the value to 255.
                        maskedTextBoxIGMPUnsolicitedPeriod.Text = Byte.Parse(s[1]).ToString();
                    }
                    break;

                case "shortname":
                    // Uses the original-case copy so the name keeps its capital letters.
                    textBoxShortName.Text = StripQuotes(CapsRetained);
                    break;

                case "longname":
                    textBoxLongName.Text = StripQuotes(CapsRetained);
                    break;

                // Thresholds above 20 are ignored and the current value stays. Parsing as UInt16
                // first means a value such as 300 is rejected by the check instead of overflowing
                // Byte.Parse.
                case "artnetbroadcastthreshold":
                    if (UInt16.Parse(s[1]) <= 20)
                        universeConfiguration1.BroadcastThreshold = Byte.Parse(s[1]);
                    break;

                // Rates from 0 to 40 are applied; larger values are silently skipped. The same
                // pattern repeats for every port below.
                case "porta_asyncupdaterate":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration1.UpdateRate = UInt16.Parse(s[1]);
                    break;

                // Each recognised mode only sets its own flag to true. Nothing here sets the other
                // flag to false, so any exclusion between the two depends on the universe control.
                case "porta_mergemode":
                    if (s[1] == "htp")
                        universeConfiguration1.MergeHTP = true;
                    else
                    if (s[1] == "ltp")
                        universeConfiguration1.MergeLTP = true;
                    break;

                // Only the exact words "true" and "false" change the flag. Any other text, such as
                // "1" or "yes", leaves it as it was.
                case "porta_timeoutallsources":
                    if (s[1] == "true")
                        universeConfiguration1.TimeoutAllSources = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration1.TimeoutAllSources = false;
                    break;

                case "porta_recallsnapshotatstartup":
                    if (s[1] == "true")
                        universeConfiguration1.RecallSnapshotAtStartup = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration1.RecallSnapshotAtStartup = false;
                    break;

                case "porta_fulldmxframe":
                    if (s[1] == "true")
                        universeConfiguration1.FullDMXFrame = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration1.FullDMXFrame = false;
                    break;

                // The four failsafe words each set a different flag to true. An unknown word
                // leaves every flag unchanged.
                case "porta_failsafe":
                    if (s[1] == "holdlast")
                        universeConfiguration1.FailSafeHoldLast = true;
                    else
                    if (s[1] == "outputszero")
                        universeConfiguration1.FailSafeZero = true;
                    else
                    if (s[1] == "outputsfull")
                        universeConfiguration1.FailSafeFull = true;
                    else
                    if (s[1] == "snapshotscene")
                        universeConfiguration1.FailSafeSnapshop = true;
                    break;

                // Maps the file's three words onto the ArtNet operation modes: "output" means
                // transmit, and the two input words choose Art-Net or sACN reception.
                case "porta_operationmode":
                    if (s[1] == "output")
                        universeConfiguration1.OperationMode = ArtNet.OperationMode.Transmit;
                    else
                    if (s[1] == "inputartnet")
                        universeConfiguration1.OperationMode = ArtNet.OperationMode.Receive;
                    else
                    if (s[1] == "inputsacn")
                        universeConfiguration1.OperationMode = ArtNet.OperationMode.ReceivesACN;
                    break;

                // Parsing and converting back to text rejects anything that is not an address, by
                // exception, and stores the address in its standard written form.
                case "porta_unicastip":
                    universeConfiguration1.SingleIP = IPAddress.Parse(s[1]).ToString();
                    break;

                // Offsets 0 to 511 are accepted, one below the 512 channels of a DMX universe, so
                // an offset never points past the last channel.
                case "porta_channeloffset":
                    if (UInt16.Parse(s[1]) <= 511)
                        universeConfiguration1.ChannelOffset = UInt16.Parse(s[1]);
                    break;

                // Discovery periods up to 600 are applied; larger values are ignored.
                case "porta_rdmdiscoveryperiod":
                    if (UInt16.Parse(s[1]) <= 600)
                        universeConfiguration1.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                // Packet spacing is limited to 40; larger values leave the current setting.
                case "porta_rdmpacketspacing":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration1.PacketSpacing = UInt16.Parse(s[1]);
                    break;

                case "porta_sacnpriority":
                    if (UInt16.Parse(s[1]) <= 200)
                        universeConfiguration1.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                // The file counts universes from 1 and the control from 0. Values 1 to 63999 are
                // accepted. Parsing as UInt32 lets values such as 70000 fail the range check
                // instead of overflowing a UInt16 parse. Zero, or anything larger, is ignored.
                case "porta_universe":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16 universe = 0;

                        // Safe to parse as UInt16 here because the value is already known to be at
                        // most 63999.
                        universe = UInt16.Parse(s[1]);
                        // Converts to the zero-based number, for example "1" becomes 0 and "63999"
                        // becomes 63998.
                        universe--;
                        universeConfiguration1.DMXUniverse = universe;
                    }
                    break;

                // Port B repeats port A's keys and limits against universeConfiguration2, without
                // the broadcast threshold, which only exists as a top-level key.
                case "portb_asyncupdaterate":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration2.UpdateRate = UInt16.Parse(s[1]);
                    break;

                case "portb_mergemode":
                    if (s[1] == "htp")
                        universeConfiguration2.MergeHTP = true;
                    else
                    if (s[1] == "ltp")
                        universeConfiguration2.MergeLTP = true;
                    break;

                case "portb_timeoutallsources":
                    if (s[1] == "true")
                        universeConfiguration2.TimeoutAllSources = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration2.TimeoutAllSources = false;
                    break;

                case "portb_recallsnapshotatstartup":
                    if (s[1] == "true")
                        universeConfiguration2.RecallSnapshotAtStartup = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration2.RecallSnapshotAtStartup = false;
                    break;

                case "portb_fulldmxframe":
                    if (s[1] == "true")
                        universeConfiguration2.FullDMXFrame = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration2.FullDMXFrame = false;
                    break;

                case "portb_failsafe":
                    if (s[1] == "holdlast")
                        universeConfiguration2.FailSafeHoldLast = true;
                    else
                    if (s[1] == "outputszero")
                        universeConfiguration2.FailSafeZero = true;
                    else
                    if (s[1] == "outputsfull")
                        universeConfiguration2.FailSafeFull = true;
                    else
                    if (s[1] == "snapshotscene")
                        universeConfiguration2.FailSafeSnapshop = true;
                    break;

                case "portb_operationmode":
                    if (s[1] == "output")
                        universeConfiguration2.OperationMode = ArtNet.OperationMode.Transmit;
                    else
                    if (s[1] == "inputartnet")
                        universeConfiguration2.OperationMode = ArtNet.OperationMode.Receive;
                    else
                    if (s[1] == "inputsacn")
                        universeConfiguration2.OperationMode = ArtNet.OperationMode.ReceivesACN;
                    break;

                case "portb_unicastip":
                    universeConfiguration2.SingleIP = IPAddress.Parse(s[1]).ToString();
                    break;

                case "portb_channeloffset":
                    if (UInt16.Parse(s[1]) <= 511)
                        universeConfiguration2.ChannelOffset = UInt16.Parse(s[1]);
                    break;

                case "portb_rdmdiscoveryperiod":
                    if (UInt16.Parse(s[1]) <= 600)
                        universeConfiguration2.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                case "portb_rdmpacketspacing":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration2.PacketSpacing = UInt16.Parse(s[1]);
                    break;

                case "portb_sacnpriority":
                    if (UInt16.Parse(s[1]) <= 200)
                        universeConfiguration2.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                case "portb_universe":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        universeConfiguration2.DMXUniverse = universe;
                    }
                    break;

                // Port C repeats the same per-port rules against universeConfiguration3.
                case "portc_asyncupdaterate":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration3.UpdateRate = UInt16.Parse(s[1]);
                    break;

                case "portc_mergemode":
                    if (s[1] == "htp")
                        universeConfiguration3.MergeHTP = true;
                    else
                    if (s[1] == "ltp")
                        universeConfiguration3.MergeLTP = true;
                    break;

                case "portc_timeoutallsources":
                    if (s[1] == "true")
                        universeConfiguration3.TimeoutAllSources = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration3.TimeoutAllSources = false;
                    break;

                case "portc_recallsnapshotatstartup":
                    if (s[1] == "true")
                        universeConfiguration3.RecallSnapshotAtStartup = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration3.RecallSnapshotAtStartup = false;
                    break;

                case "portc_fulldmxframe":
                    if (s[1] == "true")
                        universeConfiguration3.FullDMXFrame = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration3.FullDMXFrame = false;
                    break;

                case "portc_failsafe":
                    if (s[1] == "holdlast")
                        universeConfiguration3.FailSafeHoldLast = true;
                    else
                    if (s[1] == "outputszero")
                        universeConfiguration3.FailSafeZero = true;
                    else
                    if (s[1] == "outputsfull")
                        universeConfiguration3.FailSafeFull = true;
                    else
                    if (s[1] == "snapshotscene")
                        universeConfiguration3.FailSafeSnapshop = true;
                    break;

                case "portc_operationmode":
                    if (s[1] == "output")
                        universeConfiguration3.OperationMode = ArtNet.OperationMode.Transmit;
                    else
                    if (s[1] == "inputartnet")
                        universeConfiguration3.OperationMode = ArtNet.OperationMode.Receive;
                    else
                    if (s[1] == "inputsacn")
                        universeConfiguration3.OperationMode = ArtNet.OperationMode.ReceivesACN;
                    break;

                case "portc_unicastip":
                    universeConfiguration3.SingleIP = IPAddress.Parse(s[1]).ToString();
                    break;

                case "portc_channeloffset":
                    if (UInt16.Parse(s[1]) <= 511)
                        universeConfiguration3.ChannelOffset = UInt16.Parse(s[1]);
                    break;

                case "portc_rdmdiscoveryperiod":
                    if (UInt16.Parse(s[1]) <= 600)
                        universeConfiguration3.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                case "portc_rdmpacketspacing":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration3.PacketSpacing = UInt16.Parse(s[1]);
                    break;

                case "portc_sacnpriority":
                    if (UInt16.Parse(s[1]) <= 200)
                        universeConfiguration3.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                case "portc_universe":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        universeConfiguration3.DMXUniverse = universe;
                    }
                    break;

                // Port D repeats the same per-port rules against universeConfiguration4.
                case "portd_asyncupdaterate":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration4.UpdateRate = UInt16.Parse(s[1]);
                    break;

                case "portd_mergemode":
                    if (s[1] == "htp")
                        universeConfiguration4.MergeHTP = true;
                    else
                    if (s[1] == "ltp")
                        universeConfiguration4.MergeLTP = true;
                    break;

                case "portd_timeoutallsources":
                    if (s[1] == "true")
                        universeConfiguration4.TimeoutAllSources = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration4.TimeoutAllSources = false;
                    break;

                case "portd_recallsnapshotatstartup":
                    if (s[1] == "true")
                        universeConfiguration4.RecallSnapshotAtStartup = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration4.RecallSnapshotAtStartup = false;
                    break;

                case "portd_fulldmxframe":
                    if (s[1] == "true")
                        universeConfiguration4.FullDMXFrame = true;
                    else
                    if (s[1] == "false")
                        universeConfiguration4.FullDMXFrame = false;
                    break;

                case "portd_failsafe":
                    if (s[1] == "holdlast")
                        universeConfiguration4.FailSafeHoldLast = true;
                    else
                    if (s[1] == "outputszero")
                        universeConfiguration4.FailSafeZero = true;
                    else
                    if (s[1] == "outputsfull")
                        universeConfiguration4.FailSafeFull = true;
                    else
                    if (s[1] == "snapshotscene")
                        universeConfiguration4.FailSafeSnapshop = true;
                    break;

                case "portd_operationmode":
                    if (s[1] == "output")
                        universeConfiguration4.OperationMode = ArtNet.OperationMode.Transmit;
                    else
                    if (s[1] == "inputartnet")
                        universeConfiguration4.OperationMode = ArtNet.OperationMode.Receive;
                    else
                    if (s[1] == "inputsacn")
                        universeConfiguration4.OperationMode = ArtNet.OperationMode.ReceivesACN;
                    break;

                case "portd_unicastip":
                    universeConfiguration4.SingleIP = IPAddress.Parse(s[1]).ToString();
                    break;

                case "portd_channeloffset":
                    if (UInt16.Parse(s[1]) <= 511)
                        universeConfiguration4.ChannelOffset = UInt16.Parse(s[1]);
                    break;

                case "portd_rdmdiscoveryperiod":
                    if (UInt16.Parse(s[1]) <= 600)
                        universeConfiguration4.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                case "portd_rdmpacketspacing":
                    if (UInt16.Parse(s[1]) <= 40)
                        universeConfiguration4.PacketSpacing = UInt16.Parse(s[1]);
                    break;

                case "portd_sacnpriority":
                    if (UInt16.Parse(s[1]) <= 200)
                        universeConfiguration4.DiscoveryPeriod = UInt16.Parse(s[1]);
                    break;

                case "portd_universe":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        universeConfiguration4.DMXUniverse = universe;
                    }
                    break;

                // Global update rate, limited to 40 like the per-port rates.
                case "settings_asyncupdaterate":
                    if (UInt16.Parse(s[1]) <= 40)
                        customSilderUpdateRate.DisplayValue = UInt16.Parse(s[1]);
                    break;

                // Master levels accept 0 to 255; larger values leave the slider where it is.
                case "settings_masterlevel":
                    if (UInt16.Parse(s[1]) <= 255)
                        customSilderMasterLevel.DisplayValue = UInt16.Parse(s[1]);
                    break;

                case "settings_altmasterlevel":
                    if (UInt16.Parse(s[1]) <= 255)
                        customSilderMasterLevelAlt.DisplayValue = UInt16.Parse(s[1]);
                    break;

                // Values above 255 are replaced by "0" instead of being ignored, unlike most
                // numeric keys here. Values in range are written back through Byte.Parse, so "007"
                // is shown as "7".
                case "settings_altmappingprioritythreshold":
                    if ((UInt16.Parse(s[1]) < 0) || (UInt16.Parse(s[1]) > 255))
                        maskedTextBoxAltPriority.Text = "0";
                    else
                        maskedTextBoxAltPriority.Text = Byte.Parse(s[1]).ToString();
                    break;

                // The pixel type and pixel frequency each fill half of the output type and are
                // stored in fields that outlive this call. The output type is written only when
                // the other half is not 0xFF, so whichever of the two keys is read second writes
                // the combined byte.
                case "port1_pixeltype":
                    Port1_PixelType = PixelTypeToByte(s[1]);
                    // The two halves are OR-ed together. This keeps both intact only if the two
                    // converters return values that use separate bits.
                    if (Port1_PixelFrequency != 0xFF)
                        leDMXPortConfiguration1.OutputType = (byte) (Port1_PixelType | Port1_PixelFrequency);
                    break;

                case "port1_pixelfrequency":
                    // The conversion is given the port's current pixel type. Its result therefore
                    // depends on whether the pixeltype line has already been read, so files should
                    // list the type before the frequency.
                    Port1_PixelFrequency = PixelFrequencyToByte(Port1_PixelType, Int32.Parse(s[1]));
                    if (Port1_PixelType != 0xFF)
                        leDMXPortConfiguration1.OutputType = (byte) (Port1_PixelType | Port1_PixelFrequency);
                    break;

                // Pixel count and null pixels have no range check beyond their parse types: up to
                // 65535 and 255, and larger values throw.
                case "port1_pixelcount":
                    leDMXPortConfiguration1.LengthPixels = UInt16.Parse(s[1]);
                    break;

                case "port1_nullpixels":
                    leDMXPortConfiguration1.NullPixels = Byte.Parse(s[1]);
                    break;

                // The converter receives the lower-cased value, so the color order text is matched
                // regardless of case in the file.
                case "port1_colororder":
                    leDMXPortConfiguration1.ColourOrder = ColorOrderToByte(s[1]);
                    break;

                // Same 1-based to 0-based universe rule as the universe ports, for example "5" is
                // stored as 4.
                case "port1_startuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration1.StartUniverse = universe;
                    }
                    break;

                // The start channel is stored as written, with no 1-based adjustment and no range
                // check.
                case "port1_startchannel":
                    leDMXPortConfiguration1.StartChannel = UInt16.Parse(s[1]);
                    break;

                case "port1_groupsize":
                    leDMXPortConfiguration1.GroupSize = Byte.Parse(s[1]);
                    break;

                case "port1_zigzag":
                    leDMXPortConfiguration1.ZigZag = Byte.Parse(s[1]);
                    break;

                // The reverse setting is stored as a byte flag, 0x01 for "true" and 0x00 for
                // "false". Other text leaves it unchanged.
                case "port1_directionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration1.Reverse = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration1.Reverse = 0x00;
                    break;

                // The "alt" keys fill a second mapping for the same port, using the same rules as
                // the main start universe, channel, group size, zigzag and direction.
                case "port1_altstartuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration1.StartUniverseAlt = universe;
                    }
                    break;

                case "port1_altstartchannel":
                    leDMXPortConfiguration1.StartChannelAlt = UInt16.Parse(s[1]);
                    break;

                case "port1_altgroupsize":
                    leDMXPortConfiguration1.GroupSizeAlt = Byte.Parse(s[1]);
                    break;

                case "port1_altzigzag":
                    leDMXPortConfiguration1.ZigZagAlt = Byte.Parse(s[1]);
                    break;

                case "port1_altdirectionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration1.ReverseAlt = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration1.ReverseAlt = 0x00;
                    break;

                // Port 2 repeats port 1's keys against its own fields and leDMXPortConfiguration2,
                // including the two-key output type.
                case "port2_pixeltype":
                    Port2_PixelType = PixelTypeToByte(s[1]);
                    if (Port2_PixelFrequency != 0xFF)
                        leDMXPortConfiguration2.OutputType = (byte) (Port2_PixelType | Port2_PixelFrequency);
                    break;

                case "port2_pixelfrequency":
                    Port2_PixelFrequency = PixelFrequencyToByte(Port2_PixelType, Int32.Parse(s[1]));
                    if (Port2_PixelType != 0xFF)
                        leDMXPortConfiguration2.OutputType = (byte) (Port2_PixelType | Port2_PixelFrequency);
                    break;

                case "port2_pixelcount":
                    leDMXPortConfiguration2.LengthPixels = UInt16.Parse(s[1]);
                    break;

                case "port2_nullpixels":
                    leDMXPortConfiguration2.NullPixels = Byte.Parse(s[1]);
                    break;

                case "port2_colororder":
                    leDMXPortConfiguration2.ColourOrder = ColorOrderToByte(s[1]);
                    break;

                case "port2_startuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration2.StartUniverse = universe;
                    }
                    break;

                case "port2_startchannel":
                    leDMXPortConfiguration2.StartChannel = UInt16.Parse(s[1]);
                    break;

                case "port2_groupsize":
                    leDMXPortConfiguration2.GroupSize = Byte.Parse(s[1]);
                    break;

                case "port2_zigzag":
                    leDMXPortConfiguration2.ZigZag = Byte.Parse(s[1]);
                    break;

                case "port2_directionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration2.Reverse = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration2.Reverse = 0x00;
                    break;

                case "port2_altstartuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration2.StartUniverseAlt = universe;
                    }
                    break;

                case "port2_altstartchannel":
                    leDMXPortConfiguration2.StartChannelAlt = UInt16.Parse(s[1]);
                    break;

                case "port2_altgroupsize":
                    leDMXPortConfiguration2.GroupSizeAlt = Byte.Parse(s[1]);
                    break;

                case "port2_altzigzag":
                    leDMXPortConfiguration2.ZigZagAlt = Byte.Parse(s[1]);
                    break;

                case "port2_altdirectionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration2.ReverseAlt = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration2.ReverseAlt = 0x00;
                    break;

                // Port 3 follows the same rules with its own pixel type and frequency fields.
                case "port3_pixeltype":
                    Port3_PixelType = PixelTypeToByte(s[1]);
                    if (Port3_PixelFrequency != 0xFF)
                        leDMXPortConfiguration3.OutputType = (byte) (Port3_PixelType | Port3_PixelFrequency);
                    break;

                case "port3_pixelfrequency":
                    Port3_PixelFrequency = PixelFrequencyToByte(Port3_PixelType, Int32.Parse(s[1]));
                    if (Port3_PixelType != 0xFF)
                        leDMXPortConfiguration3.OutputType = (byte) (Port3_PixelType | Port3_PixelFrequency);
                    break;

                case "port3_pixelcount":
                    leDMXPortConfiguration3.LengthPixels = UInt16.Parse(s[1]);
                    break;

                case "port3_nullpixels":
                    leDMXPortConfiguration3.NullPixels = Byte.Parse(s[1]);
                    break;

                case "port3_colororder":
                    leDMXPortConfiguration3.ColourOrder = ColorOrderToByte(s[1]);
                    break;

                case "port3_startuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration3.StartUniverse = universe;
                    }
                    break;

                case "port3_startchannel":
                    leDMXPortConfiguration3.StartChannel = UInt16.Parse(s[1]);
                    break;

                case "port3_groupsize":
                    leDMXPortConfiguration3.GroupSize = Byte.Parse(s[1]);
                    break;

                case "port3_zigzag":
                    leDMXPortConfiguration3.ZigZag = Byte.Parse(s[1]);
                    break;

                case "port3_directionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration3.Reverse = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration3.Reverse = 0x00;
                    break;

                case "port3_altstartuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration3.StartUniverseAlt = universe;
                    }
                    break;

                case "port3_altstartchannel":
                    leDMXPortConfiguration3.StartChannelAlt = UInt16.Parse(s[1]);
                    break;

                case "port3_altgroupsize":
                    leDMXPortConfiguration3.GroupSizeAlt = Byte.Parse(s[1]);
                    break;

                case "port3_altzigzag":
                    leDMXPortConfiguration3.ZigZagAlt = Byte.Parse(s[1]);
                    break;

                case "port3_altdirectionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration3.ReverseAlt = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration3.ReverseAlt = 0x00;
                    break;

                // Port 4 follows the same rules with its own pixel type and frequency fields.
                case "port4_pixeltype":
                    Port4_PixelType = PixelTypeToByte(s[1]);
                    if (Port4_PixelFrequency != 0xFF)
                        leDMXPortConfiguration4.OutputType = (byte) (Port4_PixelType | Port4_PixelFrequency);
                    break;

                case "port4_pixelfrequency":
                    Port4_PixelFrequency = PixelFrequencyToByte(Port4_PixelType, Int32.Parse(s[1]));
                    if (Port4_PixelType != 0xFF)
                        leDMXPortConfiguration4.OutputType = (byte) (Port4_PixelType | Port4_PixelFrequency);
                    break;

                case "port4_pixelcount":
                    leDMXPortConfiguration4.LengthPixels = UInt16.Parse(s[1]);
                    break;

                case "port4_nullpixels":
                    leDMXPortConfiguration4.NullPixels = Byte.Parse(s[1]);
                    break;

                case "port4_colororder":
                    leDMXPortConfiguration4.ColourOrder = ColorOrderToByte(s[1]);
                    break;

                case "port4_startuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration4.StartUniverse = universe;
                    }
                    break;

                case "port4_startchannel":
                    leDMXPortConfiguration4.StartChannel = UInt16.Parse(s[1]);
                    break;

                case "port4_groupsize":
                    leDMXPortConfiguration4.GroupSize = Byte.Parse(s[1]);
                    break;

                case "port4_zigzag":
                    leDMXPortConfiguration4.ZigZag = Byte.Parse(s[1]);
                    break;

                case "port4_directionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration4.Reverse = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration4.Reverse = 0x00;
                    break;

                case "port4_altstartuniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        leDMXPortConfiguration4.StartUniverseAlt = universe;
                    }
                    break;

                case "port4_altstartchannel":
                    leDMXPortConfiguration4.StartChannelAlt = UInt16.Parse(s[1]);
                    break;

                case "port4_altgroupsize":
                    leDMXPortConfiguration4.GroupSizeAlt = Byte.Parse(s[1]);
                    break;

                case "port4_altzigzag":
                    leDMXPortConfiguration4.ZigZagAlt = Byte.Parse(s[1]);
                    break;

                case "port4_altdirectionreverse":
                    if (s[1] == "true")
                        leDMXPortConfiguration4.ReverseAlt = 0x01;
                    else
                    if (s[1] == "false")
                        leDMXPortConfiguration4.ReverseAlt = 0x00;
                    break;

                // Check boxes are set through UpdateCheckBox, which receives the value already
                // trimmed and lower-cased.
                case "recorder_playbackenable":
                    UpdateCheckBox(s[1], checkBoxPlaybackEnable);
                    break;

                case "recorder_recordenable":
                    UpdateCheckBox(s[1], checkBoxRecorderEnable);
                    break;

                case "recorder_playbackmerge":
                    UpdateCheckBox(s[1], checkBoxPlaybackMerge);
                    break;

                case "recorder_recordmonitor":
                    UpdateCheckBox(s[1], checkBoxRecordMonitor);
                    break;

                case "recorder_networkplayback":
                    UpdateCheckBox(s[1], checkBoxMulticastOutput);
                    break;

                // The show options use the same helper as the recorder options.
                case "show_show255afterstop":
                    UpdateCheckBox(s[1], checkBoxBlackoutShowAfterStop);
                    break;

                case "show_holdlastscene":
                    UpdateCheckBox(s[1], checkBoxHoldLastScene);
                    break;

                case "show_lastshowrecall":
                    UpdateCheckBox(s[1], checkBoxLastShowRecall);
                    break;

                case "tftp_readaccess":
                    UpdateCheckBox(s[1], checkBoxTFTPReadAccess);
                    break;

                case "tftp_writeaccess":
                    UpdateCheckBox(s[1], checkBoxTFTPWriteAccess);
                    break;

                // The TFTP client address is checked by parsing and shown in standard form.
                // Invalid text throws and leaves the text box unchanged.
                case "tftp_clientip":
                    textBoxTFTPClientAddress.Text = IPAddress.Parse(s[1]).ToString();
                    break;

                case "time_ntpserverip":
                    textBoxNTPServerIP.Text = IPAddress.Parse(s[1]).ToString();
                    break;

                // Byte.Parse limits the poll interval to 0 to 255; a larger value throws instead
                // of being ignored.
                case "time_ntppollinterval":
                    maskedTextBoxNTPPollInterval.Text = Byte.Parse(s[1]).ToString();
                    break;

                case "time_timezone":
                    // Time zones are matched on the original-case name with an exact,
                    // case-sensitive comparison, so the file must spell the name as the list does.
                    // FindIndex returns -1 when no name matches.
                    comboBoxTimeZone.SelectedIndex = _TimeZone.FindIndex(item => item.name == StripQuotes(CapsRetained));
                    // A missing or unknown time zone falls back to the first entry instead of
                    // leaving the combo box with no selection.
                    if (comboBoxTimeZone.SelectedIndex < 0)
                        comboBoxTimeZone.SelectedIndex = 0;
                    break;

                case "time_usdateformat":
                    UpdateCheckBox(s[1], checkBoxUSDate);
                    break;

                case "time_cronwait":
                    UpdateCheckBox(s[1], checkBoxCRONWait);
                    break;

                case "time_dstenable":
                    UpdateCheckBox(s[1], checkBoxDSTEnabled);
                    break;

                // "false" selects the day-of-month rule and "true" the specified-date rule.
                // Checking one radio button of a group clears the other.
                case "time_dstspecifiedday":
                    if (s[1] == "false")
                        radioButtonDayOfMonth.Checked = true;
                    else
                    if (s[1] == "true")
                        radioButtonSpecifiedDate.Checked = true;
                    break;

                case "time_dstbeginmonth":
                    // The lower-cased month is passed through StripQuotes and then has its first
                    // letter capitalised, so "march" or "\"march\"" is looked up as "March". A
                    // name that is not found gives -1 and is replaced by the first month below.
                    comboBoxDSTBeginMonth.SelectedIndex = comboBoxDSTBeginMonth.FindStringExact(FirstLetterToUpperCase(StripQuotes(s[1])));
                    if (comboBoxDSTBeginMonth.SelectedIndex < 0)
                        comboBoxDSTBeginMonth.SelectedIndex = 0;
                    break;

                case "time_dstbeginday":
                    maskedTextBoxDSTBeginDay.Text = Byte.Parse(s[1]).ToString();
                    break;

                // Week numbers are looked up as written, except the word "last", which the list
                // holds as "Last".
                case "time_dstbeginweeknumber":
                    // Replacing s[1] outright also drops any quotes, so the second StripQuotes
                    // call sees plain "Last". Numeric entries such as "2" pass through unchanged.
                    if (StripQuotes(s[1]) == "last")
                        s[1] = "Last";
                    comboBoxDSTBeginWeekDayNumber.SelectedIndex = comboBoxDSTBeginWeekDayNumber.FindStringExact(StripQuotes(s[1]));
                    if (comboBoxDSTBeginWeekDayNumber.SelectedIndex < 0)
                        comboBoxDSTBeginWeekDayNumber.SelectedIndex = 0;
                    break;

                // Weekdays use the same capitalise-then-find lookup as months, falling back to the
                // first entry when nothing matches.
                case "time_dstbeginweekday":
                    comboBoxDSTBeginWeekDay.SelectedIndex = comboBoxDSTBeginWeekDay.FindStringExact(FirstLetterToUpperCase(StripQuotes(s[1])));
                    if (comboBoxDSTBeginWeekDay.SelectedIndex < 0)
                        comboBoxDSTBeginWeekDay.SelectedIndex = 0;
                    break;

                case "time_dstbeginhour":
                    maskedTextBoxDSTBeginHour.Text = Byte.Parse(s[1]).ToString();
                    break;

                // The end month, day, week number, weekday and hour mirror the begin settings
                // above, including the fallback to the first entry.
                case "time_dstendmonth":
                    comboBoxDSTEndMonth.SelectedIndex = comboBoxDSTEndMonth.FindStringExact(FirstLetterToUpperCase(StripQuotes(s[1])));
                    if (comboBoxDSTEndMonth.SelectedIndex < 0)
                        comboBoxDSTEndMonth.SelectedIndex = 0;
                    break;

                case "time_dstendday":
                    maskedTextBoxDSTEndDay.Text = Byte.Parse(s[1]).ToString();
                    break;

                case "time_dstendweeknumber":
                    if (StripQuotes(s[1]) == "last")
                        s[1] = "Last";
                    comboBoxDSTEndWeekDayNumber.SelectedIndex = comboBoxDSTEndWeekDayNumber.FindStringExact(StripQuotes(s[1]));
                    if (comboBoxDSTEndWeekDayNumber.SelectedIndex < 0)
                        comboBoxDSTEndWeekDayNumber.SelectedIndex = 0;
                    break;

                case "time_dstendweekday":
                    comboBoxDSTEndWeekDay.SelectedIndex = comboBoxDSTEndWeekDay.FindStringExact(FirstLetterToUpperCase(StripQuotes(s[1])));
                    if (comboBoxDSTEndWeekDay.SelectedIndex < 0)
                        comboBoxDSTEndWeekDay.SelectedIndex = 0;
                    break;

                case "time_dstendhour":
                    maskedTextBoxDSTEndHour.Text = Byte.Parse(s[1]).ToString();
                    break;

                // The trigger options in this group are plain check boxes set through
                // UpdateCheckBox.
                case "triggering_edmxtrigger":
                    UpdateCheckBox(s[1], checkBoxPlaybackExternalTrigger);
                    break;

                case "triggering_updowngo":
                    UpdateCheckBox(s[1], checkBoxTriggerUpDown);
                    break;

                case "triggering_edmxcontrol":
                    UpdateCheckBox(s[1], checkBoxSYVALORControlExternalTrigger);
                    break;

                case "triggering_skipscript":
                    UpdateCheckBox(s[1], checkBoxSkipScript);
                    break;

                case "triggering_playbacktriggeruniverseenable":
                    UpdateCheckBox(s[1], checkBoxPlaybackTriggerUniverse);
                    break;

                // Trigger universes use the same 1 to 63999 range and minus-one conversion as the
                // port universes, for example "10" is stored as 9.
                case "triggering_playbacktriggeruniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        universeInputPlaybackTriggerUniverse.DMXUniverse = universe;
                    }
                    break;

                // Playback groups 0 to 24 are accepted; the text is rewritten from the parsed
                // number, so "05" becomes "5".
                case "triggering_playbackgroup":
                    if (UInt16.Parse(s[1]) <= 24)
                        maskedTextBoxPlaybackGroup.Text = UInt16.Parse(s[1]).ToString();
                    break;

                case "triggering_playbackmasterlevelenable":
                    UpdateCheckBox(s[1], checkBoxPlaybackUniverseMasterLevel);
                    break;

                // The master-level channel must be a DMX channel number from 1 to 512. Zero and
                // larger values are ignored, and the channel is kept 1-based, unlike universes.
                case "triggering_playbackmasterlevelchannel":
                    if ((UInt16.Parse(s[1]) > 0) && (UInt16.Parse(s[1]) <= 512))
                        maskedTextBoxMasterLevelChannel.Text = UInt16.Parse(s[1]).ToString();
                    break;

                case "triggering_showrununtilcomplete":
                    UpdateCheckBox(s[1], checkBoxShowComplete);
                    break;

                case "triggering_broadcasttriggers":
                    UpdateCheckBox(s[1], checkBoxExternalTriggerBroadcast);
                    break;

                case "triggering_recordtriggeruniverseenable":
                    UpdateCheckBox(s[1], checkBoxRecordTriggerUniverseChannel);
                    break;

                // Record trigger universe follows the same range and minus-one rule as the
                // playback trigger universe.
                case "triggering_recordtriggeruniverse":
                    if ((UInt32.Parse(s[1]) > 0) && (UInt32.Parse(s[1]) <= 63999))
                    {
                        UInt16  universe = 0;

                        universe = UInt16.Parse(s[1]);
                        universe--;
                        universeInputTriggerUniverse.DMXUniverse = universe;
                    }
                    break;

                // The record trigger channel uses the same 1 to 512 check as the master-level
                // channel.
                case "triggering_recordtriggerchannel":
                    if ((UInt16.Parse(s[1]) > 0) && (UInt16.Parse(s[1]) <= 512))
                        maskedTextBoxTriggerChannel.Text = UInt16.Parse(s[1]).ToString();
                    break;

                // An unknown key leaves the form untouched and reports false, so callers can tell
                // unknown keys apart from handled ones.
                default:
                    return false;
            }
            // Reached by every recognised key, whether or not its value was applied.
            return true;
        }
    }
}
