/*
 * Runs a firmware upload over TFTP in a small progress dialog, with three WinForms timers setting
 * the order of steps. On load it builds a TFTPClient for the folder that holds the firmware file,
 * then waits 8 seconds before it starts an asynchronous put to the chosen endpoint. Each progress
 * callback may arrive off the UI thread, so it is passed back through Invoke to move the bar and
 * restart the 30-second timeout. At 100 percent a one-second finish timer starts once, and a
 * success message then closes the form; if the timeout expires, a failure message closes it
 * instead. FileName and DestIPEndPoint must be set before the form loads.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TFTP
{
    public partial class TFTPUpdate : Form
    {
        Timer _BootloaderWaitTimer;
        Timer _FinishedTimer;
        /// <summary>
        /// Started in the constructor, so its 30 seconds count from construction and cover the
        /// boot-loader wait as well as the first response.
        /// </summary>
        Timer _TimeoutTimer;

        TFTPClient _Client;

        string _FileName;               // The '.enc' file
        IPEndPoint _DestIPEndPoint;

        /// <summary>
        /// Set once Progress reaches 100, so later callbacks at 100 do not start the finish timer
        /// again.
        /// </summary>
        bool _Finished;

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public IPEndPoint DestIPEndPoint
        {
            get { return _DestIPEndPoint; }
            set { _DestIPEndPoint = value; }
        }

        public TFTPUpdate()
        {
            InitializeComponent();
            textBoxStatus.Text = "Waiting for device to enter boot loader mode";

            _BootloaderWaitTimer = new Timer();
            _BootloaderWaitTimer.Interval = 8000;
            _BootloaderWaitTimer.Tick += new EventHandler(_BootloaderWaitTimer_Tick);

            _FinishedTimer = new Timer();
            _FinishedTimer.Interval = 1000;
            _FinishedTimer.Tick += new EventHandler(_FinishedTimer_Tick);

            _TimeoutTimer = new Timer();
            _TimeoutTimer.Interval = 30000;     //Timeout between request and response (initial)
            _TimeoutTimer.Tick += new EventHandler(_TimeoutTimer_Tick);

            _TimeoutTimer.Start();
        }

        /// <summary>
        /// Callback handed to BeginPut; the client comes back as AsyncState.
        /// </summary>
        private void ProgressUpdated(System.IAsyncResult Result)
        {
            TFTPClient Client = (TFTPClient)Result.AsyncState;

            UpdateProgressBar(Convert.ToUInt16(Client.Progress));

            if (Client.Progress == 100)
            {
                if (!_Finished)
                {
                    StartFinishTimer();
                }

                _Finished = true;
            }

            // Every callback, the last one too, pushes the timeout back, so any progress keeps the
            // upload alive.
            RestartTimeoutTimer();
        }

        //delegates to make cross thread calling possible
        private delegate void UpdateProgressBarDelegate(int Value);
        private delegate void StartFinishTimerDelegate();
        private delegate void RestartTimeoutTimerDelegate();

        public void UpdateProgressBar(int Value)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new UpdateProgressBarDelegate(UpdateProgressBar), new object[] { Value });
            }
            else
            {
                progressBarTFTP.Value = Value;
            }

        }

        public void StartFinishTimer()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new StartFinishTimerDelegate(StartFinishTimer), new object[] { });
            }
            else
            {
                _FinishedTimer.Start();
            }
        }

        public void RestartTimeoutTimer()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new RestartTimeoutTimerDelegate(RestartTimeoutTimer), new object[] { });
            }
            else
            {
                // Stopping and then starting resets the WinForms timer, so the full interval
                // counts again.
                _TimeoutTimer.Stop();
                _TimeoutTimer.Start();
            }
        }

        private void TFTPUpdate_Load(object sender, EventArgs e)
        {
            Show();

            // Only the directory part of _FileName goes here; BeginPut later gets just the file
            // name part.
            _Client = new TFTPClient(0, new DirectoryInfo(Path.GetDirectoryName(_FileName)));

            _BootloaderWaitTimer.Start();
        }

        private void _BootloaderWaitTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so this acts as a one-shot delay and the put starts only once.
            _BootloaderWaitTimer.Stop();

            textBoxStatus.Text = "Uploading firmware...";

            // The remote name is always firmware.enc, whatever the local file is called.
            _Client.BeginPut(Path.GetFileName(_FileName), "firmware.enc", TFTPMode.Octet, ProgressUpdated, _DestIPEndPoint);
        }

        private void _FinishedTimer_Tick(object sender, EventArgs e)
        {
            _FinishedTimer.Stop();
            // The timeout is stopped before the modal box, because WinForms timers still tick
            // while a MessageBox is open and would otherwise show a failure over the success
            // message.
            _TimeoutTimer.Stop();

            MessageBox.Show("Upload Completed", "syvaLor Firmware", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void _TimeoutTimer_Tick(object sender, EventArgs e)
        {
            _TimeoutTimer.Stop();
            MessageBox.Show("Failed to upload firmware - connection not established", "syvaLor Firmware", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Close();
        }
    }
}
