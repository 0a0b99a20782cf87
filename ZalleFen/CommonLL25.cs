/*
 * Connects to an LL25 tester through the easymodbus wrapper and forwards raw coil and register
 * calls, turning each outcome into 1 or 0, a register count, or a bool. Read values are not handed
 * back; register bytes land in byStructData.
 */
namespace ZalleFen
{
    /// <summary>
    /// LL25 model; only connection and raw coil and register access are implemented, and test info
    /// is not read.
    /// </summary>
    internal class CommonLL25 : CommonBase
    {
        public CommonLL25(int nType) : base(nType)
        {
            // Each register read fills two bytes of this buffer, so a read of 512 registers fills
            // it.
            this.byStructData = new byte[1024];
            this.easyModbusClient = new easymodbus(nType);
        }

        public override bool Open()
        {
            return easyModbusClient.Open(this.strIP,this.iPort,this.iStationId);
        }

        public override void Close()
        {
            if (this.easyModbusClient != null)
            {
                this.easyModbusClient.Close();
            }
        }

        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            // Returns 1 and leaves testInfo as it was.
            return 1;
        }

        public void UpdateStationId(int iId)
        {
            // The wrapper sets the unit identifier only while disconnected, so the new id applies
            // at the next Open that has to connect.
            this.iStationId = iId;
        }

        public override int getCoil(int nType, int nValue)
        {
            // Only success is reported; the coil values read are discarded.
            if (easyModbusClient.ReadCoil(nType, nValue) == null)
            {
                return 0;
            }
            return 1;
        }

        public override int setCoil(int nType, bool[] bValue)
        {
            if (!easyModbusClient.WriteCoil(nType, bValue))
            {
                return 0;
            }
            return 1;
        }
        
        public override int getRegister(int nType, int nLen)
        {
            // A failed read gives 0.
            int[] readData = this.easyModbusClient.ReadRegister(nType, nLen / 2, this.byStructData);
            if (readData != null)
            {
                return readData.Length;
            }
            return 0;
        }

        public override bool setRegister(int nType, int nLen, byte[] byData)
        {
            return this.easyModbusClient.WriteRegister(nType, byData, nLen);
        }

    }
}
