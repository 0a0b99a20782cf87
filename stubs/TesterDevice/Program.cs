// Stand-in for the air-leak tester, a device that is not rebuilt here: it holds coils and holding
// registers in memory and serves them on 127.0.0.1 as Modbus TCP, or with --rtu as Modbus RTU
// frames over TCP (the LL28 link). Lines on standard input set single values:
//   coil 210 1     sets coil 210
//   reg 60 16256   sets holding register 60
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HslCommunication.ModBus;

namespace TesterDevice
{
    public class Device : IDisposable
    {
        private readonly bool[] coils = new bool[65536];
        private readonly ushort[] registers = new ushort[65536];
        private readonly TcpListener listener;
        private readonly bool bRtu;

        /// <summary>
        /// The port it listens on; a port of 0 given to the constructor lets the system choose.
        /// </summary>
        public readonly int iPort;

        public Device(int iPort, bool bRtu)
        {
            this.bRtu = bRtu;
            listener = new TcpListener(IPAddress.Loopback, iPort);
            listener.Start();
            this.iPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: TesterDevice <port> [--rtu]");
                return;
            }
            bool bRtu = Array.IndexOf(args, "--rtu") >= 0;
            Device device = new Device(int.Parse(args[0]), bRtu);
            Console.WriteLine("tester on 127.0.0.1:" + device.iPort + (bRtu ? " (Modbus RTU over TCP)" : " (Modbus TCP)"));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine(device.Command(line));
            }
            // With no more input the device goes on serving.
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Applies one line such as "coil 210 1" or "reg 60 16256" and says what it did.
        /// </summary>
        public string Command(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int iAddr, iValue;
            if (parts.Length != 3 || !int.TryParse(parts[1], out iAddr) || !int.TryParse(parts[2], out iValue)
                || iAddr < 0 || iAddr > 65535)
            {
                return "usage: coil <address> <0|1> | reg <address> <value>";
            }
            lock (registers)
            {
                if (parts[0] == "coil")
                {
                    coils[iAddr] = iValue != 0;
                    return "coil " + iAddr + " = " + coils[iAddr];
                }
                if (parts[0] == "reg")
                {
                    registers[iAddr] = (ushort)iValue;
                    return "reg " + iAddr + " = " + registers[iAddr];
                }
            }
            return "unknown: " + parts[0];
        }

        public bool Coil(int iAddr)
        {
            lock (registers)
            {
                return coils[iAddr];
            }
        }

        public ushort Register(int iAddr)
        {
            lock (registers)
            {
                return registers[iAddr];
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        if (bRtu)
                        {
                            ServeRtu(stream);
                        }
                        else
                        {
                            ServeTcp(stream);
                        }
                    }
                }
                catch (Exception)
                {
                    // The client went away, or the device was stopped.
                }
            }
        }

        /// <summary>
        /// MBAP header (transaction, protocol, length, unit), then the PDU; the reply keeps the
        /// transaction and unit.
        /// </summary>
        private void ServeTcp(NetworkStream stream)
        {
            byte[] header = Read(stream, 7);
            byte[] pdu = Read(stream, ((header[4] << 8) | header[5]) - 1);
            byte[] reply = Handle(pdu);
            byte[] frame = new byte[7 + reply.Length];
            Buffer.BlockCopy(header, 0, frame, 0, 4);
            frame[4] = (byte)((reply.Length + 1) >> 8);
            frame[5] = (byte)(reply.Length + 1);
            frame[6] = header[6];
            Buffer.BlockCopy(reply, 0, frame, 7, reply.Length);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Station, function, data, CRC-16 low byte first. A frame with a bad CRC gets no answer.
        /// </summary>
        private void ServeRtu(NetworkStream stream)
        {
            byte[] head = Read(stream, 7);
            int length = head[1] == 0x0F || head[1] == 0x10 ? 9 + head[6] : 8;
            byte[] frame = new byte[length];
            Buffer.BlockCopy(head, 0, frame, 0, 7);
            Buffer.BlockCopy(Read(stream, length - 7), 0, frame, 7, length - 7);
            ushort crc = ModbusRtuOverTcp.Crc16(frame, length - 2);
            if (frame[length - 2] != (byte)crc || frame[length - 1] != (byte)(crc >> 8))
            {
                return;
            }
            byte[] pdu = new byte[length - 3];
            Buffer.BlockCopy(frame, 1, pdu, 0, pdu.Length);
            byte[] reply = Handle(pdu);
            byte[] answer = new byte[reply.Length + 3];
            answer[0] = frame[0];
            Buffer.BlockCopy(reply, 0, answer, 1, reply.Length);
            crc = ModbusRtuOverTcp.Crc16(answer, answer.Length - 2);
            answer[answer.Length - 2] = (byte)crc;
            answer[answer.Length - 1] = (byte)(crc >> 8);
            stream.Write(answer, 0, answer.Length);
        }

        /// <summary>
        /// Function code and data in, reply PDU out: 0x01 read coils, 0x03 read holding registers,
        /// 0x05 write one coil, 0x06 write one register, 0x0F write coils, 0x10 write registers.
        /// </summary>
        private byte[] Handle(byte[] pdu)
        {
            byte function = pdu[0];
            int iAddr = (pdu[1] << 8) | pdu[2];
            int iCount = (pdu[3] << 8) | pdu[4];
            lock (registers)
            {
                switch (function)
                {
                    case 0x01:
                        // Counts are only checked against the end of the table. Modbus caps a read
                        // at 2000 coils or 125 registers and answers a count of zero or above the
                        // cap with exception 03; here such counts get a normal reply.
                        if (iAddr + iCount > coils.Length)
                        {
                            return new byte[] { 0x81, 0x02 };
                        }
                        byte[] bits = new byte[2 + (iCount + 7) / 8];
                        bits[0] = function;
                        bits[1] = (byte)(bits.Length - 2);
                        for (int i = 0; i < iCount; i++)
                        {
                            if (coils[iAddr + i])
                            {
                                bits[2 + i / 8] |= (byte)(1 << (i % 8));
                            }
                        }
                        return bits;
                    case 0x03:
                        if (iAddr + iCount > registers.Length)
                        {
                            return new byte[] { 0x83, 0x02 };
                        }
                        byte[] words = new byte[2 + iCount * 2];
                        words[0] = function;
                        words[1] = (byte)(iCount * 2);
                        for (int i = 0; i < iCount; i++)
                        {
                            words[2 + i * 2] = (byte)(registers[iAddr + i] >> 8);
                            words[3 + i * 2] = (byte)registers[iAddr + i];
                        }
                        return words;
                    case 0x05:
                        // Any value other than 0xFF00 clears the coil here. Modbus answers a value
                        // other than 0xFF00 or 0x0000 with exception 03 and leaves the coil as it
                        // was.
                        coils[iAddr] = iCount == 0xFF00;
                        return pdu;
                    case 0x06:
                        registers[iAddr] = (ushort)iCount;
                        return pdu;
                    case 0x0F:
                    case 0x10:
                        int iMax = function == 0x0F ? coils.Length : registers.Length;
                        if (iAddr + iCount > iMax)
                        {
                            return new byte[] { (byte)(function | 0x80), 0x02 };
                        }
                        for (int i = 0; i < iCount; i++)
                        {
                            if (function == 0x0F)
                            {
                                coils[iAddr + i] = (pdu[6 + i / 8] & (1 << (i % 8))) != 0;
                            }
                            else
                            {
                                registers[iAddr + i] = (ushort)((pdu[6 + i * 2] << 8) | pdu[7 + i * 2]);
                            }
                        }
                        return new byte[] { function, pdu[1], pdu[2], pdu[3], pdu[4] };
                    default:
                        return new byte[] { (byte)(function | 0x80), 0x01 };
                }
            }
        }

        private static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    throw new IOException("closed");
                }
                read += n;
            }
            return buffer;
        }
    }
}
