using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArtNet;
using Xunit;

namespace solteTra.Tests
{
    /// <summary>
    /// The main window as Program.Main runs it, on its own UI thread, shared by the job tests.
    /// </summary>
    public class MainWindow : IDisposable
    {
        /// <summary>
        /// Assigned on the window's thread before Application.Run, so it is set by the time Load
        /// releases the constructor.
        /// </summary>
        public FormSolteTra Form;

        public MainWindow()
        {
            var ready = new ManualResetEvent(false);
            // The form is created on this thread, which makes it the form's UI thread; Load fires
            // when Application.Run first shows the form, so the signal means the window and its
            // handle exist.
            var thread = new Thread(() => { Form = new FormSolteTra(); Form.Load += (s, e) => ready.Set(); Application.Run(Form); });
            // Windows Forms needs a single-threaded apartment for its message loop and for the
            // common file dialogs the tests answer.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread, so the test process can end even while this message loop still
            // runs.
            thread.IsBackground = true;
            thread.Start();
            // Returns after at most 30 seconds, whether or not Load fired.
            ready.WaitOne(30000);
        }

        public void Dispose()
        {
            // Dispose runs on a test thread, so Close is queued to the UI thread with BeginInvoke
            // and this returns without waiting for it.
            Form.BeginInvoke(new MethodInvoker(Form.Close));
        }
    }

    /// <summary>
    /// Jobs run against the node stand-in (a LeDMX4 PRO, MAC byte 3 = 0x26) at 2.0.0.10, with
    /// these tests at 2.0.0.1, in the network namespaces that test.sh makes.
    /// </summary>
    public class JobTests : IClassFixture<MainWindow>
    {
        static readonly IPAddress Node = IPAddress.Parse("2.0.0.10");
        /// <summary>
        /// The folder the tests read node.log, snapshots, conf.yml and the uploaded firmware from;
        /// without NODE_FILES set, the temp folder is used.
        /// </summary>
        static readonly string NodeFiles = Environment.GetEnvironmentVariable("NODE_FILES") ?? Path.GetTempPath();
        readonly FormSolteTra _Form;

        public JobTests(MainWindow window)
        {
            _Form = window.Form;
        }

        T Ui<T>(Func<T> job)
        {
            // Invoke blocks until the job has run on the UI thread, returns its result as object,
            // and rethrows the job's exception on this thread.
            return (T)_Form.Invoke(job);
        }

        void Ui(Action job)
        {
            _Form.Invoke(job);
        }

        /// <summary>
        /// Starts a click whose handler may open a modal dialog, without waiting for it.
        /// </summary>
        void Start(Action job)
        {
            // BeginInvoke returns at once, so this thread stays free to find and answer the dialog
            // with Answer; Invoke would block here until the dialog closed.
            _Form.BeginInvoke(job);
        }

        static T Field<T>(object owner, string name)
        {
            // Reaches designer fields, which are private; a name with no such field makes GetField
            // return null and the call throw NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        T Control<T>(string name)
        {
            // Searches only the main form's fields; controls nested in a user control are read
            // with Field and that control as owner.
            return Field<T>(_Form, name);
        }

        /// <summary>
        /// Polls every 100 ms, seconds × 10 times, about 15 s by default, and stops early once the
        /// condition holds.
        /// </summary>
        void WaitFor(Func<bool> condition, int seconds = 15)
        {
            for (int i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            // Checks once more after the loop; on failure the message lists the titles of the open
            // modal forms, which shows which dialog held up the step.
            Assert.True(condition(), "open dialogs: " + Ui(() => string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Modal).Select(f => f.Text))));
        }

        /// <summary>
        /// Clicks a button on its page, shown first as a user would.
        /// </summary>
        void Press(string page, Func<Button> button)
        {
            // The pause keeps this click's packet from landing too soon after the previous one;
            // the tab is selected and the button clicked in one Invoke.
            Settle();
            Ui(() => { Control<TabControl>("tabControlSettings").SelectedTab = Control<TabPage>(page); button().PerformClick(); });
        }

        /// <summary>
        /// Yields each control before its children, depth first in Controls order; the walk is
        /// lazy, so it only runs as far as the caller enumerates.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        /// <summary>
        /// Answers the topmost modal dialog: a message box with the result, a file dialog with the path.
        /// </summary>
        string Answer(DialogResult result, string path = null, bool messageBox = false)
        {
            Form dialog = null;
            // Takes the last matching entry in Application.OpenForms; with messageBox set, only a
            // form of a type named MessageBoxForm matches, so a file dialog still closing
            // underneath is passed over.
            WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && (!messageBox || f.GetType().Name == "MessageBoxForm")))) != null);
            return Ui(() =>
            {
                // A message box's text is read from this private field when the dialog's type has
                // one; other dialogs add nothing here.
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                // Joins the text of every child control, the title and the message, so callers
                // test the result with Contains.
                string text = string.Join(" ", All(dialog).Select(c => c.Text)) + " " + dialog.Text + " " + (message == null ? "" : message.GetValue(dialog));
                if (path == null)
                {
                    // Setting DialogResult on a modal form closes it, and the code that opened it
                    // gets this value back from ShowDialog.
                    dialog.DialogResult = result;
                }
                else
                {
                    // A file dialog is answered by typing the path into its first plain ComboBox
                    // whose text has no parenthesis, which passes over the file type filter box.
                    All(dialog).First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(")).Text = path;
                    // Then presses whichever of Save or Open the dialog has; the result argument
                    // is not used on this path.
                    All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
                return text;
            });
        }

        static string NodeLog()
        {
            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing; each call reads the whole file again.
            using (var reader = new StreamReader(new FileStream(Path.Combine(NodeFiles, "node.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        void WaitForNode(string line)
        {
            // Passes as soon as the line appears anywhere in the log, even if an earlier test
            // logged it; ReachesNode counts new occurrences instead.
            WaitFor(() => NodeLog().Contains(line));
        }

        /// <summary>
        /// Does what a user does and waits for the node to log the line anew; a packet dropped
        /// while replies come in (EnqueuePacket's 100 ms) is sent again, as a user clicks again.
        /// </summary>
        void ReachesNode(Action action, string line)
        {
            // Splitting on the line gives one piece more than it has occurrences; for example, a
            // log that holds the line twice splits into 3 pieces, so a growing count means a new
            // entry.
            Func<int> count = () => NodeLog().Split(new[] { line }, StringSplitOptions.None).Length;
            int before = count();
            // At most three attempts, each waiting up to 5 s (50 × 100 ms); the loop ends as soon
            // as the count grows, so a successful action is not repeated.
            for (int attempt = 0; attempt < 3 && count() == before; attempt++)
            {
                action();
                for (int i = 0; i < 50 && count() == before; i++) Thread.Sleep(100);
            }
            // Fails with the expected line as the message when no attempt made the node log it
            // again.
            Assert.True(count() > before, line);
        }

        void SelectNode()
        {
            var devices = Control<ListView>("listViewDevices");
            // Waits until discovery lists the node by its IP before trying to select it.
            WaitFor(() => Ui(() => devices.Items.Cast<ListViewItem>().Any(i => i.Text == Node.ToString())));
            var ip = Control<IPConfigControl>("ipConfigControl1");
            // Selection counts as done when the form holds a selected device, the IP box shows the
            // node's address and Update IP is enabled.
            Func<bool> filled = () => Ui(() => Field<ArtNetDevice>(_Form, "_SelectedDevice") != null && Node.Equals(ip.IP) && Control<Button>("buttonUpdateIP").Enabled);
            // What a click on the node's line runs (listViewDevices_SelectedIndexChanged); clicked
            // again, as a user would, when a request was dropped while replies came in.
            for (int attempt = 0; attempt < 3 && !filled(); attempt++)
            {
                Settle();
                // The row's Tag holds the ArtNetDevice behind it.
                Ui(() => _Form.UpdateSelectedDevice((ArtNetDevice)devices.Items.Cast<ListViewItem>().First(i => i.Text == Node.ToString()).Tag));
                for (int i = 0; i < 50 && !filled(); i++) Thread.Sleep(100);
            }
            WaitFor(filled);
            // A last pause, so the next step's packet is not dropped behind anything the selection
            // queued.
            Settle();
        }

        /// <summary>
        /// A packet queued while the sender is still reporting the last one to this window is
        /// dropped after 100 ms (ArtnetCommunicator.EnqueuePacket), as a quick second click is.
        /// </summary>
        static void Settle()
        {
            // Three times the 100 ms after which a queued packet is dropped.
            Thread.Sleep(300);
        }

        /// <summary>
        /// Drives the communicator alone, without the window, to discover the node on the alternate
        /// port and then read its SettingsNew block.
        /// </summary>
        [Fact]
        public void CommunicatorDiscoversTheNodeAndReadsItsSettings()
        {
            // As in the program: the communicator's workers start outside the runner's own context.
            SynchronizationContext.SetSynchronizationContext(null);
            // Binds to the tests' address on the alternate port rather than the window's port
            // 6454.
            var communicator = new ArtnetCommunicator(new IPEndPoint(IPAddress.Parse("2.0.0.1"), ArtnetCommunicator.ALTARTNETPORT));
            communicator.ArtNetPort = ArtnetCommunicator.ALTARTNETPORT;
            var found = new ManualResetEvent(false);
            var settingsRead = new ManualResetEvent(false);
            ArtNetDevice device = null;
            // The handler gets the whole device list on each update; found is set once that list
            // holds the node's IP.
            communicator.DeviceListUpdatedEvent += devices => { device = devices.FirstOrDefault(d => d.Properties.IP.Equals(Node)); if (device != null) found.Set(); };
            communicator.ReceivedArtNetPacketEvent += packet => { if (packet is ArtNetPacketSettingsNew && packet.Source.Equals(Node)) settingsRead.Set(); };

            communicator.EnqueuePacket(new ArtNetPacketPoll(0x0E, 0), new IPEndPoint(IPAddress.Broadcast, communicator.ArtNetPort));
            Assert.True(found.WaitOne(5000));
            Assert.Equal(ArtnetCommunicator.ALTARTNETPORT, (int)device.Properties.Port);

            var request = new ArtNetPacketSettingsNew { Command = SettingsCommand.RequestSettings, MAC = device.Properties.MAC };
            communicator.EnqueuePacket(request, new IPEndPoint(device.Properties.IP, (int)device.Properties.Port));
            Assert.True(settingsRead.WaitOne(5000));
        }

        [Fact]
        public void StartDiscoverAndSelectFillTheLeDMXTabs()
        {
            // The window starts on the standard port.
            Assert.Equal("6454", Ui(() => Control<Label>("labelUDPPort").Text));
            Ui(() => Control<Button>("buttonPoll").PerformClick());
            var devices = Control<ListView>("listViewDevices");
            WaitFor(() => Ui(() => devices.Items.Cast<ListViewItem>().Any(i => i.Text == Node.ToString())));
            // Selecting the row, unlike SelectNode, goes through the list's own selection event.
            Ui(() => devices.Items.Cast<ListViewItem>().First(i => i.Text == Node.ToString()).Selected = true);
            WaitFor(() => Ui(() => Node.Equals(Control<IPConfigControl>("ipConfigControl1").IP) && Control<Button>("buttonUpdateIP").Enabled));
            Assert.Equal("LeDMX4 PRO", Ui(() => Control<Label>("labelDevice").Text));
            // The label shows the MAC as colon-separated uppercase hex; byte 3, 0x26, is the model
            // byte the class summary gives for this node.
            Assert.Equal("00:1A:19:26:00:0A", Ui(() => Control<Label>("labelMAC").Text));
            var pages = Ui(() => Control<TabControl>("tabControlSettings").TabPages.Cast<TabPage>().Select(p => p.Name).ToList());
            // For this model and firmware the window shows the network page, one Art-Net port
            // page, the four LeDMX port pages with their settings page, and the recorder page, in
            // this order.
            Assert.Equal(new[] { "tabPageNetworkSettings", "tabPagePort1", "tabPageLeDMXSettings", "tabPageLeDMXPort1", "tabPageLeDMXPort2", "tabPageLeDMXPort3", "tabPageLeDMXPort4", "tabPageRecorder" }, pages);
            WaitForNode("LeDMXSettings request: replied");
        }

        static ArtNetDevice Device(byte model, ushort firmware)
        {
            var reply = new ArtNetPacketPollReply { IP = IPAddress.Parse("2.0.0.99"), Port = 6454, FirmwareVersion = firmware, Oem = 0x6C09, EstaMan = "BB", ShortName = "Other", LongName = "Other", NodeReport = "", NumPorts = 4, PortTypes = new byte[] { 0xC0, 0xC0, 0xC0, 0xC0 }, GoodInput = new byte[4], GoodOutput = new byte[4], SwIn = new byte[4], SwOut = new byte[4], MAC = new byte[] { 0, 0x1A, 0x19, model, 0, 1 }, BindIp = new byte[4] };
            // The reply is turned into bytes and parsed again, so the device is built from a reply
            // as it would arrive from the network.
            return new ArtNetDevice((ArtNetPacketPollReply)ArtNetPacket.FromBytes(reply.GetBytes().ToArray(), reply.IP));
        }

        [Fact]
        public void ModelFamilyAndFirmwareChooseTheTabs()
        {
            Func<ArtNetDevice, string[]> pages = device => Ui(() =>
            {
                _Form.UpdateSelectedDevice(device);
                // Skip(1) leaves out the first page, the network page, which does not change
                // between these cases.
                return Control<TabControl>("tabControlSettings").TabPages.Cast<TabPage>().Skip(1).Select(p => p.Name).ToArray();
            });
            var pixels = new[] { "tabPageLeDMXSettings", "tabPageLeDMXPort1", "tabPageLeDMXPort2", "tabPageLeDMXPort3", "tabPageLeDMXPort4" };
            // Model 0x10 gets only the pixel pages; 0x26 with firmware 2.9 (0x0902) adds the
            // Art-Net port page, and with 3.12 (0x0C03) the recorder page as well.
            Assert.Equal(pixels, pages(Device(0x10, 0x0C03)));
            Assert.Equal(new[] { "tabPagePort1" }.Concat(pixels), pages(Device(0x26, 0x0902)));
            Assert.Equal(new[] { "tabPagePort1" }.Concat(pixels).Concat(new[] { "tabPageRecorder" }), pages(Device(0x26, 0x0C03)));

            // A first-generation box below firmware 2.7 is told to upgrade, and the button turns red.
            Start(() => _Form.UpdateSelectedDevice(Device(0x00, 0x0602)));
            Assert.Contains("Upgrade your syvaLor firmware", Answer(DialogResult.OK));
            WaitFor(() => Ui(() => Control<Button>("buttonEnterBootloader").BackColor == System.Drawing.Color.Red));
            // Clears the selection, so the shared window holds no made-up device for later tests.
            Ui(() => _Form.UpdateSelectedDevice(null));
        }

        [Fact]
        public void NetworkPortSnapshotPixelRecorderAndNameUpdatesReachTheNode()
        {
            // All IN with no node selected does nothing and leaves the window open.
            Ui(() => _Form.UpdateSelectedDevice(null));
            // Press uses Invoke, so a modal dialog opened here would block the test rather than
            // let it go on.
            Press("tabPageNetworkSettings", () => Control<Button>("buttonIN"));
            SelectNode();
            var universe = Control<UniverseConfiguration>("universeConfiguration1");
            // An emptied universe box (prompt spaces under Mono) leaves the window open, and so does one
            // typed with a gap; typed again, it is sent.
            var universeBox = Field<MaskedTextBox>(universe, "maskedTextBoxUniverse");
            // Both box texts are tried in turn; the discovery period of 300 shows in the node's
            // log as @300s.
            Ui(() => { universeBox.Text = ""; universeBox.Text = "1 2"; universe.DiscoveryPeriod = 300; });
            ReachesNode(() => Press("tabPagePort1", () => Field<Button>(universe, "buttonUpdate")), ":11@300s");
            Ui(() => universeBox.Text = "1");
            // Typed as 1, the port is logged as universe 0, one below the box.
            ReachesNode(() => Press("tabPagePort1", () => Field<Button>(universe, "buttonUpdate")), ":0@300s");
            ReachesNode(() => Press("tabPagePort1", () => Field<Button>(universe, "buttonSnapshot")), "ArtSnapshot: stored scene of port 1");
            Assert.True(File.Exists(Path.Combine(NodeFiles, "snapshot1.dmx")));

            Ui(() => Control<ComboBox>("comboBoxSyncMode").SelectedIndex = 3);
            ReachesNode(() => Press("tabPageLeDMXSettings", () => Control<Button>("buttonUpdate")), "sync 3 mapping");

            Ui(() => Control<MaskedTextBox>("maskedTextBoxPlaybackGroup").Text = "9");
            ReachesNode(() => Press("tabPageRecorder", () => Control<Button>("buttonUpdateRP")), "playback group 9");

            // Each expected text spans more than one port in the logged list, so it shows the mode
            // was changed on several ports at once.
            ReachesNode(() => Press("tabPageNetworkSettings", () => Control<Button>("buttonIN")), "ReceivesACN:1@0s ReceivesACN:2@0s");
            ReachesNode(() => Press("tabPageNetworkSettings", () => Control<Button>("buttonOUT")), "Transmit:1@0s Transmit:2@0s Transmit:3@0s");

            Ui(() => Control<TextBox>("textBoxShortName").Text = "Renamed");
            Press("tabPageNetworkSettings", () => Control<Button>("buttonUpdateName"));
            var devices = Control<ListView>("listViewDevices");
            WaitFor(() => Ui(() => devices.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text.StartsWith("Renamed"))));

            SelectNode();
            // Delete edits inside an address box, as in any text box.
            var delete = new KeyEventArgs(Keys.Delete);
            // OnKeyDown is protected, so it is called by reflection on the text box named
            // textBoxIP2 inside the address control.
            Ui(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<TextBox>(Control<IPConfigControl>("ipConfigControl1"), "textBoxIP2"), new object[] { delete }));
            // SuppressKeyPress left false means the Delete key reaches the text box.
            Assert.False(delete.SuppressKeyPress);
            Ui(() => Control<IPConfigControl>("ipConfigControl1").SubnetMask = IPAddress.Parse("255.255.0.0"));
            // Update IP asks for confirmation, so the click is started without waiting and
            // answered Yes from this thread; the node then logs the new mask with its IP
            // unchanged.
            ReachesNode(() => { Start(() => Press("tabPageNetworkSettings", () => Control<Button>("buttonUpdateIP"))); Answer(DialogResult.Yes); }, "network 2.0.0.10/255.255.0.0");
        }

        [Fact]
        public void SavedConfigurationLoadsBackEveryKey()
        {
            SelectNode();
            string file = Path.Combine(Path.GetTempPath(), "saved-" + Guid.NewGuid() + ".yml");
            var pixelPort = Control<LeDMXPortConfiguration>("leDMXPortConfiguration1");
            var control = Control<CheckBox>("checkBoxSYVALORControlExternalTrigger");
            var rate = Control<CustomSilder>("customSilderUpdateRate");
            // These differ from the values set before loading, so the load can be seen to bring
            // them back.
            Ui(() => { pixelPort.GroupSize = 3; pixelPort.GroupSizeAlt = 5; control.Checked = true; rate.DisplayValue = 20; });

            Start(() => Control<ToolStripMenuItem>("saveConfigurationToolStripMenuItem").PerformClick());
            Answer(DialogResult.OK, file);
            // Waits for the file to exist and to hold this key before reading it.
            WaitFor(() => File.Exists(file) && File.ReadAllText(file).Contains("Triggering_ShowRunUntilComplete"));

            // Every key the save writes is one the loader knows.
            var loadKeyValue = typeof(FormSolteTra).GetMethod("loadKeyValue", BindingFlags.Instance | BindingFlags.NonPublic);
            // Only lines after the first line that starts with Device, and holding a colon, are
            // treated as keys.
            var lines = File.ReadAllLines(file).SkipWhile(l => !l.StartsWith("Device")).Skip(1).Where(l => l.Contains(":"));
            Assert.Empty(lines.Where(l => !Ui(() => (bool)loadKeyValue.Invoke(_Form, new object[] { l }))));

            Ui(() => { pixelPort.GroupSize = 1; pixelPort.GroupSizeAlt = 1; control.Checked = false; rate.DisplayValue = 40; });
            Start(() => Control<ToolStripMenuItem>("loadConfigurationToolStripMenuItem1").PerformClick());
            Answer(DialogResult.OK, file);
            WaitFor(() => Ui(() => pixelPort.GroupSize == 3 && pixelPort.GroupSizeAlt == 5 && control.Checked && rate.DisplayValue == 20));

            // Renaming the model in the file makes it not match the selected node; the first
            // Answer picks the file and the second takes the mismatch message.
            File.WriteAllText(file, File.ReadAllText(file).Replace("LeDMX4 PRO", "syvaLor1 PRO"));
            Start(() => Control<ToolStripMenuItem>("loadConfigurationToolStripMenuItem1").PerformClick());
            Answer(DialogResult.OK, file);
            Assert.Contains("does not match selected hardware", Answer(DialogResult.OK));

            // A TFTP client box that holds no address stops the save, leaving no half-written file.
            var tftpClient = Control<TextBox>("textBoxTFTPClientAddress");
            string address = Ui(() => tftpClient.Text);
            Ui(() => tftpClient.Text = "");
            File.Delete(file);
            Start(() => Control<ToolStripMenuItem>("saveConfigurationToolStripMenuItem").PerformClick());
            Answer(DialogResult.OK, file);
            // messageBox set makes Answer wait for the message box itself rather than the file
            // dialog that is still closing.
            Assert.Contains("Configuration not saved", Answer(DialogResult.OK, messageBox: true));
            // The file was deleted before the save, so its absence shows nothing was written.
            Assert.False(File.Exists(file));
            // The address is put back so later saves in the shared window see it.
            Ui(() => tftpClient.Text = address);
        }

        [Fact]
        public void DeleteConfigurationAndArtNetTimeReachTheNode()
        {
            SelectNode();
            File.WriteAllText(Path.Combine(NodeFiles, "conf.yml"), "stored: yes\n");
            ReachesNode(() => Ui(() => Control<ToolStripMenuItem>("deleteConfymlFileToolStripMenuItem").PerformClick()), "ArtCommand DELETE=conf.yml: deleted");
            Assert.False(File.Exists(Path.Combine(NodeFiles, "conf.yml")));

            // A pause so the time packet is not dropped behind the command.
            Settle();
            // Only today's date is compared, since the seconds depend on when the packet arrives.
            ReachesNode(() => Ui(() => Control<ToolStripMenuItem>("artNetTimeToolStripMenuItem").PerformClick()), "ArtTimeSync: clock set to " + DateTime.Now.ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void AlternatePortAndUnicastPollFindTheNode()
        {
            var devices = Control<ListView>("listViewDevices");
            var alternate = Control<ToolStripMenuItem>("alternateUDPPortToolStripMenuItem");
            // After the switch the node logs a poll from the tests' address on port 16454.
            Ui(() => alternate.PerformClick());
            Assert.Equal("16454", Ui(() => Control<Label>("labelUDPPort").Text));
            WaitForNode("ArtPoll from 2.0.0.1:16454");
            Ui(() => alternate.PerformClick());
            Assert.Equal("6454", Ui(() => Control<Label>("labelUDPPort").Text));

            Ui(() =>
            {
                // Unicast polling sends the poll to the address typed in the box rather than
                // broadcasting it.
                Control<ToolStripMenuItem>("unicastPollToolStripMenuItem").PerformClick();
                Control<TextBox>("textBoxUnicastPollIP").Text = Node.ToString();
                Control<Button>("buttonPoll").PerformClick();
            });
            WaitFor(() => Ui(() => devices.Items.Cast<ListViewItem>().Any(i => i.Text == Node.ToString())));
            Ui(() => Control<ToolStripMenuItem>("autoDevicePollToolStripMenuItem").PerformClick());
            // Turning on automatic polling unchecks unicast polling.
            Assert.False(Ui(() => Control<ToolStripMenuItem>("unicastPollToolStripMenuItem").Checked));
        }

        [Fact]
        public void FirmwareUploadsThroughTheTFTPUpdateWindow()
        {
            SelectNode();
            string firmware = Path.Combine(Path.GetTempPath(), "0093-500-test.enc");
            // 1500 random bytes from a fixed seed: more than one 512-byte TFTP block, so the
            // upload takes three (512, 512, 476).
            byte[] content = new byte[1500];
            new Random(3).NextBytes(content);
            File.WriteAllBytes(firmware, content);

            Settle();
            // Enter Bootloader opens a file dialog and then a confirmation, and both are answered
            // from this thread while the click is still running.
            Start(() => Press("tabPageNetworkSettings", () => Control<Button>("buttonEnterBootloader")));
            Answer(DialogResult.OK, firmware);
            Answer(DialogResult.Yes);
            WaitForNode("EnterBootloader: TFTP server on port 69");
            Assert.Contains("Upload Completed", Answer(DialogResult.OK, messageBox: true));
            // The uploaded file must arrive in the node's folder unchanged, byte for byte.
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(NodeFiles, "firmware.enc")));
        }

        [Fact]
        public void FactoryResetSetsTheNodesDefaultAddress()
        {
            ReachesNode(() =>
            {
                // The factory reset asks twice; after both Yes answers the node logs the address
                // it was given.
                Start(() => Control<ToolStripMenuItem>("LeDMXToolStripMenuItem").PerformClick());
                Answer(DialogResult.Yes);
                Answer(DialogResult.Yes);
            }, "network 192.168.0.113/255.255.255.0");

            // Give the node back its address in these namespaces.
            var back = new ArtNetPacketSettings(4) { Command = SettingsCommand.DoNothing, IP = Node, SubnetMask = IPAddress.Parse("255.0.0.0") };
            // Broadcast, because the node's new address is outside the tests' network; sent
            // through the window's own communicator.
            ReachesNode(() => Ui(() => Field<ArtnetCommunicator>(_Form, "_Communicator").EnqueuePacket(back, new IPEndPoint(IPAddress.Broadcast, 6454))), "network 2.0.0.10/255.0.0.0");
        }

        [Fact]
        public void AboutShowsTheAssemblyInformation()
        {
            Start(() => Control<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick());
            // The About box is modal, so it is opened without waiting and its whole text is
            // collected as it is closed.
            string about = Answer(DialogResult.OK);
            Assert.Contains("Version 1.28.0.0", about);
            Assert.Contains("BrisaBex Projects e.V.", about);
        }

        static void SendDMX(UdpClient sender, ushort universe, params byte[] values)
        {
            // Sent to the window's port 6454 from a second local address, so the window sees a
            // sender besides the node.
            byte[] bytes = new ArtNetPacketDMX(0, universe, values.ToList()).GetBytes().ToArray();
            sender.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Parse("2.0.0.1"), 6454));
        }

        [Fact]
        public void DMXWindowSendsAndMergesWhatItReceives()
        {
            // Port 1 outputs universe 0; port 4 reads it back in, as universe 3.
            SelectNode();
            Ui(() =>
            {
                Control<UniverseConfiguration>("universeConfiguration1").OperationMode = OperationMode.Transmit;
                Control<UniverseConfiguration>("universeConfiguration4").OperationMode = OperationMode.Receive;
            });
            // The node logs port 4 as receiving universe 3.
            ReachesNode(() => Press("tabPagePort1", () => Field<Button>(Control<UniverseConfiguration>("universeConfiguration1"), "buttonUpdate")), "Receive:3@");

            var dmx = Field<FormDMXSendReceive>(_Form, "_DMXDataDisplay");
            var display = Field<DMXDisplayControl>(dmx, "dmxDisplayControl");
            // The window transmits universe 0 with every channel off, so the node's loop-back of
            // it as universe 3 holds zeros.
            Ui(() => { dmx.Show(); Field<Button>(dmx, "buttonTransmit").PerformClick(); Field<Button>(dmx, "buttonAllOff").PerformClick(); });
            // Gives the node time to receive universe 0 and start looping it back.
            Thread.Sleep(500);
            // Receiving universe 3 shows what the node loops back; the wait below holds until the
            // node is among the window's DMX senders.
            Ui(() => { Field<Button>(dmx, "buttonReceive").PerformClick(); Field<UniverseSelector>(dmx, "universeSelectorRX").Universe = 3; });
            WaitFor(() => Ui(() => Field<ListView>(dmx, "listViewDevices").Items.Cast<ListViewItem>().Any(i => i.Text == Node.ToString())));

            using (var sender = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.5"), 0)))
            {
                // The node sends 0 on the first channel and this sender 100; HTP keeps the higher,
                // 100.
                SendDMX(sender, 3, 100, 0);
                WaitFor(() => display.DMXValues.Length > 1 && display.DMXValues[0] == 100);   // HTP: the highest of both senders

                Ui(() => Field<RadioButton>(dmx, "radioButtonLTP").Checked = true);
                // After switching to LTP, a new value of 50 replaces the earlier 100, although 100
                // is higher.
                SendDMX(sender, 3, 50, 0);
                WaitFor(() => display.DMXValues[0] == 50);                                    // LTP: the latest change
            }
            // Hidden rather than closed, since closing a modeless form disposes it and the main
            // form keeps it in a field.
            Ui(() => dmx.Hide());
            // All ports out again: the node's loop-back stops.
            Press("tabPageNetworkSettings", () => Control<Button>("buttonOUT"));
        }

        [Fact]
        public void DiagnosticsAndRecorderWindowsShowTheNodesReplies()
        {
            SelectNode();
            var diagnostics = Field<FormDiagnosticsLog>(_Form, "_DiagnosticsLog");
            Ui(() => diagnostics.Show());
            ReachesNode(() => Ui(() => Field<Button>(diagnostics, "buttonEnableDiagnostics").PerformClick()), "ArtTrigger diagnostics enabled");
            // SubItems[4], the fifth column, holds the message text.
            WaitFor(() => Ui(() => Field<ListView>(diagnostics, "listViewLog").Items.Cast<ListViewItem>().Any(i => i.SubItems[4].Text.Contains("diagnostics enabled"))));
            Ui(() => { Field<Button>(diagnostics, "buttonDisableDiagnostics").PerformClick(); diagnostics.Hide(); });

            var recorder = Field<FormRecorder>(_Form, "_Recorder");
            Ui(() => recorder.Show());
            ReachesNode(() => Ui(() => Field<Button>(recorder, "buttonGetInfo").PerformClick()), "ArtTrigger key 4 sub 67");
            ReachesNode(() => Ui(() => Field<Button>(recorder, "buttonHWInfo").PerformClick()), "ArtTrigger key 4 sub 72");
            WaitFor(() => Ui(() => Field<Label>(recorder, "labelHWInfo").Text.Contains("00-1A-19-26-00-0A") && Field<Label>(recorder, "labelSystemTime").Text.StartsWith(DateTime.Now.ToString("yyyy"))));
            Ui(() => recorder.Hide());
        }
    }
}
