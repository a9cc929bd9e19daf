using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FormAutomater {
   public class WindowTests {
      [Fact]
      public void opensShowingTheDefaults() {
         using (Form1 form = new Form1()) {
            form.Show();
            // These come from a new UnitSettings. The unit type comes from the controller instead.
            Assert.Equal("192.168.127.254", form.tbDesiredIp.Text);
            Assert.Equal("255.255.255.0", form.tbDesiredSubnetMask.Text);
            Assert.Equal("0.0.0.0", form.tbDesiredGateway.Text);
            Assert.Equal("ObviRixCNC", form.tbSsid.Text);
            Assert.Equal("YOUR_WPA_KEY", form.tbKey.Text);
            Assert.Equal("", form.tbCurrentUnitIp.Text);
            // SelectedItem holds the enum name as a string, so it equals "NW2110".
            Assert.Equal("NW2110", form.cbUnitType.SelectedItem);
            Assert.Equal("WPA2PSK", form.cbAuthenticationType.SelectedItem);
            Assert.Equal("TKIP", form.cbEncryptionType.SelectedItem);
            Assert.Equal("L64", form.cbWepLength.SelectedItem);
         }
      }

      [Fact]
      public void clearLogEmptiesTheLog() {
         using (Form1 form = new Form1()) {
            form.Show();
            form.tbLog.Text = "something";
            form.btnClearLog.PerformClick();
            Assert.Equal("", form.tbLog.Text);
         }
      }

      [Fact]
      public void aDesiredIpThatIsNotAnAddressIsLogged() {
         using (Form1 form = new Form1()) {
            form.Show();
            form.tbCurrentUnitIp.Text = "127.0.0.1";
            form.tbDesiredIp.Text = "not an address";
            form.btnProgramUnit.PerformClick();
            // The whole log is searched because the parse failure is logged, not thrown.
            Assert.Contains("Failed to program unit, with error message: ", form.tbLog.Text);
         }
      }
   }
}
