// Stand-in for the HslCommunication library, which no registry here serves: operation results and
// a Modbus RTU client over a TCP socket, with only the members that ZalleFen's LL28 driver calls.
using System;
using System.IO;
using System.Net.Sockets;

namespace HslCommunication
{
    public class OperateResult
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public OperateResult()
        {
        }

        public OperateResult(string msg)
        {
            Message = msg;
        }
    }

    public class OperateResult<T> : OperateResult
    {
        public T Content { get; set; }

        public OperateResult()
        {
        }

        public OperateResult(string msg) : base(msg)
        {
        }
    }
}

namespace HslCommunication.ModBus
{
    /// <summary>
    /// Modbus RTU frames (station, function, data, CRC-16) sent over a TCP socket. Every failure comes
    /// back as an unsuccessful result.
    /// </summary>
    public class ModbusRtuOverTcp
    {
        private const int Timeout = 1000;
        private readonly string ipAddress;
        private readonly int port;
        private readonly byte station;
        private TcpClient tcpClient;
        // Requests from the poll loop and from the windows share one link, one at a time.
        private readonly object syncRoot = new object();

        public ModbusRtuOverTcp(string ipAddress, int port, byte station)
        {
            this.ipAddress = ipAddress;
            this.port = port;
            this.station = station;
        }

        public OperateResult ConnectServer()
        {
            ConnectClose();
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult result = client.BeginConnect(ipAddress, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(Timeout))
                {
                    client.Close();
                    return new OperateResult("connection timed out");
                }
                client.EndConnect(result);
            }
            catch (Exception e)
            {
                client.Close();
                return new OperateResult(e.Message);
            }
            client.ReceiveTimeout = Timeout;
            tcpClient = client;
            return new OperateResult { IsSuccess = true };
        }

        public OperateResult ConnectClose()
        {
            lock (syncRoot)
            {
                if (tcpClient != null)
                {
                    tcpClient.Close();
                    tcpClient = null;
                }
            }
            return new OperateResult { IsSuccess = true };
        }

        /// <summary>
        /// Reads holding registers; Content holds their bytes, high byte first.
        /// </summary>
        public OperateResult<byte[]> Read(string address, ushort length)
        {
            OperateResult<byte[]> reply = Request(0x03, ushort.Parse(address), length, null);
            if (reply.IsSuccess)
            {
                byte[] data = new byte[reply.Content[2]];
                Buffer.BlockCopy(reply.Content, 3, data, 0, data.Length);
                reply.Content = data;
            }
            return reply;
        }

        /// <summary>
        /// Sets one coil.
        /// </summary>
        public OperateResult Write(string address, bool value)
        {
            return Request(0x05, ushort.Parse(address), (ushort)(value ? 0xFF00 : 0x0000), null);
        }

        /// <summary>
        /// Writes one register.
        /// </summary>
        public OperateResult Write(string address, short value)
        {
            return Request(0x06, ushort.Parse(address), (ushort)value, null);
        }

        /// <summary>
        /// Writes consecutive registers.
        /// </summary>
        public OperateResult Write(string address, ushort[] values)
        {
            byte[] data = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                data[i * 2] = (byte)(values[i] >> 8);
                data[i * 2 + 1] = (byte)values[i];
            }
            return Request(0x10, ushort.Parse(address), (ushort)values.Length, data);
        }

        /// <summary>
        /// CRC-16/MODBUS: polynomial 0xA001, start 0xFFFF, sent low byte first.
        /// </summary>
        public static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// Sends one frame and returns the whole reply frame without its CRC.
        /// </summary>
        private OperateResult<byte[]> Request(byte function, ushort address, ushort value, byte[] data)
        {
            lock (syncRoot)
            {
                return Exchange(function, address, value, data);
            }
        }

        private OperateResult<byte[]> Exchange(byte function, ushort address, ushort value, byte[] data)
        {
            if (tcpClient == null || !tcpClient.Connected)
            {
                return new OperateResult<byte[]>("not connected");
            }
            int extra = data == null ? 0 : data.Length + 1;
            byte[] frame = new byte[8 + extra];
            frame[0] = station;
            frame[1] = function;
            frame[2] = (byte)(address >> 8);
            frame[3] = (byte)address;
            frame[4] = (byte)(value >> 8);
            frame[5] = (byte)value;
            if (data != null)
            {
                frame[6] = (byte)data.Length;
                Buffer.BlockCopy(data, 0, frame, 7, data.Length);
            }
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            try
            {
                NetworkStream stream = tcpClient.GetStream();
                stream.Write(frame, 0, frame.Length);
                byte[] head = ReadExactly(stream, 3, 0, new byte[3]);
                // A read reply gives its byte count in the third byte, an exception reply has one
                // code byte, and a write reply echoes address and value.
                int length = (head[1] & 0x80) != 0 ? 5 : function == 0x03 ? 5 + head[2] : 8;
                byte[] reply = new byte[length];
                Buffer.BlockCopy(head, 0, reply, 0, 3);
                ReadExactly(stream, length - 3, 3, reply);
                crc = Crc16(reply, length - 2);
                if (reply[length - 2] != (byte)crc || reply[length - 1] != (byte)(crc >> 8))
                {
                    return new OperateResult<byte[]>("CRC check failed");
                }
                if ((head[1] & 0x80) != 0)
                {
                    return new OperateResult<byte[]>("Modbus exception code " + head[2]);
                }
                Array.Resize(ref reply, length - 2);
                return new OperateResult<byte[]> { IsSuccess = true, Content = reply };
            }
            catch (Exception e)
            {
                ConnectClose();
                return new OperateResult<byte[]>(e.Message);
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int count, int offset, byte[] buffer)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, offset + read, count - read);
                if (n == 0)
                {
                    throw new IOException("connection closed by the server");
                }
                read += n;
            }
            return buffer;
        }
    }
}
