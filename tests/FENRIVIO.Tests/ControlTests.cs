/*
 * Checks ConfigScanner.IsValidIp on well-formed and malformed addresses, and checks that
 * AutoResizeForm scales a child's bounds and font with the client size.
 */
using System.Drawing;
using System.Windows.Forms;
using FENRIVIO;
using Xunit;

namespace FENRIVIO.Tests
{
    public class ControlTests
    {
        [Fact]
        public void IsValidIpTakesADottedAddressAndRefusesAMalformedOne()
        {
            Assert.True(ConfigScanner.IsValidIp("127.0.0.1"));
            // The rejected inputs are an address with only three parts, one with a part above 255,
            // and an IPv6 address.
            Assert.False(ConfigScanner.IsValidIp("127.0.1"));
            Assert.False(ConfigScanner.IsValidIp("127.0.0.256"));
            Assert.False(ConfigScanner.IsValidIp("::1"));
        }

        [Fact]
        public void AutoResizeFormScalesAChildWithItsWindow()
        {
            using (AutoResizeForm window = new AutoResizeForm { ClientSize = new Size(200, 100) })
            {
                Button button = new Button { Bounds = new Rectangle(10, 10, 50, 20) };
                window.Controls.Add(button);
                window.Show();
                float fSize = button.Font.Size;
                window.ClientSize = new Size(400, 200);
                // Doubling 200 by 100 to 400 by 200 doubles every bound, so (10,10,50,20) becomes
                // (20,20,100,40).
                Assert.Equal(new Rectangle(20, 20, 100, 40), button.Bounds);
                // The font size is a float, so it is compared to two decimal places.
                Assert.Equal(fSize * 2, button.Font.Size, 2);
                // Back to its first size, the text is as it was, however often it was resized.
                window.ClientSize = new Size(300, 150);
                window.ClientSize = new Size(200, 100);
                Assert.Equal(fSize, button.Font.Size, 2);
            }
        }
    }
}
