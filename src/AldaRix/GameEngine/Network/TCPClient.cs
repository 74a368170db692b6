/*
 * Frames text commands for the game server and carries them over one TCP connection.
 * MakeTCPOutPacket fills a packet taken from TCPOutPacketPool, and SendData writes it to the
 * socket at once and hands it back to the pool. A background thread started by Connect reads
 * answers in the same frame into a concurrent queue, which TryReceive empties on the caller's
 * thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AldaRix.GameEngine.Network
{
    /// <summary>
    /// A packet to the game server: [int32 length][uint16 command id][UTF-8 text]; the length counts the id and the text.
    /// </summary>
    public class TCPOutPacket
    {
        public int PacketCmdID;
        public byte[] PacketBytes;

        /// <summary>
        /// Example: data "5:1" with cmdID 191 gives 3 text bytes, a 9-byte array and a length field
        /// of 5 (2 id bytes plus 3 text bytes). The ushort cast keeps only the id's low 16 bits.
        /// </summary>
        public static TCPOutPacket MakeTCPOutPacket(TCPOutPacketPool pool, string data, int cmdID)
        {
            // A pooled packet may be reused, but both fields are overwritten below, so nothing of
            // its earlier contents is sent.
            TCPOutPacket packet = pool.Pop();
            byte[] text = Encoding.UTF8.GetBytes(data);
            packet.PacketCmdID = cmdID;
            packet.PacketBytes = new byte[6 + text.Length];
            BitConverter.GetBytes(2 + text.Length).CopyTo(packet.PacketBytes, 0);
            BitConverter.GetBytes((ushort)cmdID).CopyTo(packet.PacketBytes, 4);
            text.CopyTo(packet.PacketBytes, 6);
            return packet;
        }
    }

    public class TCPOutPacketPool
    {
        private readonly Stack<TCPOutPacket> free = new Stack<TCPOutPacket>();

        public TCPOutPacket Pop()
        {
            // An empty pool creates a new packet, so Pop never returns null.
            return free.Count > 0 ? free.Pop() : new TCPOutPacket();
        }

        public void Push(TCPOutPacket packet)
        {
            free.Push(packet);
        }
    }

    /// <summary>
    /// The connection to the game server: packets are sent at once and received on a thread of their own,
    /// then taken on the game's frame.
    /// </summary>
    public class TCPClient
    {
        private TcpClient socket;
        /// <summary>
        /// The receive thread fills it and TryReceive empties it on the game's thread, hence a
        /// concurrent queue. Each entry is a command id with its decoded text.
        /// </summary>
        private readonly ConcurrentQueue<KeyValuePair<int, string>> received = new ConcurrentQueue<KeyValuePair<int, string>>();

        public TCPOutPacketPool OutPacketPool = new TCPOutPacketPool();

        public bool Connected
        {
            get { return socket != null && socket.Connected; }
        }

        public bool Connect(string ip, int port)
        {
            Disconnect();
            try
            {
                socket = new TcpClient();
                socket.Connect(ip, port);
            }
            catch (SocketException)
            {
                socket = null;
                return false;
            }
            NetworkStream stream = socket.GetStream();
            // The stream is captured before the thread starts, so the loop keeps reading that
            // stream even after socket is replaced. IsBackground keeps the thread from holding the
            // process open.
            new Thread(() => Receive(stream)) { IsBackground = true }.Start();
            return true;
        }

        private void Receive(NetworkStream stream)
        {
            try
            {
                BinaryReader reader = new BinaryReader(stream);
                while (true)
                {
                    int length = reader.ReadInt32();
                    int cmdID = reader.ReadUInt16();
                    // Example: a frame with length 5 and id 191 yields 3 text bytes, because the
                    // length includes the 2 id bytes.
                    received.Enqueue(new KeyValuePair<int, string>(cmdID, Encoding.UTF8.GetString(reader.ReadBytes(length - 2))));
                }
            }
            catch (Exception)
            {
                // the connection is closed: Connected reports it
                stream.Close();
            }
        }

        public bool SendData(TCPOutPacket packet)
        {
            // A packet refused here returns before the try, so it is not pushed back into the
            // pool.
            if (!Connected)
                return false;
            try
            {
                socket.GetStream().Write(packet.PacketBytes, 0, packet.PacketBytes.Length);
            }
            catch (IOException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            finally
            {
                // This runs after a successful write and after a failed one alike, returning the
                // packet for reuse, so callers must not touch the packet after SendData.
                OutPacketPool.Push(packet);
            }
            return true;
        }

        public bool TryReceive(out KeyValuePair<int, string> packet)
        {
            return received.TryDequeue(out packet);
        }

        public void Disconnect()
        {
            if (socket != null)
                socket.Close();
            socket = null;
        }
    }
}
