// Stand-in for the EasyModbusTCP package, which no registry here serves: a small Modbus TCP
// client with only the members that ZalleFen's easymodbus wrapper calls.
using System;
using System.IO;
using System.Net.Sockets;
using EasyModbus.Exceptions;

namespace EasyModbus.Exceptions
{
    public class EasyModbusException : Exception
    {
        public EasyModbusException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The link to the server failed or is closed.
    /// </summary>
    public class ConnectionException : EasyModbusException
    {
        public ConnectionException(string message) : base(message)
        {
        }
    }
}

namespace EasyModbus
{
    public class ModbusClient
    {
        private readonly string ipAddress;
        private readonly int port;
        private TcpClient tcpClient;
        private NetworkStream stream;
        private ushort transactionId;
        // Requests from the poll loop and from the windows share one link, one at a time.
        private readonly object syncRoot = new object();

        /// <summary>
        /// Milliseconds that Connect waits for the server.
        /// </summary>
        public int ConnectionTimeout { get; set; } = 1000;

        public byte UnitIdentifier { get; set; } = 1;

        public ModbusClient(string ipAddress, int port)
        {
            this.ipAddress = ipAddress;
            this.port = port;
        }

        public bool Connected
        {
            get { return tcpClient != null && tcpClient.Connected; }
        }

        public void Connect()
        {
            Disconnect();
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult result = client.BeginConnect(ipAddress, port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(ConnectionTimeout))
                {
                    throw new TimeoutException("connection timed out");
                }
                client.EndConnect(result);
            }
            catch (Exception e)
            {
                client.Close();
                throw new ConnectionException(e.Message);
            }
            client.ReceiveTimeout = Math.Max(ConnectionTimeout, 1000);
            tcpClient = client;
            stream = client.GetStream();
        }

        public void Disconnect()
        {
            lock (syncRoot)
            {
                if (tcpClient != null)
                {
                    tcpClient.Close();
                    tcpClient = null;
                    stream = null;
                }
            }
        }

        /// <summary>
        /// This stub reads any quantity without a range check, unlike EasyModbus, which throws
        /// ArgumentException for more than 2000 coils.
        /// </summary>
        public bool[] ReadCoils(int startingAddress, int quantity)
        {
            byte[] reply = Request(0x01, Pdu(startingAddress, quantity));
            bool[] coils = new bool[quantity];
            for (int i = 0; i < quantity; i++)
            {
                coils[i] = (reply[2 + i / 8] & (1 << (i % 8))) != 0;
            }
            return coils;
        }

        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            byte[] reply = Request(0x03, Pdu(startingAddress, quantity));
            int[] registers = new int[quantity];
            for (int i = 0; i < quantity; i++)
            {
                // In this stub each register comes back as 0 to 65535, unlike EasyModbus, which
                // converts through BitConverter.ToInt16 so that values of 0x8000 and above come
                // back negative. This stub also does not check the quantity, while EasyModbus
                // rejects more than 125 registers.
                registers[i] = (reply[2 + i * 2] << 8) | reply[3 + i * 2];
            }
            return registers;
        }

        public void WriteMultipleCoils(int startingAddress, bool[] values)
        {
            byte[] data = new byte[(values.Length + 7) / 8];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i])
                {
                    data[i / 8] |= (byte)(1 << (i % 8));
                }
            }
            Request(0x0F, Pdu(startingAddress, values.Length, data));
        }

        public void WriteMultipleRegisters(int startingAddress, int[] values)
        {
            byte[] data = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                data[i * 2] = (byte)(values[i] >> 8);
                data[i * 2 + 1] = (byte)values[i];
            }
            Request(0x10, Pdu(startingAddress, values.Length, data));
        }

        /// <summary>
        /// Address and quantity, then a byte count and the data when there is data to write.
        /// </summary>
        private static byte[] Pdu(int address, int quantity, byte[] data = null)
        {
            int extra = data == null ? 0 : data.Length + 1;
            byte[] pdu = new byte[4 + extra];
            pdu[0] = (byte)(address >> 8);
            pdu[1] = (byte)address;
            pdu[2] = (byte)(quantity >> 8);
            pdu[3] = (byte)quantity;
            if (data != null)
            {
                pdu[4] = (byte)data.Length;
                Buffer.BlockCopy(data, 0, pdu, 5, data.Length);
            }
            return pdu;
        }

        /// <summary>
        /// Sends one request with its MBAP header and returns the reply's PDU: the function code,
        /// then its data.
        /// </summary>
        private byte[] Request(byte function, byte[] pdu)
        {
            lock (syncRoot)
            {
                return Exchange(function, pdu);
            }
        }

        private byte[] Exchange(byte function, byte[] pdu)
        {
            if (!Connected)
            {
                throw new ConnectionException("not connected");
            }
            transactionId++;
            byte[] frame = new byte[8 + pdu.Length];
            frame[0] = (byte)(transactionId >> 8);
            frame[1] = (byte)transactionId;
            frame[4] = (byte)((pdu.Length + 2) >> 8);
            frame[5] = (byte)(pdu.Length + 2);
            frame[6] = UnitIdentifier;
            frame[7] = function;
            Buffer.BlockCopy(pdu, 0, frame, 8, pdu.Length);
            try
            {
                stream.Write(frame, 0, frame.Length);
                byte[] header = ReadExactly(7);
                byte[] reply = ReadExactly(((header[4] << 8) | header[5]) - 1);
                if (reply[0] == (function | 0x80))
                {
                    // This stub throws one exception type for every Modbus exception code, unlike
                    // EasyModbus, which maps codes 1 to 4 to distinct exception classes.
                    throw new EasyModbusException("Modbus exception code " + reply[1]);
                }
                return reply;
            }
            catch (IOException)
            {
                // A dropped link or a reply slower than the read timeout reaches the caller as the
                // stream's own IOException.
                Disconnect();
                throw;
            }
            catch (ObjectDisposedException e)
            {
                Disconnect();
                throw new ConnectionException(e.Message);
            }
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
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
