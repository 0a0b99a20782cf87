/*
 * Connects to a network barcode scanner for one channel over TCP. Open replaces any earlier
 * connection, connects with a 2-second limit, and on success starts a background thread. That
 * thread hands each block of received text to FormMain.form.receiveCode as one code until the peer
 * closes or the read fails. Failures are written to the log rather than thrown.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FENRIVIO
{
    /// <summary>
    /// 网口扫码枪：TCP客户端，收到的每段文本作为一个条码交给主窗口
    /// </summary>
    public class ScanNetwork
    {
        private readonly int iChannel;
        private readonly string sIpaddr;
        private readonly int iPort;
        private TcpClient tcpClient;

        public ScanNetwork(int iChannel, string sIpaddr, int iPort)
        {
            this.iChannel = iChannel;
            this.sIpaddr = sIpaddr;
            this.iPort = iPort;
        }

        public bool IsConnected
        {
            // This turns false once the receive loop has closed the client after a disconnect.
            get { return tcpClient != null && tcpClient.Connected; }
        }

        public bool Open()
        {
            Close();
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult result = client.BeginConnect(sIpaddr, iPort, null, null);
                // If the connect is not done within 2000 ms, the timeout is logged, the client is
                // closed and Open returns false.
                if (!result.AsyncWaitHandle.WaitOne(2000))
                {
                    throw new TimeoutException("连接超时");
                }
                client.EndConnect(result);
            }
            catch (Exception ex)
            {
                FileLogger.Log("连接扫码枪" + sIpaddr + ":" + iPort.ToString() + "失败!" + ex.Message, LogLevel.ERROR);
                client.Close();
                return false;
            }
            tcpClient = client;
            // The loop receives this client, not the field, so when Close or a later Open closes
            // it, the loop's Read fails and the thread ends.
            new Thread(() => ReceiveLoop(client)) { IsBackground = true }.Start();
            return true;
        }

        public void Close()
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }
        }

        private void ReceiveLoop(TcpClient client)
        {
            byte[] buffer = new byte[1024];
            try
            {
                NetworkStream stream = client.GetStream();
                int iLen;
                while ((iLen = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Each Read counts as one code. A code split across two TCP segments arrives
                    // as two codes, and two codes in one read arrive as one.
                    FormMain.form.receiveCode(iChannel, Encoding.UTF8.GetString(buffer, 0, iLen));
                }
            }
            catch (Exception ex)
            {
                FileLogger.Log("扫码枪" + sIpaddr + "断开:" + ex.Message, LogLevel.INFO);
            }
            // 对方断开后关闭连接，状态显示为未连接
            client.Close();
        }
    }
}
