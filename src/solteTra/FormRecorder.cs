/*
 * Controls one Art-Net node's show recorder from a Windows Forms window. It sends ArtNetTrigger
 * packets through the shared communicator to play, stop or record shows, to read and edit per-show
 * settings, and to query system information, then fills its labels from the trigger replies the
 * node sends back. Assigning SelectedDevice resets the display and enables the control groups only
 * for a node inside the adapter's subnet that passes a hardware and firmware check. Replies come
 * in through the communicator's event, are routed by trigger key and subkey, and each control
 * update goes to the UI thread through Invoke.
 */
using ArtNet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace solteTra
{
	public class FormRecorder : Form
	{
		/// <summary>
		/// Sets the flag that FormRecorder_FormClosing reads, so the next close really closes the
		/// form instead of hiding it.
		/// </summary>
		public void exitApp()
		{
			this._ExitApp = true;
		}

		/// <summary>
		/// Reassigning the device that is already in _PreviousDevice skips the whole refresh block;
		/// only the labels cleared at the top of the setter change.
		/// </summary>
		public ArtNetDevice SelectedDevice
		{
			get
			{
				return this._SelectedDevice;
			}
			set
			{
				this._SelectedDevice = value;
				this.labelSelectedNodeIP.Text = "";
				this.labelNodeShortName.Text = "";
				this.labelFreeDiskSpace.Text = "";
				this.labelSystemTime.Text = "";
				this.labelCaptureFileSize.Text = "";
				this.labelVolume.Text = "";
				this.labelHWInfo.Text = "";
				// With no device, the three control groups are disabled; groupBoxSelectedNode is
				// not touched by GroupBoxEnable and stays enabled.
				if (this._SelectedDevice == null)
				{
					this.GroupBoxEnable(false);
				}
				else if (this._SelectedDevice != FormRecorder._PreviousDevice && this._SelectedDevice != null)
				{
					// The first non-null device dereferences _NetworkAdapter here, so
					// NetworkAdapter has to be assigned before SelectedDevice.
					if (this.IsInSameSubnet(this._NetworkAdapter.IP, this._NetworkAdapter.SubnetMask, this._SelectedDevice.Properties.IP))
					{
						this.labelSelectedNodeIP.Text = this._SelectedDevice.Properties.IP.ToString() + ":";
						this.labelNodeShortName.Text = this._SelectedDevice.Properties.ShortName;
						this.comboBoxShowNumber.SelectedIndex = -1;
						this.comboBoxNextShow.SelectedIndex = -1;
						this.textBoxShowDescription.Text = "";
						this.richTextBoxScriptFile.Text = "";
						this.labelFreeDiskSpace.Text = "";
						this.labelSystemTime.Text = "";
						this.labelHWInfo.Text = "";
						this.GroupBoxEnable(false);
						this.labelFirmwareUpdateRequired.Visible = false;
						// The groups are enabled only when the first three MAC bytes match these
						// values and the fourth is not one of the three excluded ones. Any other
						// node leaves them disabled without showing the firmware label.
						if (this._SelectedDevice.Properties.MAC[0] == 0 && this._SelectedDevice.Properties.MAC[1] == 26 && this._SelectedDevice.Properties.MAC[2] == 25 && this._SelectedDevice.Properties.MAC[3] != 0 && this._SelectedDevice.Properties.MAC[3] != 16 && this._SelectedDevice.Properties.MAC[3] != 40)
						{
							// Swaps the two bytes of FirmwareVersion before comparing. For
							// example, a stored 0x0A03 becomes 0x030A = 778, which passes, while
							// 0x0203 becomes 0x0302 = 770, which fails and shows the update label.
							if (((this._SelectedDevice.Properties.FirmwareVersion & 255) << 8) + (this._SelectedDevice.Properties.FirmwareVersion >> 8) >= 775)
							{
								this.GroupBoxEnable(true);
							}
							else
							{
								this.labelFirmwareUpdateRequired.Visible = true;
							}
						}
					}
					else
					{
						this.GroupBoxEnable(false);
						this.labelSelectedNodeIP.Text = "Node outside adapter IP/subnet range";
						// Clearing the field here means the line below also stores null in
						// _PreviousDevice, so choosing the same node again runs the whole check
						// again.
						this._SelectedDevice = null;
					}
				}
				FormRecorder._PreviousDevice = this._SelectedDevice;
			}
		}

		public NetworkAdapterSettings NetworkAdapter
		{
			get
			{
				return this._NetworkAdapter;
			}
			set
			{
				this._NetworkAdapter = value;
			}
		}

		/// <summary>
		/// Fills both combo boxes so that an item's index equals the show number. Index 0 is
		/// "Master Script" or "None", 1 to 254 are "Show n" and 255 is the blackout entry, giving
		/// 256 items. The (byte) casts of SelectedIndex elsewhere depend on this range.
		/// </summary>
		public FormRecorder(ArtnetCommunicator Communicator)
		{
			this.InitializeComponent();
			this.comboBoxShowNumber.Items.Add("Master Script");
			this.comboBoxNextShow.Items.Add("None");
			for (int Show = 1; Show < 255; Show++)
			{
				this.comboBoxShowNumber.Items.Add("Show " + Show.ToString());
				this.comboBoxNextShow.Items.Add("Show " + Show.ToString());
			}
			this.comboBoxShowNumber.Items.Add("Show 255 (Blackout)");
			this.comboBoxNextShow.Items.Add("Show 255 (Blackout)");
			// Setting SelectedIndex raises SelectedIndexChanged, but _SelectedDevice is still null
			// at this point, so no packets are sent.
			this.comboBoxShowNumber.SelectedIndex = 0;
			this.comboBoxNextShow.SelectedIndex = 0;
			this._Communicator = Communicator;
			// Every reply from the node enters this form through this subscription.
			this._Communicator.ReceivedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(this._Communicator_ReceivedArtNetPacketEvent);
		}

		/// <summary>
		/// Toggles the controls, show and system-information groups together; the selected-node
		/// group is never disabled.
		/// </summary>
		public void GroupBoxEnable(bool enable)
		{
			this.groupBoxControls.Enabled = enable;
			this.groupBoxShow.Enabled = enable;
			this.groupBoxSystemInformation.Enabled = enable;
		}

		public bool IsInSameSubnet(IPAddress IP, IPAddress SubnetMask, IPAddress CompareIP)
		{
			bool result = true;
			byte[] IPBytes = IP.GetAddressBytes();
			byte[] SubnetMaskBytes = SubnetMask.GetAddressBytes();
			byte[] CompareIPBytes = CompareIP.GetAddressBytes();
			for (int i = 0; i < 4; i++)
			{
				if ((IPBytes[i] & SubnetMaskBytes[i]) != (CompareIPBytes[i] & SubnetMaskBytes[i]))
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Divides by 1024 while the value rounded to decimalPlaces is still 1000 or more. For
		/// example, 1536000 with 2 places becomes 1500, then 1.46484375, and is shown as "1.46 MB".
		/// The largest ulong only reaches the EB entry of SizeSuffixes.
		/// </summary>
		private static string SizeSuffix(ulong value, int decimalPlaces = 1)
		{
			int SuffixIndex = 0;
			decimal Size = value;
			while (Math.Round(Size, decimalPlaces) >= 1000m)
			{
				Size /= 1024m;
				SuffixIndex++;
			}
			return string.Format("{0:n" + decimalPlaces.ToString() + "} {1}", Size, FormRecorder.SizeSuffixes[SuffixIndex]);
		}

		/// <summary>
		/// While the form is hidden or no device is selected, all replies are ignored. Trigger
		/// replies are dispatched by Key, and within Key 4 by SubKey, to the label each request
		/// button expects.
		/// </summary>
		private void _Communicator_ReceivedArtNetPacketEvent(ArtNetPacket Packet)
		{
			if (this._SelectedDevice != null)
			{
				if (!this.Visible)
				{
					return;
				}
				if (Packet.GetType() == typeof(ArtNetPacketDiagData))
				{
					return;
				}
				if (Packet.GetType() == typeof(ArtNetTrigger))
				{
					ArtNetTrigger trigger = (ArtNetTrigger)Packet;
					if (trigger.Key == 4)
					{
						if (trigger.SubKey == 67)
						{
							// Invoke runs the delegate on the thread that owns the label, because
							// this handler can be raised from the communicator's thread.
							this.labelSystemTime.Invoke(new MethodInvoker(delegate()
							{
								this.labelSystemTime.Text = trigger.Data.Replace("\0", string.Empty);
							}));
						}
						if (trigger.SubKey == 72)
						{
							this.labelHWInfo.Invoke(new MethodInvoker(delegate()
							{
								this.labelHWInfo.Text = trigger.Data.Replace("\0", string.Empty);
							}));
						}
						if (trigger.SubKey == 83)
						{
							string FreeSpaceTemp;
							ulong value;
							// A reply that is neither an ERROR nor a plain unsigned number leaves
							// the free-space label unchanged.
							if (trigger.Data.StartsWith("ERROR"))
							{
								FreeSpaceTemp = "ERROR";
							}
							else if (ulong.TryParse(trigger.Data, out value))
							{
								FreeSpaceTemp = FormRecorder.SizeSuffix(value, 2);
							}
							else
							{
								return;
							}
							this.labelFreeDiskSpace.Invoke(new MethodInvoker(delegate()
							{
								this.labelFreeDiskSpace.Text = FreeSpaceTemp;
							}));
						}
						else if (trigger.SubKey == 86)
						{
							this.labelVolume.Invoke(new MethodInvoker(delegate()
							{
								this.labelVolume.Text = trigger.Data;
							}));
						}
					}
					else if (trigger.Key == 5)
					{
						// Confirms a delete sent by buttonDeleteShow_Click and clears the
						// next-show, description and file-size fields for that show.
						if (trigger.Data.StartsWith("DELETE OK"))
						{
							this.comboBoxNextShow.Invoke(new MethodInvoker(delegate()
							{
								this.comboBoxNextShow.SelectedIndex = 0;
							}));
							this.textBoxShowDescription.Invoke(new MethodInvoker(delegate()
							{
								this.textBoxShowDescription.Text = "";
							}));
							this.labelCaptureFileSize.Invoke(new MethodInvoker(delegate()
							{
								this.labelCaptureFileSize.Text = "";
							}));
							return;
						}
						if (trigger.Data.StartsWith("SIZE"))
						{
							// Drops the four-character "SIZE" prefix and keeps up to 507 more
							// characters, 511 in all. The text must then parse as a ulong. For
							// example, "SIZE12345" is shown as "12 KB  (12,345)".
							string FileSizeText = trigger.Data.Substring(4, Math.Min(507, trigger.Data.Length - 4));
							ulong FileSize;
							if (!ulong.TryParse(FileSizeText, out FileSize))
							{
								return;
							}
							FileSizeText = FormRecorder.SizeSuffix(FileSize, 0) + "  (" + FileSize.ToString("###,###,###,##0") + ")";
							this.labelCaptureFileSize.Invoke(new MethodInvoker(delegate()
							{
								this.labelCaptureFileSize.Text = FileSizeText;
							}));
							return;
						}
						if (trigger.Data.StartsWith("ERROR"))
						{
							this.labelCaptureFileSize.Invoke(new MethodInvoker(delegate()
							{
								this.labelCaptureFileSize.Text = "ERROR";
							}));
						}
					}
					else if (trigger.Key == 6)
					{
						int show = 0;
						// Parses the "showNNN" form built by buttonUpdateShow_Click. For example,
						// "show012" gives 12, which must be a valid index of comboBoxNextShow.
						// Data that does not start with "show" leaves show at 0, which selects
						// "None".
						if (trigger.Data.StartsWith("show"))
						{
							if (trigger.Data.Length < 7 || !int.TryParse(trigger.Data.Substring(4, 3), out show) || show < 0 || show >= this.comboBoxNextShow.Items.Count)
							{
								return;
							}
						}
						else if (trigger.SubKey == 0)
						{
							// SubKey 0 carries the master script text. EnableDisableControls then
							// enables the script box for subkey 0, so this text stays visible.
							string ScriptText = trigger.Data;
							this.richTextBoxScriptFile.Invoke(new MethodInvoker(delegate()
							{
								this.richTextBoxScriptFile.Text = ScriptText;
							}));
						}
						// Runs for both the "show" reply and the plain-text reply.
						this.EnableDisableControls(show, trigger.SubKey);
						return;
					}
					else if (trigger.Key == 7)
					{
						string ShowDescription = trigger.Data;
						this.textBoxShowDescription.Invoke(new MethodInvoker(delegate()
						{
							this.textBoxShowDescription.Text = ShowDescription;
						}));
					}
				}
			}
		}

		/// <summary>
		/// Switches the Show group between master-script editing (subKey 0: next-show combo cleared
		/// and disabled, script box enabled) and per-show editing (next-show set to show and
		/// enabled, script box disabled and emptied).
		/// </summary>
		private void EnableDisableControls(int show, int subKey)
		{
			int newSelectedIndex;
			bool enabledValue;
			if (subKey == 0)
			{
				newSelectedIndex = -1;
				enabledValue = false;
			}
			else
			{
				newSelectedIndex = show;
				enabledValue = true;
			}
			this.comboBoxNextShow.Invoke(new MethodInvoker(delegate()
			{
				this.comboBoxNextShow.SelectedIndex = newSelectedIndex;
				this.comboBoxNextShow.Enabled = enabledValue;
			}));
			this.richTextBoxScriptFile.Invoke(new MethodInvoker(delegate()
			{
				this.richTextBoxScriptFile.Enabled = !enabledValue;
				if (!this.richTextBoxScriptFile.Enabled)
				{
					this.richTextBoxScriptFile.Text = "";
				}
			}));
		}

		/// <summary>
		/// Unless exitApp was called, the close is cancelled and the form is hidden, so the same
		/// instance and its event subscription stay alive to be shown again.
		/// </summary>
		private void FormRecorder_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._ExitApp)
			{
				e.Cancel = false;
				return;
			}
			base.Hide();
			e.Cancel = true;
		}

		/// <summary>
		/// Record stays disabled until this check box is ticked; the designer creates buttonRecord
		/// disabled.
		/// </summary>
		private void checkBoxRecordEnable_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonRecord.Enabled = this.checkBoxRecordEnable.Checked;
		}

		/// <summary>
		/// Queues the show-select trigger before the play trigger, so the node receives the show
		/// number before the command. Broadcast mode sends both to the adapter's broadcast address
		/// on the selected device's port.
		/// </summary>
		private void buttonPlay_Click(object sender, EventArgs e)
		{
			if (this._SelectedDevice != null && this._NetworkAdapter != null && this.comboBoxShowNumber.SelectedIndex >= 0)
			{
				ArtNetTrigger SelectShowTrigger = new ArtNetTrigger(106, 107, 3, (byte)this.comboBoxShowNumber.SelectedIndex, "");
				ArtNetTrigger PlayTrigger = new ArtNetTrigger(106, 107, 2, 71, "");
				if (this.radioButtonRPAllDevices.Checked)
				{
					this._Communicator.EnqueuePacket(SelectShowTrigger, new IPEndPoint(this._NetworkAdapter.Broadcast, this._SelectedDevice.Properties.Port));
					this._Communicator.EnqueuePacket(PlayTrigger, new IPEndPoint(this._NetworkAdapter.Broadcast, this._SelectedDevice.Properties.Port));
					return;
				}
				this._Communicator.EnqueuePacket(SelectShowTrigger, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				this._Communicator.EnqueuePacket(PlayTrigger, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			}
		}

		/// <summary>
		/// The stop trigger follows the same scope rule as play. If the red colour set by
		/// buttonRecord_Click marks a recording, the capture size is then requested from the
		/// selected device alone, and the colour is reset either way.
		/// </summary>
		private void buttonStop_Click(object sender, EventArgs e)
		{
			if (this._SelectedDevice != null && this._NetworkAdapter != null)
			{
				ArtNetTrigger StopTrigger = new ArtNetTrigger(106, 107, 2, 83, "");
				if (this.radioButtonRPAllDevices.Checked)
				{
					this._Communicator.EnqueuePacket(StopTrigger, new IPEndPoint(this._NetworkAdapter.Broadcast, this._SelectedDevice.Properties.Port));
				}
				else
				{
					this._Communicator.EnqueuePacket(StopTrigger, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				}
			}
			if (this.buttonRecord.BackColor == Color.Red)
			{
				ArtNetTrigger SizeTrigger = new ArtNetTrigger(106, 107, 5, (byte)this.comboBoxShowNumber.SelectedIndex, "SIZE");
				this._Communicator.EnqueuePacket(SizeTrigger, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			}
			this.buttonRecord.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Uses the same select-then-command order as buttonPlay_Click and turns the button red so
		/// that buttonStop_Click knows to ask for the new capture size.
		/// </summary>
		private void buttonRecord_Click(object sender, EventArgs e)
		{
			if (this._SelectedDevice != null && this._NetworkAdapter != null && this.comboBoxShowNumber.SelectedIndex >= 0)
			{
				ArtNetTrigger SelectShowTrigger = new ArtNetTrigger(106, 107, 3, (byte)this.comboBoxShowNumber.SelectedIndex, "");
				ArtNetTrigger RecordTrigger = new ArtNetTrigger(106, 107, 2, 82, "");
				this.buttonRecord.BackColor = Color.Red;
				if (this.radioButtonRPAllDevices.Checked)
				{
					this._Communicator.EnqueuePacket(SelectShowTrigger, new IPEndPoint(this._NetworkAdapter.Broadcast, this._SelectedDevice.Properties.Port));
					this._Communicator.EnqueuePacket(RecordTrigger, new IPEndPoint(this._NetworkAdapter.Broadcast, this._SelectedDevice.Properties.Port));
					return;
				}
				this._Communicator.EnqueuePacket(SelectShowTrigger, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				this._Communicator.EnqueuePacket(RecordTrigger, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			}
		}

		/// <summary>
		/// The clock reply comes back with subkey 67 and fills labelSystemTime.
		/// </summary>
		private void buttonGetInfo_Click(object sender, EventArgs e)
		{
			if (this._SelectedDevice != null)
			{
				ArtNetTrigger p = new ArtNetTrigger(106, 107, 4, 67, "");
				this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			}
		}

		/// <summary>
		/// Requests the show's next-show setting and description, and for real shows (index above
		/// 0) also its capture size. Replies fill the fields through the Key 6, 7 and 5 branches of
		/// the packet handler.
		/// </summary>
		private void comboBoxShowNumber_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._SelectedDevice != null && this.comboBoxShowNumber.SelectedIndex > -1)
			{
				if (this.comboBoxShowNumber.SelectedIndex == 0)
				{
					this.comboBoxNextShow.SelectedIndex = -1;
					this.labelCaptureFileSize.Text = "";
				}
				ArtNetTrigger p = new ArtNetTrigger(106, 107, 6, (byte)this.comboBoxShowNumber.SelectedIndex, "");
				this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				ArtNetTrigger p2 = new ArtNetTrigger(106, 107, 7, (byte)this.comboBoxShowNumber.SelectedIndex, "");
				this._Communicator.EnqueuePacket(p2, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				if (this.comboBoxShowNumber.SelectedIndex > 0)
				{
					ArtNetTrigger p3 = new ArtNetTrigger(106, 107, 5, (byte)this.comboBoxShowNumber.SelectedIndex, "SIZE");
					this._Communicator.EnqueuePacket(p3, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				}
			}
		}

		private void buttonFreeSpace_Click(object sender, EventArgs e)
		{
			ArtNetTrigger p = new ArtNetTrigger(106, 107, 4, 83, "");
			this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			ArtNetTrigger p2 = new ArtNetTrigger(106, 107, 4, 86, "");
			this._Communicator.EnqueuePacket(p2, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
		}

		/// <summary>
		/// For a show, the next-show choice is sent as "show" plus three digits (index 12 gives
		/// "show012"), and index 0 or -1 is sent as "DELETE". For the master script, the script
		/// text is sent instead. The description is then sent in both cases.
		/// </summary>
		private void buttonUpdateShow_Click(object sender, EventArgs e)
		{
			if (this.comboBoxShowNumber.SelectedIndex >= 0)
			{
				if (this.comboBoxShowNumber.SelectedIndex > 0)
				{
					int NextShow = this.comboBoxNextShow.SelectedIndex;
					string NextShowText;
					if (NextShow > 0)
					{
						NextShowText = "show" + NextShow.ToString("000");
					}
					else
					{
						NextShowText = "DELETE";
					}
					ArtNetTrigger p = new ArtNetTrigger(106, 107, 6, (byte)this.comboBoxShowNumber.SelectedIndex, NextShowText);
					this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				}
				else
				{
					ArtNetTrigger p = new ArtNetTrigger(106, 107, 6, 0, this.richTextBoxScriptFile.Text);
					this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
				}
				ArtNetTrigger p2 = new ArtNetTrigger(106, 107, 7, (byte)this.comboBoxShowNumber.SelectedIndex, this.textBoxShowDescription.Text);
				this._Communicator.EnqueuePacket(p2, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			}
		}

		/// <summary>
		/// A show is deleted with a "DELETE" trigger whose third argument is 5 and whose fourth is
		/// the show index. The node's "DELETE OK" reply resets the fields.
		/// </summary>
		private void buttonDeleteShow_Click(object sender, EventArgs e)
		{
			if (this.comboBoxShowNumber.SelectedIndex > 0)
			{
				if (MessageBox.Show("Are you sure you want to delete Show " + this.comboBoxShowNumber.SelectedIndex.ToString(), "Delete Show", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					ArtNetTrigger p = new ArtNetTrigger(106, 107, 5, (byte)this.comboBoxShowNumber.SelectedIndex, "DELETE");
					this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
					return;
				}
			}
			else if (this.comboBoxShowNumber.SelectedIndex == 0 && MessageBox.Show("Are you sure you want to delete Master Script", "Delete Master Script", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The master script is deleted through the script trigger (third argument 6,
				// subkey 0) rather than the show-delete one.
				ArtNetTrigger p = new ArtNetTrigger(106, 107, 6, 0, "DELETE");
				this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
			}
		}

		/// <summary>
		/// Sends the request to the selected device only; no reply handling for it appears in this
		/// form.
		/// </summary>
		private void buttonNTPUpdate_Click(object sender, EventArgs e)
		{
			ArtNetTrigger p = new ArtNetTrigger(106, 107, 4, 78, "");
			this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
		}

		/// <summary>
		/// The reply comes back with subkey 72 and fills labelHWInfo.
		/// </summary>
		private void buttonHWInfo_Click(object sender, EventArgs e)
		{
			ArtNetTrigger p = new ArtNetTrigger(106, 107, 4, 72, "");
			this._Communicator.EnqueuePacket(p, new IPEndPoint(this._SelectedDevice.Properties.IP, this._SelectedDevice.Properties.Port));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The script box and description box are limited to 511 characters, the
		/// script box and Record start disabled, and "Selected" is the default control scope.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRecorder));
			this.groupBoxControls = new GroupBox();
			this.checkBoxRecordEnable = new CheckBox();
			this.buttonRecord = new Button();
			this.buttonStop = new Button();
			this.buttonPlay = new Button();
			this.groupBoxControlsScope = new GroupBox();
			this.radioButtonRPAllDevices = new RadioButton();
			this.radioButtonRPSelectedDevice = new RadioButton();
			this.comboBoxShowNumber = new ComboBox();
			this.buttonGetInfo = new Button();
			this.comboBoxNextShow = new ComboBox();
			this.textBoxShowDescription = new TextBox();
			this.buttonFreeSpace = new Button();
			this.richTextBoxScriptFile = new RichTextBox();
			this.groupBoxSelectedNode = new GroupBox();
			this.labelSelectedNodeIP = new Label();
			this.labelNodeShortName = new Label();
			this.groupBoxShow = new GroupBox();
			this.labelCaptureFileSize = new Label();
			this.labelShowSize = new Label();
			this.buttonDeleteShow = new Button();
			this.labelMasterScript = new Label();
			this.buttonUpdateShow = new Button();
			this.labelShowDescription = new Label();
			this.labelNextShow = new Label();
			this.groupBoxSystemInformation = new GroupBox();
			this.labelVolume = new Label();
			this.labelVolumeLabel = new Label();
			this.buttonNTPUpdate = new Button();
			this.labelSystemTime = new Label();
			this.labelFreeDiskSpace = new Label();
			this.labelFirmwareUpdateRequired = new Label();
			this.buttonHWInfo = new Button();
			this.labelHWInfo = new Label();
			this.groupBoxControls.SuspendLayout();
			this.groupBoxControlsScope.SuspendLayout();
			this.groupBoxSelectedNode.SuspendLayout();
			this.groupBoxShow.SuspendLayout();
			this.groupBoxSystemInformation.SuspendLayout();
			base.SuspendLayout();
			this.groupBoxControls.Controls.Add(this.checkBoxRecordEnable);
			this.groupBoxControls.Controls.Add(this.buttonRecord);
			this.groupBoxControls.Controls.Add(this.buttonStop);
			this.groupBoxControls.Controls.Add(this.buttonPlay);
			this.groupBoxControls.Controls.Add(this.groupBoxControlsScope);
			this.groupBoxControls.Location = new Point(12, 69);
			this.groupBoxControls.Name = "groupBoxControls";
			this.groupBoxControls.Size = new Size(444, 51);
			this.groupBoxControls.TabIndex = 1;
			this.groupBoxControls.TabStop = false;
			this.groupBoxControls.Text = "Controls";
			this.checkBoxRecordEnable.AutoSize = true;
			this.checkBoxRecordEnable.Location = new Point(216, 23);
			this.checkBoxRecordEnable.Name = "checkBoxRecordEnable";
			this.checkBoxRecordEnable.Size = new Size(59, 17);
			this.checkBoxRecordEnable.TabIndex = 6;
			this.checkBoxRecordEnable.Text = "Enable";
			this.checkBoxRecordEnable.UseVisualStyleBackColor = true;
			this.checkBoxRecordEnable.CheckedChanged += new EventHandler(this.checkBoxRecordEnable_CheckedChanged);
			this.buttonRecord.Enabled = false;
			this.buttonRecord.Location = new Point(148, 19);
			this.buttonRecord.Name = "buttonRecord";
			this.buttonRecord.Size = new Size(62, 23);
			this.buttonRecord.TabIndex = 5;
			this.buttonRecord.Text = "Record";
			this.buttonRecord.UseVisualStyleBackColor = true;
			this.buttonRecord.Click += new EventHandler(this.buttonRecord_Click);
			this.buttonStop.Location = new Point(78, 19);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new Size(64, 23);
			this.buttonStop.TabIndex = 4;
			this.buttonStop.Text = "Stop";
			this.buttonStop.UseVisualStyleBackColor = true;
			this.buttonStop.Click += new EventHandler(this.buttonStop_Click);
			this.buttonPlay.Location = new Point(6, 19);
			this.buttonPlay.Name = "buttonPlay";
			this.buttonPlay.Size = new Size(66, 23);
			this.buttonPlay.TabIndex = 3;
			this.buttonPlay.Text = "Play";
			this.buttonPlay.UseVisualStyleBackColor = true;
			this.buttonPlay.Click += new EventHandler(this.buttonPlay_Click);
			this.groupBoxControlsScope.Controls.Add(this.radioButtonRPAllDevices);
			this.groupBoxControlsScope.Controls.Add(this.radioButtonRPSelectedDevice);
			this.groupBoxControlsScope.Location = new Point(281, 9);
			this.groupBoxControlsScope.Name = "groupBoxControlsScope";
			this.groupBoxControlsScope.Size = new Size(155, 36);
			this.groupBoxControlsScope.TabIndex = 1;
			this.groupBoxControlsScope.TabStop = false;
			this.groupBoxControlsScope.Text = "Controls Scope";
			this.radioButtonRPAllDevices.AutoSize = true;
			this.radioButtonRPAllDevices.Location = new Point(74, 15);
			this.radioButtonRPAllDevices.Name = "radioButtonRPAllDevices";
			this.radioButtonRPAllDevices.Size = new Size(73, 17);
			this.radioButtonRPAllDevices.TabIndex = 1;
			this.radioButtonRPAllDevices.Text = "Broadcast";
			this.radioButtonRPAllDevices.UseVisualStyleBackColor = true;
			this.radioButtonRPSelectedDevice.AutoSize = true;
			this.radioButtonRPSelectedDevice.Checked = true;
			this.radioButtonRPSelectedDevice.Location = new Point(7, 15);
			this.radioButtonRPSelectedDevice.Name = "radioButtonRPSelectedDevice";
			this.radioButtonRPSelectedDevice.Size = new Size(67, 17);
			this.radioButtonRPSelectedDevice.TabIndex = 0;
			this.radioButtonRPSelectedDevice.TabStop = true;
			this.radioButtonRPSelectedDevice.Text = "Selected";
			this.radioButtonRPSelectedDevice.UseVisualStyleBackColor = true;
			this.comboBoxShowNumber.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxShowNumber.FormattingEnabled = true;
			this.comboBoxShowNumber.Location = new Point(6, 19);
			this.comboBoxShowNumber.Name = "comboBoxShowNumber";
			this.comboBoxShowNumber.Size = new Size(116, 21);
			this.comboBoxShowNumber.TabIndex = 0;
			this.comboBoxShowNumber.SelectedIndexChanged += new EventHandler(this.comboBoxShowNumber_SelectedIndexChanged);
			this.buttonGetInfo.Location = new Point(11, 53);
			this.buttonGetInfo.Name = "buttonGetInfo";
			this.buttonGetInfo.Size = new Size(84, 23);
			this.buttonGetInfo.TabIndex = 2;
			this.buttonGetInfo.Text = "Check Clock";
			this.buttonGetInfo.UseVisualStyleBackColor = true;
			this.buttonGetInfo.Click += new EventHandler(this.buttonGetInfo_Click);
			this.comboBoxNextShow.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNextShow.FormattingEnabled = true;
			this.comboBoxNextShow.Location = new Point(322, 19);
			this.comboBoxNextShow.Name = "comboBoxNextShow";
			this.comboBoxNextShow.Size = new Size(116, 21);
			this.comboBoxNextShow.TabIndex = 6;
			this.textBoxShowDescription.Location = new Point(102, 81);
			this.textBoxShowDescription.MaxLength = 511;
			this.textBoxShowDescription.Name = "textBoxShowDescription";
			this.textBoxShowDescription.Size = new Size(336, 20);
			this.textBoxShowDescription.TabIndex = 11;
			this.buttonFreeSpace.Location = new Point(11, 24);
			this.buttonFreeSpace.Name = "buttonFreeSpace";
			this.buttonFreeSpace.Size = new Size(84, 23);
			this.buttonFreeSpace.TabIndex = 15;
			this.buttonFreeSpace.Text = "Free Space";
			this.buttonFreeSpace.UseVisualStyleBackColor = true;
			this.buttonFreeSpace.Click += new EventHandler(this.buttonFreeSpace_Click);
			this.richTextBoxScriptFile.Enabled = false;
			this.richTextBoxScriptFile.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.richTextBoxScriptFile.Location = new Point(102, 108);
			this.richTextBoxScriptFile.MaxLength = 511;
			this.richTextBoxScriptFile.Name = "richTextBoxScriptFile";
			this.richTextBoxScriptFile.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.richTextBoxScriptFile.Size = new Size(336, 129);
			this.richTextBoxScriptFile.TabIndex = 16;
			this.richTextBoxScriptFile.Text = "";
			this.groupBoxSelectedNode.Controls.Add(this.labelSelectedNodeIP);
			this.groupBoxSelectedNode.Controls.Add(this.labelNodeShortName);
			this.groupBoxSelectedNode.Location = new Point(12, 12);
			this.groupBoxSelectedNode.Name = "groupBoxSelectedNode";
			this.groupBoxSelectedNode.Size = new Size(444, 51);
			this.groupBoxSelectedNode.TabIndex = 18;
			this.groupBoxSelectedNode.TabStop = false;
			this.groupBoxSelectedNode.Text = "Selected Node";
			this.labelSelectedNodeIP.AutoSize = true;
			this.labelSelectedNodeIP.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.labelSelectedNodeIP.Location = new Point(7, 20);
			this.labelSelectedNodeIP.Name = "labelSelectedNodeIP";
			this.labelSelectedNodeIP.Size = new Size(149, 20);
			this.labelSelectedNodeIP.TabIndex = 1;
			this.labelSelectedNodeIP.Text = "255.255.255.255:";
			this.labelNodeShortName.AutoSize = true;
			this.labelNodeShortName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.labelNodeShortName.Location = new Point(153, 20);
			this.labelNodeShortName.Name = "labelNodeShortName";
			this.labelNodeShortName.Size = new Size(104, 20);
			this.labelNodeShortName.TabIndex = 0;
			this.labelNodeShortName.Text = "Short Name";
			this.groupBoxShow.Controls.Add(this.labelCaptureFileSize);
			this.groupBoxShow.Controls.Add(this.labelShowSize);
			this.groupBoxShow.Controls.Add(this.buttonDeleteShow);
			this.groupBoxShow.Controls.Add(this.labelMasterScript);
			this.groupBoxShow.Controls.Add(this.buttonUpdateShow);
			this.groupBoxShow.Controls.Add(this.labelShowDescription);
			this.groupBoxShow.Controls.Add(this.labelNextShow);
			this.groupBoxShow.Controls.Add(this.richTextBoxScriptFile);
			this.groupBoxShow.Controls.Add(this.comboBoxShowNumber);
			this.groupBoxShow.Controls.Add(this.comboBoxNextShow);
			this.groupBoxShow.Controls.Add(this.textBoxShowDescription);
			this.groupBoxShow.Location = new Point(12, 126);
			this.groupBoxShow.Name = "groupBoxShow";
			this.groupBoxShow.Size = new Size(444, 248);
			this.groupBoxShow.TabIndex = 19;
			this.groupBoxShow.TabStop = false;
			this.groupBoxShow.Text = "Show";
			this.labelCaptureFileSize.AutoSize = true;
			this.labelCaptureFileSize.Location = new Point(102, 43);
			this.labelCaptureFileSize.Name = "labelCaptureFileSize";
			this.labelCaptureFileSize.Size = new Size(13, 13);
			this.labelCaptureFileSize.TabIndex = 20;
			this.labelCaptureFileSize.Text = "0";
			this.labelShowSize.AutoSize = true;
			this.labelShowSize.Location = new Point(6, 43);
			this.labelShowSize.Name = "labelShowSize";
			this.labelShowSize.Size = new Size(89, 13);
			this.labelShowSize.TabIndex = 19;
			this.labelShowSize.Text = "Capture File Size:";
			this.buttonDeleteShow.Location = new Point(9, 214);
			this.buttonDeleteShow.Name = "buttonDeleteShow";
			this.buttonDeleteShow.Size = new Size(87, 23);
			this.buttonDeleteShow.TabIndex = 18;
			this.buttonDeleteShow.Text = "Delete Show";
			this.buttonDeleteShow.UseVisualStyleBackColor = true;
			this.buttonDeleteShow.Click += new EventHandler(this.buttonDeleteShow_Click);
			this.labelMasterScript.AutoSize = true;
			this.labelMasterScript.Location = new Point(6, 111);
			this.labelMasterScript.Name = "labelMasterScript";
			this.labelMasterScript.Size = new Size(69, 13);
			this.labelMasterScript.TabIndex = 17;
			this.labelMasterScript.Text = "Master Script";
			this.buttonUpdateShow.Location = new Point(346, 52);
			this.buttonUpdateShow.Name = "buttonUpdateShow";
			this.buttonUpdateShow.Size = new Size(92, 23);
			this.buttonUpdateShow.TabIndex = 13;
			this.buttonUpdateShow.Text = "Update Show";
			this.buttonUpdateShow.UseVisualStyleBackColor = true;
			this.buttonUpdateShow.Click += new EventHandler(this.buttonUpdateShow_Click);
			this.labelShowDescription.AutoSize = true;
			this.labelShowDescription.Location = new Point(6, 84);
			this.labelShowDescription.Name = "labelShowDescription";
			this.labelShowDescription.Size = new Size(90, 13);
			this.labelShowDescription.TabIndex = 12;
			this.labelShowDescription.Text = "Show Description";
			this.labelNextShow.AutoSize = true;
			this.labelNextShow.Location = new Point(157, 22);
			this.labelNextShow.Name = "labelNextShow";
			this.labelNextShow.Size = new Size(129, 13);
			this.labelNextShow.TabIndex = 7;
			this.labelNextShow.Text = "Next Show Auto Follow ->";
			this.groupBoxSystemInformation.Controls.Add(this.labelHWInfo);
			this.groupBoxSystemInformation.Controls.Add(this.buttonHWInfo);
			this.groupBoxSystemInformation.Controls.Add(this.labelVolume);
			this.groupBoxSystemInformation.Controls.Add(this.labelVolumeLabel);
			this.groupBoxSystemInformation.Controls.Add(this.buttonNTPUpdate);
			this.groupBoxSystemInformation.Controls.Add(this.labelSystemTime);
			this.groupBoxSystemInformation.Controls.Add(this.labelFreeDiskSpace);
			this.groupBoxSystemInformation.Controls.Add(this.buttonFreeSpace);
			this.groupBoxSystemInformation.Controls.Add(this.buttonGetInfo);
			this.groupBoxSystemInformation.Location = new Point(12, 381);
			this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
			this.groupBoxSystemInformation.Size = new Size(444, 116);
			this.groupBoxSystemInformation.TabIndex = 20;
			this.groupBoxSystemInformation.TabStop = false;
			this.groupBoxSystemInformation.Text = "System Information";
			this.labelVolume.AutoSize = true;
			this.labelVolume.Location = new Point(254, 28);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new Size(0, 13);
			this.labelVolume.TabIndex = 20;
			this.labelVolumeLabel.AutoSize = true;
			this.labelVolumeLabel.Location = new Point(203, 28);
			this.labelVolumeLabel.Name = "labelVolumeLabel";
			this.labelVolumeLabel.Size = new Size(45, 13);
			this.labelVolumeLabel.TabIndex = 19;
			this.labelVolumeLabel.Text = "Volume:";
			this.buttonNTPUpdate.Location = new Point(354, 24);
			this.buttonNTPUpdate.Name = "buttonNTPUpdate";
			this.buttonNTPUpdate.Size = new Size(84, 23);
			this.buttonNTPUpdate.TabIndex = 18;
			this.buttonNTPUpdate.Text = "NTP Update";
			this.buttonNTPUpdate.UseVisualStyleBackColor = true;
			this.buttonNTPUpdate.Click += new EventHandler(this.buttonNTPUpdate_Click);
			this.labelSystemTime.AutoSize = true;
			this.labelSystemTime.Location = new Point(109, 58);
			this.labelSystemTime.Name = "labelSystemTime";
			this.labelSystemTime.Size = new Size(13, 13);
			this.labelSystemTime.TabIndex = 17;
			this.labelSystemTime.Text = "?";
			this.labelFreeDiskSpace.AutoSize = true;
			this.labelFreeDiskSpace.Location = new Point(109, 29);
			this.labelFreeDiskSpace.Name = "labelFreeDiskSpace";
			this.labelFreeDiskSpace.Size = new Size(13, 13);
			this.labelFreeDiskSpace.TabIndex = 16;
			this.labelFreeDiskSpace.Text = "?";
			this.labelFirmwareUpdateRequired.AutoSize = true;
			this.labelFirmwareUpdateRequired.Font = new Font("Microsoft Sans Serif", 27f, FontStyle.Bold);
			this.labelFirmwareUpdateRequired.Location = new Point(7, 71);
			this.labelFirmwareUpdateRequired.Name = "labelFirmwareUpdateRequired";
			this.labelFirmwareUpdateRequired.Size = new Size(453, 40);
			this.labelFirmwareUpdateRequired.TabIndex = 21;
			this.labelFirmwareUpdateRequired.Text = "Firmware update required";
			this.labelFirmwareUpdateRequired.Visible = false;
			this.buttonHWInfo.Location = new Point(11, 83);
			this.buttonHWInfo.Name = "buttonHWInfo";
			this.buttonHWInfo.Size = new Size(84, 23);
			this.buttonHWInfo.TabIndex = 21;
			this.buttonHWInfo.Text = "HW Info";
			this.buttonHWInfo.UseVisualStyleBackColor = true;
			this.buttonHWInfo.Click += new EventHandler(this.buttonHWInfo_Click);
			this.labelHWInfo.AutoSize = true;
			this.labelHWInfo.Location = new Point(109, 88);
			this.labelHWInfo.Name = "labelHWInfo";
			this.labelHWInfo.Size = new Size(13, 13);
			this.labelHWInfo.TabIndex = 22;
			this.labelHWInfo.Text = "?";
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(467, 509);
			base.Controls.Add(this.labelFirmwareUpdateRequired);
			base.Controls.Add(this.groupBoxSystemInformation);
			base.Controls.Add(this.groupBoxShow);
			base.Controls.Add(this.groupBoxSelectedNode);
			base.Controls.Add(this.groupBoxControls);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MinimizeBox = false;
			base.Name = "FormRecorder";
			this.Text = "syvaLor Recorder";
			base.FormClosing += new FormClosingEventHandler(this.FormRecorder_FormClosing);
			this.groupBoxControls.ResumeLayout(false);
			this.groupBoxControls.PerformLayout();
			this.groupBoxControlsScope.ResumeLayout(false);
			this.groupBoxControlsScope.PerformLayout();
			this.groupBoxSelectedNode.ResumeLayout(false);
			this.groupBoxSelectedNode.PerformLayout();
			this.groupBoxShow.ResumeLayout(false);
			this.groupBoxShow.PerformLayout();
			this.groupBoxSystemInformation.ResumeLayout(false);
			this.groupBoxSystemInformation.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Shared packet channel used both to queue outgoing triggers and to raise the reply event.
		/// </summary>
		private ArtnetCommunicator _Communicator;

		private ArtNetDevice _SelectedDevice;

		private NetworkAdapterSettings _NetworkAdapter;

		/// <summary>
		/// Set only by exitApp; decides whether FormClosing closes or hides.
		/// </summary>
		private bool _ExitApp;

		private IContainer components;

		private GroupBox groupBoxControls;

		private CheckBox checkBoxRecordEnable;

		private Button buttonRecord;

		private Button buttonStop;

		private Button buttonPlay;

		private GroupBox groupBoxControlsScope;

		private RadioButton radioButtonRPAllDevices;

		private RadioButton radioButtonRPSelectedDevice;

		private ComboBox comboBoxShowNumber;

		private Button buttonGetInfo;

		private ComboBox comboBoxNextShow;

		private TextBox textBoxShowDescription;

		private Button buttonFreeSpace;

		private RichTextBox richTextBoxScriptFile;

		private GroupBox groupBoxSelectedNode;

		private Label labelNodeShortName;

		private Label labelSelectedNodeIP;

		private GroupBox groupBoxShow;

		private Label labelShowDescription;

		private Label labelNextShow;

		private Button buttonUpdateShow;

		private Button buttonDeleteShow;

		private Label labelMasterScript;

		private Label labelCaptureFileSize;

		private Label labelShowSize;

		private GroupBox groupBoxSystemInformation;

		private Label labelFreeDiskSpace;

		private Button buttonNTPUpdate;

		private Label labelSystemTime;

		private Label labelFirmwareUpdateRequired;

		private Label labelVolume;

		private Label labelVolumeLabel;

		private Label labelHWInfo;

		private Button buttonHWInfo;

		/// <summary>
		/// Static, so the value is shared by every FormRecorder instance. It holds the last value
		/// the SelectedDevice setter stored, which is null after an out-of-subnet node.
		/// </summary>
		private static ArtNetDevice _PreviousDevice = null;

		/// <summary>
		/// Indexed by the number of 1024 divisions made in SizeSuffix.
		/// </summary>
		private static readonly string[] SizeSuffixes = new string[]
		{
			"bytes",
			"KB",
			"MB",
			"GB",
			"TB",
			"PB",
			"EB",
			"ZB",
			"YB"
		};
	}
}
