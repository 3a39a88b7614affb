using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArtNet;
using Xunit;

namespace solteTra.Tests
{
    /// <summary>
    /// Jobs run against the node stand-in at 2.0.0.10, with these tests at 2.0.0.1 in the test
    /// namespaces that test.sh makes.
    /// </summary>
    public class JobTests
    {
        static readonly IPAddress Node = IPAddress.Parse("2.0.0.10");

        [Fact]
        public void CommunicatorDiscoversTheNodeAndReadsItsSettings()
        {
            // As in the program: the communicator's workers start outside the runner's own context.
            SynchronizationContext.SetSynchronizationContext(null);
            var communicator = new ArtnetCommunicator(new IPEndPoint(IPAddress.Parse("2.0.0.1"), ArtnetCommunicator.ALTARTNETPORT));
            communicator.artnet_port = ArtnetCommunicator.ALTARTNETPORT;
            var found = new ManualResetEvent(false);
            var settingsRead = new ManualResetEvent(false);
            ArtNetDevice device = null;
            communicator.DeviceListUpdatedEvent += devices => { device = devices.FirstOrDefault(d => d.Properties.IP.Equals(Node)); if (device != null) found.Set(); };
            communicator.ReceivedArtNetPacketEvent += packet => { if (packet is ArtNetPacketSettingsNew && packet.Source.Equals(Node)) settingsRead.Set(); };

            communicator.EnqueuePacket(new ArtNetPacketPoll(0x0E, 0), new IPEndPoint(IPAddress.Broadcast, communicator.artnet_port));
            Assert.True(found.WaitOne(5000));
            Assert.Equal(ArtnetCommunicator.ALTARTNETPORT, (int)device.Properties.Port);

            var request = new ArtNetPacketSettingsNew { Command = SettingsCommand.RequestSettings, MAC = device.Properties.MAC };
            communicator.EnqueuePacket(request, new IPEndPoint(device.Properties.IP, (int)device.Properties.Port));
            Assert.True(settingsRead.WaitOne(5000));
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 150 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        static void OnUIThread(Action job)
        {
            Exception failure = null;
            var thread = new Thread(() => { try { job(); } catch (Exception ex) { failure = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        [Fact]
        public void MainWindowFindsSelectsAndRenamesTheNode()
        {
            OnUIThread(() =>
            {
                var form = new FormSolteTra();
                form.Show();
                var devices = Field<ListView>(form, "listViewDevices");
                WaitFor(() => devices.Items.Count > 0);
                Assert.Equal("2.0.0.10", devices.Items[0].Text);

                devices.Items[0].Selected = true;
                var ip = Field<IPConfigControl>(form, "ipConfigControl1");
                var tabs = Field<TabControl>(form, "tabControlSettings");
                WaitFor(() => Node.Equals(ip.IP));
                Assert.Contains(tabs.TabPages.Cast<TabPage>(), page => page.Name == "tabPageRecorder");
                Assert.Equal("00:1A:19:34:00:0A", Field<Label>(form, "labelMAC").Text);

                Field<TextBox>(form, "textBoxShortName").Text = "Renamed";
                Field<Button>(form, "buttonUpdateName").PerformClick();
                WaitFor(() => devices.Items.Count > 0 && devices.Items[0].SubItems[1].Text.StartsWith("Renamed"));
                form.Dispose();
            });
        }
    }
}
