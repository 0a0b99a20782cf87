using FENRIVIO;
using Xunit;

namespace FENRIVIO.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ComesUpOnlineFollowsTestPressureAndStopsItsDeviceOnClose()
        {
            using (Station station = new Station())
            {
                Assert.True(Ui.WaitFor(() => station.Text("lblStatus1") == "已连接"));
                Assert.Equal("未连接", station.Text("lblStatus2"));
                // Register 17 holds the pressure's high word: 0x3FC0 0000 is 1.5.
                station.device.Command("reg 17 16320");
                Assert.True(Ui.WaitFor(() => station.Text("lblPressure1") == "测试压力: 1.50"), station.Text("lblPressure1"));

                DeviceObject devObj = station.form.arrDevObj[0];
                station.form.Close();
                Assert.True(devObj.bExit);
            }
        }
    }
}
