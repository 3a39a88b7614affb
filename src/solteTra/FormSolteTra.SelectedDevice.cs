/*
 * Rebuilds the settings form for the selected Art-Net device, or clears it when the selection is
 * null. The first three MAC bytes must be 00:1A:19, and MAC[3] then picks the model. The same
 * chain of MAC tests runs three times. The first pass chooses which port tab pages to show, the
 * second names the device and turns on the network mode and IGMP boxes, and the third chooses
 * which settings request packets go to _Communicator and which firmware version triggers a
 * warning. Buttons, group boxes and every port page added here start disabled. The new selection
 * is finally handed to the recorder and diagnostics windows when they exist.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Timers;
using ArtNet;

namespace solteTra
{
    public partial class FormSolteTra : Form
    {
        

        //Handle selecting a new device from the Discovery dialog or pressing resetConfiguration
        public void UpdateSelectedDevice(ArtNetDevice Device)
        {
            //Set new device
            _SelectedDevice = Device;

            //Disable buttons until they get a reply from the new device
            buttonUpdateIP.Enabled = false;
            // These controls are disabled even for a null device, so with nothing selected they
            // stay off. This method never re-enables the three buttons or groupBoxNetworkSettings.
            buttonEnterBootloader.Enabled = false;
            buttonUpdateName.Enabled = false;
            groupBoxNetworkMode.Enabled = false;
            groupBoxNetworkSettings.Enabled = false;
            // groupBoxIGMP is switched back on below only for the PRO and MAX models. The LeDMX at
            // 0x10, the older MAC[3] 0 devices and unknown devices keep it disabled.
            groupBoxIGMP.Enabled = false;


            // A null Device skips all three passes and takes the else branch at the end, which
            // blanks the labels and removes the port tabs.
            if (Device != null) //No little square
            {
                // This call runs before any branch adds pages for the new device, and the null
                // branch makes the same call.
                RemovePortTabs();
                // MAC[0] to MAC[3] are read here outside any try block, so MAC needs at least four
                // bytes. A device without the 00:1A:19 prefix matches no branch in this chain and
                // gets no port pages.
                if (Device.Properties.MAC[0] == 0
                    && Device.Properties.MAC[1] == 0x1a
                    && Device.Properties.MAC[2] == 0x19
                    && Device.Properties.MAC[3] == 0x10) //LeDMX
                {
                    //this type of device has 4 ports
                    for (int counter = 5; counter <= 5 + 4; counter++)
                    {
                        // counter runs from 5 to 9, so the pages at indices 4 through 8 of
                        // _PortTabPages are added and none of indices 0 to 3.
                        tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                        // Each page goes in disabled, like the buttons above.
                        _PortTabPages[counter-1].Enabled = false;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                      && Device.Properties.MAC[1] == 0x1a
                      && Device.Properties.MAC[2] == 0x19
                      && Device.Properties.MAC[3] == 38) //LeDMX4 pro
                {
                    // Index 0 is added first, then the same indices 4 through 8 as in the LeDMX
                    // branch.
                    tabControlSettings.TabPages.Add(_PortTabPages[0]);
                    _PortTabPages[0].Enabled = false;
                    //this type of device has 4 readable ports
                    for (int counter = 5; counter <= 5 + 4; counter++)
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                        _PortTabPages[counter-1].Enabled = false;
                    }
                    //port status udt is not applicable if firmware version < 3.0
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) >= 3 * 256))
                    {
                        // The test above reads FirmwareVersion as major*256+minor, with the low
                        // byte as major and the high byte as minor, the same order
                        // labelFirmwareVersionValue shows. For example, 0x0203 gives 3*256+2 =
                        // 770, which passes the 768 limit, while 0x1702 gives 2*256+23 = 535 and
                        // does not. _PortTabPages.Last() is the final page of the list, and it is
                        // the port status page in every branch that adds it.
                        tabControlSettings.TabPages.Add(_PortTabPages.Last());
                        _PortTabPages.Last().Enabled = false;
                    }               
                }
                else if(Device.Properties.MAC[0] == 0
                     && Device.Properties.MAC[1] == 0x1a
                     && Device.Properties.MAC[2] == 0x19
                     && Device.Properties.MAC[3] == 48) //LeDMX4 MAX
                {
                    // The LeDMX4 MAX gets the same page set as the LeDMX4 PRO: index 0, then
                    // indices 4 through 8.
                    tabControlSettings.TabPages.Add(_PortTabPages[0]);
                    _PortTabPages[0].Enabled = false;

                    //this type of device has 4 readable ports
                    for (int counter = 5; counter <= 5 + 4; counter++)
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                        _PortTabPages[counter-1].Enabled = false;
                    }

                    // Unlike the LeDMX4 PRO, this model gets the last page with no firmware test.
                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;


                }
                else if (Device.Properties.MAC[0] == 0
                      && Device.Properties.MAC[1] == 0x1a
                      && Device.Properties.MAC[2] == 0x19
                      && Device.Properties.MAC[3] == 0x32) //LeDMX2 MAX
                {
                    // The LeDMX2 MAX gets index 0, then indices 4 through 6, because counter runs
                    // from 5 to 7.
                    tabControlSettings.TabPages.Add(_PortTabPages[0]);
                    _PortTabPages[0].Enabled = false;
                    

                    //this type of device has 2 readable ports
                    for (int counter = 5; counter <= 5 + 2; counter++)
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                        _PortTabPages[counter-1].Enabled = false;
                    }

                    // Here too the last page is added with no firmware test.
                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;


                }
                else if (Device.Properties.MAC[0] == 0
                     && Device.Properties.MAC[1] == 0x1a
                     && Device.Properties.MAC[2] == 0x19
                     && Device.Properties.MAC[3] == 32) //syvaLor4 pro
                {

                    // counter starts at 1 and only moves on when a page is added, so pages are
                    // taken from the start of _PortTabPages in order, not at the position of the
                    // port in PortTypes. For example, PortTypes {0, 0x80, 0, 0x40} adds the pages
                    // at indices 0 and 1.
                    var counter = 1;
                    // A zero entry counts as no port. Once four pages are added, the counter <= 4
                    // test skips any further nonzero entries, which keeps the index within the
                    // first four pages.
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }

                    //port status udt is not applicable if firmware version < 3.0
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) >= 3 * 256))
                    {
                        // This uses the same major*256+minor test as the LeDMX4 PRO branch, so
                        // below 3.0 the last page is not shown.
                        tabControlSettings.TabPages.Add(_PortTabPages.Last());
                        _PortTabPages.Last().Enabled = false;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 36) //syvaLor4 DIN
                {

                    // This matches the syvaLor4 PRO branch: up to four pages from the start, plus
                    // the last page only from firmware 3.0.
                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }

                    //port status udt is not applicable if firmware version < 3.0
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) >= 3 * 256))
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages.Last());
                        _PortTabPages.Last().Enabled = false;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 34) //syvaLor2 PRO
                {

                    // This branch sizes the page set from NumPorts rather than PortTypes: NumPorts
                    // 2 adds indices 0 and 1. The index goes up to NumPorts-1, so _PortTabPages
                    // needs at least NumPorts entries.
                    for (var counter = 0; counter < Device.Properties.NumPorts; counter++)
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages[counter]);
                        _PortTabPages[counter].Enabled = false;
                    }

                    //port status udt is not applicable if firmware version < 3.0
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) >= 3 * 256))
                    {
                        // The syvaLor2 PRO gets the last page only from firmware 3.0.
                        tabControlSettings.TabPages.Add(_PortTabPages.Last());
                        _PortTabPages.Last().Enabled = false;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 40) //syvaLor1 PRO
                {

                    // The syvaLor1 PRO uses the same NumPorts loop but never gets the last page.
                    for (var counter = 0; counter < Device.Properties.NumPorts; counter++)
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages[counter]);
                        _PortTabPages[counter].Enabled = false;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 42) //ultraDMX2 PRO
                {

                    // The ultraDMX2 PRO uses the NumPorts loop, then gets the last page from
                    // firmware 3.0.
                    for (var counter = 0; counter < Device.Properties.NumPorts; counter++)
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages[counter]);
                        _PortTabPages[counter].Enabled = false;
                    }

                    //port status udt is not applicable if firmware version < 3.0
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) >= 3 * 256))
                    {
                        tabControlSettings.TabPages.Add(_PortTabPages.Last());
                        _PortTabPages.Last().Enabled = false;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 44) //syvaLor4 PRO ISO DIN
                {

                    // This is the same PortTypes loop as the other syvaLor4 branches, capped at
                    // four pages.
                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }

                    // This model gets the port status page whatever its firmware, unlike the syvaLor4
                    // PRO and DIN branches.
                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;

                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 46) //syvaLor4 PRO+ DIN
                {

                    // This branch and the MAX ISODIN22 and MAX DIN branches below add up to four
                    // PortTypes pages, then the last page with no firmware test.
                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }

                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 52) //syvaLor4 MAX ISODIN22
                {

                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }

                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;


                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 54) //syvaLor4 MAX DIN
                {

                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }
                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;


                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 60) //syvaLor1 MAX
                {

                    // The syvaLor1 MAX adds only the PortTypes pages and no last page. The
                    // syvaLor1 DIN MAX branch below differs only by adding the last page.
                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }

                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 58) //syvaLor1 DIN MAX
                {

                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }
                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;


                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 64) //syvaLor4 MAX
                {

                    // The syvaLor4 MAX adds the PortTypes pages plus the last page, with no
                    // firmware test.
                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }
                    tabControlSettings.TabPages.Add(_PortTabPages.Last());
                    _PortTabPages.Last().Enabled = false;


                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 0) //Not in config messages
                {
                    // MAC[3] 0 covers the older devices that the naming pass tells apart by
                    // MAC[4]. Here they all get only the PortTypes pages and never the last page.
                    var counter = 1;
                    foreach (var type in Device.Properties.PortTypes)
                    {
                        //Not processing non-existent ports
                        if (type != 0 && counter <= 4)
                        {
                            tabControlSettings.TabPages.Add(_PortTabPages[counter-1]);
                            _PortTabPages[counter-1].Enabled = false;
                            counter++;
                        }
                    }
                }

                //Device page
                labelTargetIP.Text = Device.Properties.IP.ToString();
                // MACString is shown as given; only the firmware and ESTA fields below are
                // reformatted.
                labelMAC.Text = Device.Properties.MACString;
                // The low byte goes before the dot and the high byte after it, so FirmwareVersion
                // 0x0702 shows as 2.7. That is the same major*256+minor order the firmware tests
                // use: 2*256+7 = 519.
                labelFirmwareVersionValue.Text = (Device.Properties.FirmwareVersion & 0xFF).ToString() + "." + (Device.Properties.FirmwareVersion >> 8).ToString();
                // The characters of EstaMan are reversed before display, so a value "AB" would
                // show as "BA".
                char[] chars = Device.Properties.EstaMan.ToCharArray();
                Array.Reverse(chars);
                labelESTAValue.Text = new string(chars);
                // Both names are filled from the device properties, while buttonUpdateName stays
                // disabled after this method.
                textBoxShortName.Text = Device.Properties.ShortName;
                textBoxLongName.Text = Device.Properties.LongName;
                // The node report text of this device is passed on; the null branch passes an
                // empty string instead.
                UpdateNodeReport(Device.Properties.NodeReport);

                #region Information about device

                // This second pass over the same MAC[3] values sets labelDevice and the network
                // mode and IGMP boxes. A model added to the tab pass needs a branch here too, or
                // it is labelled "Unknown device".
                if (Device.Properties.MAC[0] == 0
                    && Device.Properties.MAC[1] == 0x1a
                    && Device.Properties.MAC[2] == 0x19
                    && Device.Properties.MAC[3] == 0x10) //LeDMX
                {
                    // Visible is set as well as Enabled because the unknown-device branch hides
                    // the box, and that state would otherwise carry over from an earlier
                    // selection.
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;

                    // The LeDMX is the only named model in this pass that leaves groupBoxIGMP
                    // disabled.
                    labelDevice.Text = "LeDMX";

                }
                else if (Device.Properties.MAC[0] == 0
                      && Device.Properties.MAC[1] == 0x1a
                      && Device.Properties.MAC[2] == 0x19
                      && Device.Properties.MAC[3] == 38) //LeDMX4 pro
                {
                    // From here to the syvaLor4 MAX, each named PRO or MAX branch turns on both
                    // boxes the same way; only the label text differs.
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "LeDMX4 PRO";

                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 48) //LeDMX4 PRO MAX
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "LeDMX4 MAX";

                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 0x32) //LeDMX2 MAX
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "LeDMX2 MAX";

                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 32) //syvaLor4 pro
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor4 PRO";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 36) //syvaLor4 DIN
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    // MAC[3] 36 is labelled syvaLor4 PRO DIN.
                    labelDevice.Text = "syvaLor4 PRO DIN";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 34) //syvaLor2 PRO
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor2 PRO";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 40) //syvaLor1 PRO
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor1 PRO";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 42) //ultraDMX2 PRO
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "ultraDMX2 PRO";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 44) //syvaLor4 PRO ISO DIN
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor4 PRO ISODIN";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 46) //syvaLor4 PRO+ DIN
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor4 PRO+ DIN";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 52) //syvaLor4 MAX ISODIN22
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor4 MAX ISODIN22";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 54) //syvaLor4 MAX DIN
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor4 MAX DIN";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 60) //syvaLor1 MAX
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor1 MAX";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 58) //syvaLor1 DIN MAX
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor1 MAX DIN";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 64) //syvaLor4 MAX
                {
                    groupBoxNetworkMode.Enabled = true;
                    groupBoxNetworkMode.Visible = true;
                    groupBoxIGMP.Enabled = true;

                    labelDevice.Text = "syvaLor4 MAX";
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 0)
                {
                    //Old eDMXes that have no settrings message do not report OEMs either

                    if (Device.Properties.MAC[4] >= 0x20 && Device.Properties.MAC[4] < 0x30) //syvaLor1
                    {
                        // These older devices are told apart by the high nibble of MAC[4]: 0x2A
                        // falls in 0x20 to 0x2F and is labelled syvaLor1. None of these branches
                        // turns on groupBoxIGMP.
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor1";
                    }
                    else if (Device.Properties.MAC[4] >= 0x30 && Device.Properties.MAC[4] < 0x40) //syvaLor4 RDM
                    {
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        // Both 0x30 to 0x3F and 0x90 to 0x9F give the label syvaLor4 RDM.
                        labelDevice.Text = "syvaLor4 RDM";
                    }
                    else if (Device.Properties.MAC[4] >= 0x40 && Device.Properties.MAC[4] < 0x50) //syvaLor2 TX
                    {
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor2 TX";
                    }
                    else if (Device.Properties.MAC[4] >= 0x50 && Device.Properties.MAC[4] < 0x60) //syvaLor2 RDM
                    {
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor2 RDM";
                    }
                    else if (Device.Properties.MAC[4] >= 0x80 && Device.Properties.MAC[4] < 0x90) //syvaLor4 TX
                    {
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor4 TX";
                    }
                    else if (Device.Properties.MAC[4] >= 0x90 && Device.Properties.MAC[4] < 0xA0) //syvaLor4 RDM
                    {
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor4 RDM";
                    }
                    else if (Device.Properties.MAC[4] >= 0xC0 && Device.Properties.MAC[4] < 0xD0) //syvaLor1 DIN
                    {
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor1 DIN";
                    }
                    else if (Device.Properties.MAC[4] >= 0xD0 && Device.Properties.MAC[4] < 0xE0) //syvaLor4 DIN
                    {
                        // MAC[4] below 0x20 or in 0x60 to 0x7F, 0xA0 to 0xBF or 0xE0 to 0xFF
                        // matches no range. labelDevice then keeps the previous selection's text,
                        // and groupBoxNetworkMode stays disabled from the top with its Visible
                        // state unchanged.
                        groupBoxNetworkMode.Enabled = true;
                        groupBoxNetworkMode.Visible = true;
                        labelDevice.Text = "syvaLor4 DIN";
                    }
                }
                else
                {
                    // A MAC without the 00:1A:19 prefix, or with a MAC[3] value that is not
                    // listed, ends here. Hiding the box in this branch is why the known branches
                    // set Visible back to true.
                    labelDevice.Text = "Unknown device";
                    groupBoxNetworkMode.Enabled = false;
                    groupBoxNetworkMode.Visible = false;
                }
                #endregion

                //Radiobutton names to display neighbor IP ranges
                try
                {
                    // The whole address build sits in try. Any exception, such as a MAC shorter
                    // than six bytes, falls back to the placeholder texts in the catch.
                    var mac = Device.Properties.MAC;
                    var addr = new byte[4];
                    addr[0] = 10;
                    // The second octet adds MAC[3], the low byte of Oem and Oem shifted right by
                    // 8. For example, MAC[3] 32 and Oem 0x1234 give 32 + 52 + 18 = 102, so the
                    // 10.x button reads 10.102.MAC[4].MAC[5].
                    var SecondOctet = mac[3] + (Device.Properties.Oem & 0xFF) + (Device.Properties.Oem >> 8);
                    // Repeated subtraction wraps the sum into a byte: 200 + 200 + 0 = 400 becomes
                    // 144. A negative sum would be left as it is, and Convert.ToByte would then
                    // throw into the catch.
                    while (SecondOctet > 255)
                    {
                        SecondOctet = SecondOctet - 256;
                    }
                    addr[1] = Convert.ToByte(SecondOctet);
                    // The third and fourth octets are the last two MAC bytes, unchanged.
                    addr[2] = mac[4];
                    addr[3] = mac[5];

                    radioButton10IP.Text = new IPAddress(addr).ToString();
                    // The same array is reused, so the 2.x button shows the 10.x address with only
                    // the first octet changed, for example 2.102.MAC[4].MAC[5].
                    addr[0] = 2;
                    radioButton2IP.Text = new IPAddress(addr).ToString();
                }
                catch
                {
                    // These placeholders match the ones set when the selection is cleared.
                    radioButton10IP.Text = "10.X.Y.Z";
                    radioButton2IP.Text = "2.X.Y.Z";
                }

                //Request device network settings
                if (Device.Properties.MAC[0] == 0
                    && Device.Properties.MAC[1] == 0x1a
                    && Device.Properties.MAC[2] == 0x19
                    && Device.Properties.MAC[3] == 0)
                {
                   
                    // The third pass over MAC[3] chooses the settings request. MAC[3] 0 devices
                    // get the older ArtNetPacketSettings, and no MAC is assigned to it.
                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // The warning limit for these devices is 2.7, which is 2*256+7 = 519, so
                    // version 2.6 (518) warns and 2.7 does not.
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 7))
                    {
                        // MessageBox.Show is modal and runs after EnqueuePacket, so the request is
                        // already queued when the dialog appears.
                        MessageBox.Show(
                                    "Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        // The Firmware Update button turns red to mark the device as out of date;
                        // every warning below does the same.
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }
                }
                else if(Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                        && Device.Properties.MAC[3] > 0
                        && ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) >=3*256))
                    )//syvaLor Pro OEMs and new LeDMXes
                {
                    // This branch takes every MAC[3] above 0 with firmware 3.0 or later, so the
                    // per-model branches after it only run for firmware below 3.0. Unlike the
                    // MAC[3] 0 branch, it sets the MAC on the packet.
                    ArtNetPacketSettingsNew settingsPacket = new ArtNetPacketSettingsNew();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    settingsPacket.MAC = Device.Properties.MAC;

                    // The LeDMX settings packet is built for every device in this branch but
                    // queued only for MAC[3] 0x26, 0x30 and 0x32. The LeDMX at 0x10 gets just the
                    // new settings packet here.
                    ArtNetPacketLeDMXSettings ledmxSettingsPacket = new ArtNetPacketLeDMXSettings();
                    ledmxSettingsPacket.Command = SettingsCommand.RequestSettings;
                    ledmxSettingsPacket.MAC = Device.Properties.MAC;

                    // No firmware warning follows in this branch, since every device here has
                    // already passed the 3.0 test.
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        // EnqueuePacket is called for the new settings packet before the LeDMX
                        // one, on both the broadcast and unicast paths.
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                        // 0x26, 0x30 and 0x32 are 38, 48 and 50 in decimal: the LeDMX4 PRO, LeDMX4
                        // MAX and LeDMX2 MAX values from the passes above.
                        if (Device.Properties.MAC[3] == 0x26 || Device.Properties.MAC[3] == 0x30 || Device.Properties.MAC[3] == 0x32)
                        {
                            _Communicator.EnqueuePacket(ledmxSettingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                        }
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                        if (Device.Properties.MAC[3] == 0x26 || Device.Properties.MAC[3] == 0x30 || Device.Properties.MAC[3] == 0x32)
                        {
                            _Communicator.EnqueuePacket(ledmxSettingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                        }
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 32) //syvaLor4 pro
                {

                    // MAC[3] 32 reaches this branch only with firmware below 3.0, and the older
                    // settings packet is sent with no MAC set.
                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // On firmware below 3.0, the syvaLor4 PRO warns below 2.8 (2*256+8 = 520).
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 8))
                    {
                        MessageBox.Show(
                                    "Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }
                  }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 36) //syvaLor4 DIN
                {

                    // This sends the same request as the syvaLor4 PRO branch; only the warning
                    // limit differs.
                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // The syvaLor4 DIN, syvaLor2 PRO and syvaLor1 PRO all warn below 2.9 (521).
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 9))
                    {
                        MessageBox.Show(
                                    "Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 34) //syvaLor2 PRO
                {

                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // Version 2.8 gives 520 and warns; 2.9 gives 521 and passes.
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 9))
                    {
                        MessageBox.Show(
                                    "Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }
                  }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 40) //syvaLor1 PRO
                {

                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 9))
                    {
                        MessageBox.Show(
                                    "Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                         && Device.Properties.MAC[1] == 0x1a
                         && Device.Properties.MAC[2] == 0x19
                         && Device.Properties.MAC[3] == 42) //ultraDMX2
                {

                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // This test uses 3.0 (768). An ultraDMX2 with 3.0 or later already took the
                    // earlier branch, so one that gets here always sees the warning.
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 3 * 256))
                    {
                        MessageBox.Show(
                                    "Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }
                }
                else if (Device.Properties.MAC[0] == 0
                     && Device.Properties.MAC[1] == 0x1a
                     && Device.Properties.MAC[2] == 0x19
                     && Device.Properties.MAC[3] == 0x10) //LeDMX
                {
                    // The LeDMX at 0x10 gets here only below 3.0 and receives just the LeDMX
                    // settings packet, with no MAC set.
                    ArtNetPacketLeDMXSettings settingsPacket = new ArtNetPacketLeDMXSettings();
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // The LeDMX limit is 2.1, which is 2*256+1 = 513, so 2.0 (512) warns. The
                    // dialog text names LeDMX instead of syvaLor.
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 1))
                    {
                        MessageBox.Show(
                                    "Upgrade your LeDMX firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }

                }
                else if (Device.Properties.MAC[0] == 0
                    && Device.Properties.MAC[1] == 0x1a
                    && Device.Properties.MAC[2] == 0x19
                    && Device.Properties.MAC[3] == 38) //LeDMX4 pro
                {
                    //first need to know this is a new device
                    ArtNetPacketSettings settingsPacket = new ArtNetPacketSettings();
                    // Below 3.0 the LeDMX4 PRO gets two requests: the older settings packet first,
                    // then the LeDMX one, each routed by the same broadcast choice.
                    settingsPacket.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacket,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }
                    //Then we need the new packet
                    ArtNetPacketLeDMXSettings settingsPacketNew = new ArtNetPacketLeDMXSettings();
                    settingsPacketNew.Command = SettingsCommand.RequestSettings;
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        _Communicator.EnqueuePacket(settingsPacketNew,
                            new IPEndPoint(IPAddress.Parse("255.255.255.255"), Device.Properties.Port));
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(settingsPacketNew,
                            new IPEndPoint(Device.Properties.IP, Device.Properties.Port));
                    }

                    // The limit here is 2.3, which is 2*256+3 = 515.
                    if ((((Device.Properties.FirmwareVersion & 0xFF)) * 256 + ((Device.Properties.FirmwareVersion) >> 8) < 2 * 256 + 3))
                    {
                        MessageBox.Show(
                                    "Upgrade your LeDMX firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                        // MAC[3] values with no branch in this chain, such as 44 or 64 below 3.0,
                        // queue no settings request. A MAC without the 00:1A:19 prefix queues none
                        // either.
                        buttonEnterBootloader.BackColor = System.Drawing.Color.Red;
                    }

                }
            }
            else //remove device
            {
                // Clearing the selection blanks every label filled above and restores the IP
                // placeholders; _SelectedDevice is already null by this point.
                textBoxShortName.Text = "";
                textBoxLongName.Text = "";
                labelTargetIP.Text = "";
                labelMAC.Text = "";
                labelFirmwareVersionValue.Text = "";
                labelESTAValue.Text = "";
                labelDevice.Text = "";
                radioButton10IP.Text = "10.X.Y.Z";
                radioButton2IP.Text = "2.X.Y.Z";

                // The port pages are removed and the node report is cleared with an empty string.
                // No request is queued for a null device.
                RemovePortTabs();
                UpdateNodeReport("");
            }
            //Update timecode-related device; with no adapter these windows are never created
            if (_Recorder != null)
            {
                // The recorder and the diagnostics log both get the new device, or null when the
                // selection was cleared. _DiagnosticsLog is only touched inside the _Recorder
                // check.
                _Recorder.SelectedDevice = Device;
                _DiagnosticsLog.SelectedDevice = Device;
            }
        }
    }
}
