using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;

using ArtNet;

namespace solteTra {
  public partial class FormDiagnosticsLog : Form {

    /// <summary>
    /// Private Variables
    /// </summary>
    private ArtnetCommunicator _Communicator;
    private ArtNetDevice _SelectedDevice;
    private NetworkAdapterSettings _NetworkAdapter;
    private bool _ExitApp;

    /// <summary>
    /// Public Properties
    /// </summary>
    public ArtNetDevice SelectedDevice {
      get { return _SelectedDevice; }
      set { _SelectedDevice = value; }
    }
    public NetworkAdapterSettings NetworkAdapter {
      get { return _NetworkAdapter; }
      set { _NetworkAdapter = value; }
    }
    public byte Priority {
      //
      // Return the compiled priority from the dropdown box
      //
      get {
        // Maps the dropdown position to a priority byte, e.g. "Med" at index 2 gives 0x40. Index 0
        // ("All") and no selection (-1) both give 0.
        switch (comboBoxPriority.SelectedIndex) {
          case 0: return 0;
          case 1: return 0x10;
          case 2: return 0x40;
          case 3: return 0x80;
          case 4: return 0xE0;
          case 5: return 0xF0;
          default: return 0;
        }
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="Communicator"></param>
    public FormDiagnosticsLog(ArtnetCommunicator Communicator) {
      InitializeComponent();

      // Starts the dropdown at "All" so Priority is 0 until the user picks another level.
      comboBoxPriority.SelectedIndex = 0;
      _Communicator = Communicator;

      //Attach communicator event handlers
      _Communicator.ReceivedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(_Communicator_ReceivedArtNetPacketEvent);
    }

    public void exitApp() {
      _ExitApp = true;
    }

    ///<summary>
    ///
    /// ReceivedArtNetPacketEvent
    /// 
    /// 
    /// Description: The application will handle PacketReceived events here to determine what to do with ArtNet packets
    ///              acquired from the network.
    ///
    ///</summary>
    private void _Communicator_ReceivedArtNetPacketEvent(ArtNetPacket Packet) {
      ArtNetPacketDiagData _DiagDataPacket;

      //If a device is selected, and the current form is visible
      if (_SelectedDevice != null && this.Visible) {
        if (Packet.GetType() == typeof(ArtNetPacketDiagData)) {
          if (!checkBoxMuteDiagnosticMessages.Checked) {
            _DiagDataPacket = (ArtNetPacketDiagData)Packet;
            ListViewItem _LogItem = new ListViewItem(_DiagDataPacket.LogIndex.ToString());
            _LogItem.SubItems.Add(Packet.Source.ToString());
            _LogItem.SubItems.Add(_DiagDataPacket.Priority.ToString());
            _LogItem.SubItems.Add(DateTime.Now.ToString());
            string _Data = System.Text.Encoding.ASCII.GetString(_DiagDataPacket.Data.ToArray());
            // Drops NUL bytes left in the ASCII payload so they don't show in the Message column
            // or the copied text.
            _Data = _Data.Replace("\0", string.Empty);
            _LogItem.SubItems.Add(_Data);

            //If the display box is checked to:
            //Show packets from the selected node only
            if (checkBoxSelectedNodeOnly.Checked) {
              // Matches on address only, so a node's messages are shown whatever port they come
              // from.
              if (Packet.Source.Address.Equals(_SelectedDevice.Properties.IP.Address))
                AddNewMessage(_LogItem);
            } else if (!checkBoxSelectedNodeOnly.Checked) {
              AddNewMessage(_LogItem);
            }
          }
        }
      }
    }
     

    private delegate void AddMessageDelegate(ListViewItem Message);
    public void AddNewMessage(ListViewItem Message) {
    //Adds a message to the message list box - thread safe method
      if (this.InvokeRequired) {
        // This is a worker thread so delegate the task.
        this.Invoke(new AddMessageDelegate(this.AddNewMessage), Message);
      } else {
        // This is the UI thread so perform the task.
        listViewLog.Items.Insert(0, Message);
        // Newest entries go in at the top, so trimming from the bottom keeps the 1000 most recent.
        while(listViewLog.Items.Count > 1000) {
          listViewLog.Items.RemoveAt(listViewLog.Items.Count-1);
        }
      }
    }

    ///<summary>
    ///
    /// FormDiagnosticsLog_FormClosing
    /// 
    ///
    /// Description:  Occurs before the form closes.
    ///                If the close event was deliberately invoked by exitApp() ?
    ///                    -> Allow Form to Close
    ///               else cancel close event and hide the form.      
    ///
    ///</summary>
    private void FormDiagnosticsLog_FormClosing(object sender, FormClosingEventArgs e) {
      // _ExitApp is set only through exitApp(). Any other close just hides the form, keeping the
      // log and the communicator subscription.
      if (_ExitApp) {
        e.Cancel = false;
      } else {
        this.Hide();
        e.Cancel = true;
      }
    }

    private void buttonClearLog_Click(object sender, EventArgs e) {
      listViewLog.Items.Clear();
    }

    private void buttonEnableDiagnostics_Click(object sender, EventArgs e) {
      //Setup the Trigger Packet and Queue it
      if (_SelectedDevice != null) {
        ArtNetTrigger _NewTrigger = new ArtNetTrigger(((byte)0x6A), ((byte)0x6B), ((byte)4), ((byte)0x44), "1");
        IPEndPoint _Destination = new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port);
        _Communicator.EnqueuePacket(_NewTrigger, _Destination);
      }
    }

    private void buttonDisableDiagnostics_Click(object sender, EventArgs e) {
      //Setup the Trigger Packet and Queue it
      if (_SelectedDevice != null) {
        // Same trigger as the Enable button except for the "0" payload.
        ArtNetTrigger _NewTrigger = new ArtNetTrigger(((byte)0x6A), ((byte)0x6B), ((byte)4), ((byte)0x44), "0");
        IPEndPoint _Destination = new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port);
        _Communicator.EnqueuePacket(_NewTrigger, _Destination);
      }
    }

    private void CopySelectedValuesToClipboard() {
      string returnstring = string.Empty;
      foreach (ListViewItem item in listViewLog.SelectedItems) {
        // One line per selected row, in selection order, with columns joined by two spaces.
        returnstring = returnstring + item.SubItems[0].Text + "  " + item.SubItems[1].Text + "  " + item.SubItems[2].Text + "  " + item.SubItems[3].Text + "  " + item.SubItems[4].Text;
        returnstring = returnstring + Environment.NewLine;

      }
      // With nothing selected the clipboard is left alone, since Clipboard.SetText rejects an
      // empty string.
      if (returnstring.Length > 0)
        Clipboard.SetText(returnstring, TextDataFormat.Text);
    }

    private void listViewLog_KeyUp(object sender, KeyEventArgs e) {
      if (sender != listViewLog)
        return;
      if (e.Control && e.KeyCode == Keys.C) {
        CopySelectedValuesToClipboard();
      } else if (e.Control && e.KeyCode == Keys.A) {
        foreach (ListViewItem item in listViewLog.Items) {
          item.Selected = true;
        }
      }
    }
  }
}
