/*
 * Thin wrapper over EasyModbus's ModbusClient: each call catches any exception, logs it with
 * FileLogger and returns null or false, so callers never see exceptions from the bus. One client
 * is created on the first Open and reused afterwards, including after Close.
 */
using System;
using System.Windows.Forms;
using EasyModbus;
using EasyModbus.Exceptions;
using FENRIVIO;

namespace ZalleFen
{
    public class easymodbus
    {
        private ModbusClient easyModbus;

        private int nType;

        public easymodbus(int nt)
        {
            nType = nt;
        }

        public bool Open(String strIP, int nPort, int nStationId)
        {
            // Created only once, so once the client exists, later Open calls ignore the address
            // and port they pass.
            if (easyModbus == null)
            {
                easyModbus = new ModbusClient(strIP, nPort);
            }

            if (!easyModbus.Connected)
            {
                // The timeout and unit id are set only before a fresh connect; the byte cast keeps
                // the low 8 bits, so station 300 becomes 44.
                easyModbus.ConnectionTimeout = 50;
                easyModbus.UnitIdentifier = (byte)nStationId;

                try
                {
                    easyModbus.Connect();
                }
                catch (System.Exception e)
                {
                    FileLogger.Log("连接" + strIP + ":" + nPort.ToString() + "失败!" + e.Message, LogLevel.ERROR);
                    return false;
                }
            }

            return true;
        }

        public void Close()
        {
            if (easyModbus != null)
            {
                easyModbus.Disconnect();
            }
        }

        public bool[] ReadCoil(int nAddr, int nValue)
        {
            // Any exception is caught here, including the one raised when Open never created the
            // client.
            try
            {
                return easyModbus.ReadCoils(nAddr, nValue);
            }
            catch (System.Exception e)
            {
                FileLogger.Log("读取线圈失败！" + e.Message, LogLevel.ERROR);
                return null;
            }
        }

        public bool WriteCoil(int nAddr, bool[] bArrValue)
        {
            try
            {
                easyModbus.WriteMultipleCoils(nAddr, bArrValue);
            }
            catch (System.Exception e)
            {
                FileLogger.Log("写入线圈失败！" + e.Message, LogLevel.ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The registers come back as the returned array, or null on error, and also as bytes in
        /// readData, each register high byte first: the mirror of WriteRegister's packing.
        /// </summary>
        public int[] ReadRegister(int nAddr, int nLen, byte[] readData)
        {
            try
            {
                int[] result = easyModbus.ReadHoldingRegisters(nAddr, nLen);
                // readData must hold 2 × nLen bytes; for example, register 0x1234 becomes 0x12
                // followed by 0x34.
                for (int i = 0; i < result.Length; i++)
                {
                    readData[i * 2] = (byte)(result[i] >> 8);
                    readData[i * 2 + 1] = (byte)result[i];
                }
                return result;
            }
            catch (System.Exception e)
            {
                FileLogger.Log("读取寄存器式变量失败! " + e.Message, LogLevel.ERROR);
                return null;
            }
        }

        public bool WriteRegister(int nType, byte[] byData, int nLen)
        {
            int nCount = nLen / 2;
            int[] iVal = new int[nCount];


            // Bytes are paired high byte first, so 0x12 and 0x34 give 4660; nLen 5 makes 2
            // registers from bytes 0 to 3.
            for (int i = 0; i < nCount; i++)
            {
                iVal[i] = byData[i * 2] * 256 + byData[i * 2 + 1];
            }

            try
            {
                easyModbus.WriteMultipleRegisters(nType, iVal);
            }
            catch (System.Exception e)
            {
                FileLogger.Log("写入" + nCount.ToString() + "个寄存器变量失败! " + e.Message, LogLevel.ERROR);
                return false;
            }

           
            return true;
        }

        /// <summary>
        /// Unlike the byte overload, the values are sent as given, without repacking.
        /// </summary>
        public bool WriteRegister(int nType, int[] iVal)
        {
            try
            {
                easyModbus.WriteMultipleRegisters(nType, iVal);
            }
            catch (System.Exception e)
            {
                FileLogger.Log("写入" + iVal.Length.ToString() + "个寄存器变量失败! " + e.Message, LogLevel.ERROR);
                return false;
            }


            return true;
        }
    }
}
