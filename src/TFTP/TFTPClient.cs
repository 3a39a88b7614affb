/*
 * Runs one transfer at a time against a TFTP server, downloading into or uploading from the
 * working directory. BeginGet or BeginPut opens the file and sends the request. After that,
 * ClientReceive_Callback drives the exchange: it writes each data block and answers with an ack,
 * or it sends the next 512-byte block once the previous one is acknowledged. SendPacket records
 * the last packet, its time and its destination, which Timer_Callback uses to resend after silence
 * and to end the transfer after repeated failures. _State ties these together, and only Idle or a
 * finished state lets a new transfer start.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace TFTP
{
    public class TFTPClient : TFTP
    {

        /// <summary>
        /// In Idle or a finished state this is 100. During Put it is the percent of the source file
        /// read so far, and during Get it is the number of bytes written so far. Any other state
        /// gives 0.
        /// </summary>
        public float Progress
        {
            get
            {
                if (_State == TFTPState.Get_Finished || _State == TFTPState.Put_Finished || _State == TFTPState.Idle)
                {
                    return 100;
                }
                else if (_State == TFTPState.Get)
                {
                    return _FileWriter.BaseStream.Position;
                }
                else if (_State == TFTPState.Put)
                {
                    // Example: a position of 1024 in a 4096-byte file gives 25.
                    return ((float)_FileReader.BaseStream.Position / _FileReader.BaseStream.Length) * 100;
                }
                else
                {
                    return 0;
                }
            }
        }

        private TFTPPacket _LastSentPacket;
        private DateTime _LastSentPacketTime;

        private TFTPState _State;
        private AsyncCallback _Callback;

        private string _Filename;
        private BinaryReader _FileReader;
        private BinaryWriter _FileWriter;

        private Timer _TimeoutTimer;
        private int _TimeoutRetryCounter;

        public TFTPClient(ushort Port, DirectoryInfo WorkingDirectory) : base(new IPEndPoint(IPAddress.Any, Port), WorkingDirectory)
        {
            _UDPClient.BeginReceive(ClientReceive_Callback, this);
            _State = TFTPState.Idle;

            // The timer fires once a second, starting one second after construction, whether or
            // not a transfer is running.
            _TimeoutTimer = new Timer(Timer_Callback, null, 1000, 1000);
            _TimeoutRetryCounter = 0;
        }

        /// <summary>
        /// Example: with the last packet sent at 0 s, resends fall at about 5, 10, 15, 20, 25 and
        /// 30 s, because each resend resets the send time. The tick after the sixth resend ends the
        /// transfer.
        /// </summary>
        private void Timer_Callback(Object State)
        {
            if (_State == TFTPState.Put || _State == TFTPState.Get)
            {
                DateTime Now = DateTime.Now;
                if (_TimeoutRetryCounter < 6)
                {
                    if ((Now - _LastSentPacketTime).TotalSeconds > 4)
                    {
                        try
                        {
                            // Retransmits to _EndPoint, which after the first reply is the address
                            // the server answered from rather than the address of the request.
                            SendPacket(_LastSentPacket, _EndPoint);
                        }
                        catch (SocketException)
                        {
                        }
                        _TimeoutRetryCounter++;
                    }
                }
                else
                {
                    EndTransfer();
                }
            }
        }

        /// <summary>
        /// Ends a transfer that failed: the file is closed and a new transfer can begin.
        /// </summary>
        private void EndTransfer()
        {
            _State = TFTPState.Idle;
            if (_FileWriter != null)
            {
                _FileWriter.Close();
            }
            if (_FileReader != null)
            {
                _FileReader.Close();
            }
        }

        /// <summary>
        /// A null packet sends nothing and leaves the recorded state unchanged. The endpoint,
        /// packet and time are recorded so the timer can repeat exactly this packet to the same
        /// place.
        /// </summary>
        private void SendPacket(TFTPPacket Packet, IPEndPoint EndPoint)
        {
            if (Packet != null)
            {
                Byte[] Data = Packet.GetBytes();
                _UDPClient.BeginSend(Data, Data.Length, EndPoint, ClientTransmit_Callback, this);

                _EndPoint = EndPoint;
                _LastSentPacket = Packet;
                _LastSentPacketTime = DateTime.Now;
            }
        }

        /// <summary>
        /// The call is ignored unless the client is idle or finished. The local file is created, or
        /// emptied if it exists, before the request is sent.
        /// </summary>
        public void BeginGet(String FileName, TFTPMode Mode, AsyncCallback GetCallback, IPEndPoint EndPoint)
        {
            if (_State == TFTPState.Idle || _State == TFTPState.Get_Finished || _State == TFTPState.Put_Finished)
            {
                _Filename = FileName;
                FileStream NewFile = new FileStream(_WorkingDirectory + @"\" + FileName, FileMode.Create);
                _FileWriter = new BinaryWriter(NewFile);
                _State = TFTPState.Get;
                _Callback = GetCallback;
                SendPacket(new TFTPReadRequestPacket(FileName, Mode), EndPoint);
            }
        }

        /// <summary>
        /// FileName is the local file to send and UploadFileName is the name requested on the
        /// server. The call is ignored unless the client is idle or finished.
        /// </summary>
        public void BeginPut(String FileName, String UploadFileName, TFTPMode Mode, AsyncCallback PutCallback, IPEndPoint EndPoint)
        {
            if (_State == TFTPState.Idle || _State == TFTPState.Get_Finished || _State == TFTPState.Put_Finished)
            {
                _Filename = FileName;
                if (_FileReader != null)
                {
                    _FileReader.Close();
                }
                FileStream NewFile;
                try
                {
                    // The name is first tried as given, relative to the process's current
                    // directory or as an absolute path. If that fails, the same name is opened
                    // read-only inside the working directory.
                    NewFile = new FileStream(FileName, FileMode.Open);
                }
                catch
                {
                    NewFile = new FileStream(_WorkingDirectory + @"\" + FileName, FileMode.Open, FileAccess.Read);
                }
                _FileReader = new BinaryReader(NewFile);
                _State = TFTPState.Put;
                _Callback = PutCallback;
                SendPacket(new TFTPWriteRequestPacket(UploadFileName, Mode), EndPoint);
            }
        }

        public void BeginPut(String FileName, TFTPMode Mode, AsyncCallback PutCallback, IPEndPoint EndPoint)
        {
            BeginPut(FileName, FileName, Mode, PutCallback, EndPoint);
        }

        private void ClientTransmit_Callback(IAsyncResult Result)
        {
            UdpClient parentUDP = ((TFTPClient)Result.AsyncState)._UDPClient;
            parentUDP.EndSend(Result);
        }

        private void ClientReceive_Callback(IAsyncResult Result)
        {
            UdpClient parentUDP = ((TFTPClient)Result.AsyncState)._UDPClient;
            // parentEndPoint starts as _EndPoint, and EndReceive replaces it with the sender's
            // address, so replies go to whatever port the server answers from.
            IPEndPoint parentEndPoint = ((TFTPClient)Result.AsyncState)._EndPoint;

            try
            {
                TFTPPacket Packet = TFTPPacket.FromBytes(parentUDP.EndReceive(Result, ref parentEndPoint));
                // Any packet that parses restarts the retry count.
                _TimeoutRetryCounter = 0;
                if (_State == TFTPState.Get)
                {
                    if (Packet.OpCode == TFTPOpCode.Data)
                    {
                        TFTPDataPacket DataPacket = (TFTPDataPacket)Packet;
                        if (_EndPoint == null)
                        {
                            _EndPoint = parentEndPoint;
                        }
                        // This is null while the last packet sent is still the read request, so
                        // the first data block is accepted whatever its number. The ushort cast
                        // makes block 0 the successor of 65535.
                        TFTPAcknowledgePacket LastAck = _LastSentPacket as TFTPAcknowledgePacket;
                        if (LastAck != null && DataPacket.BlockNumber != (ushort)(LastAck.BlockNumber + 1))
                        {
                            // A block already written comes again when its ack was lost: ack again, write once.
                            SendPacket(LastAck, parentEndPoint);
                        }
                        else
                        {
                            _FileWriter.Write(DataPacket.Data);
                            SendPacket(new TFTPAcknowledgePacket(DataPacket.BlockNumber), parentEndPoint);
                            // A block shorter than 512 bytes ends the file. For example, a
                            // 1024-byte file arrives as two full blocks followed by a third block
                            // of 0 bytes.
                            if (DataPacket.Data.Length < 512)
                            {
                                _State = TFTPState.Get_Finished;
                                _FileWriter.Flush();
                                _FileWriter.Close();
                            }
                            if (_Callback != null)
                            {
                                // Called once for each block written, including the last one.
                                _Callback(new TFTPAsyncResult(this));
                            }
                        }
                    }
                    else if (Packet.OpCode == TFTPOpCode.Error)
                    {
                        EndTransfer();
                    }
                }
                else if (_State == TFTPState.Put)
                {
                    if (Packet.OpCode == TFTPOpCode.Acknowledgement)
                    {
                        TFTPAcknowledgePacket AckPacket = (TFTPAcknowledgePacket)Packet;
                        // The first ack, for block 0, answers the write request itself and so
                        // takes the else branch, which sends block 1.
                        if (_LastSentPacket.GetType() == typeof(TFTPDataPacket))
                        {
                            TFTPDataPacket LastDataPacket = (TFTPDataPacket)_LastSentPacket;
                            // Acks for any other block are ignored; if a data block is lost, the
                            // timer resends it.
                            if (LastDataPacket.BlockNumber == AckPacket.BlockNumber)
                            {
                                if (LastDataPacket.Data.Length < 512)
                                {
                                    //Last TFTPDataPacket had length less than 512 so must have been the last one, stop
                                    _State = TFTPState.Put_Finished;
                                    _FileReader.Close();
                                }
                                else
                                {
                                    if (_EndPoint == null)
                                    {
                                        _EndPoint = parentEndPoint;
                                    }
                                    // When the file is a multiple of 512 bytes, ReadBytes at its
                                    // end returns an empty array. A zero-length block is then
                                    // sent, and its ack ends the transfer.
                                    Byte[] Data = _FileReader.ReadBytes(512);
                                    if (Data.Length >= 0)
                                    {
                                        // Past block 65535, Convert.ToUInt16 throws
                                        // OverflowException, and the outer catch turns that into
                                        // EndTransfer.
                                        SendPacket(new TFTPDataPacket(Convert.ToUInt16(AckPacket.BlockNumber + 1), Data), parentEndPoint);
                                    }
                                    else
                                    {
                                        throw new InvalidOperationException("End of data");
                                    }
                                }
                                // Called after each acknowledged data block.
                                if (_Callback != null)
                                {
                                    _Callback(new TFTPAsyncResult(this));
                                }
                            }
                        }
                        else
                        {
                            if (_EndPoint == null)
                            {
                                _EndPoint = parentEndPoint;
                            }
                            Byte[] Data = _FileReader.ReadBytes(512);
                            if (Data.Length >= 0)
                            {
                                SendPacket(new TFTPDataPacket(Convert.ToUInt16(AckPacket.BlockNumber + 1), Data), parentEndPoint);
                            }
                        }
                    }
                    else
                    {
                        // Any other packet, an error packet included, ends the upload as finished.
                        _State = TFTPState.Put_Finished;
                        _FileReader.Close();
                    }
                }
            }
            catch (SocketException)
            {
                // Reported by the socket; the timer sends the last packet again.
            }
            catch
            {
                // Any other exception, such as a packet FromBytes can't parse, abandons the
                // transfer and closes the file.
                EndTransfer();
            }

            // Receiving is re-armed after every packet in every state, so the one socket serves
            // transfer after transfer.
            parentUDP.BeginReceive(ClientReceive_Callback, this);
        }
    }
}
