using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace FormAutomater {
   /// <summary>
   /// These tests press the real form's buttons against stubs/unit.py and check each request the
   /// stub prints.
   /// </summary>
   public class UnitTests {
      /// <summary>
      /// The stub's default hash, also the password the unit is expected to try first.
      /// </summary>
      private const String blankHash = "d47674ac2c7e54972b55dccb0338e717";
      private const String secondHash = "d3bff8450106a52369b8b4dbca7b1b16";

      private static Form1 newForm(UnitTypes type) {
         Form1 form = new Form1();
         form.tbCurrentUnitIp.Text = "127.0.0.1";
         form.cbUnitType.SelectIndexOf(type.ToString());
         form.tbDesiredIp.Text = "10.1.2.3";
         form.tbDesiredSubnetMask.Text = "255.255.0.0";
         form.tbDesiredGateway.Text = "10.1.0.1";
         form.tbSsid.Text = "MySsid";
         form.tbKey.Text = "MyKey123";
         form.Show();
         return form;
      }

      // Starts stubs/unit.py, presses Program Unit, runs whileUnitRuns, and returns the lines the stand-in printed.
      private static String[] program(Form1 form, String hash = blankHash, Action whileUnitRuns = null) {
         // Walks up from the build folder until stubs/unit.py appears. At the root
         // GetDirectoryName returns null, and Path.Combine then throws.
         String folder = AppDomain.CurrentDomain.BaseDirectory;
         while (!File.Exists(Path.Combine(folder, "stubs", "unit.py"))) {
            folder = Path.GetDirectoryName(folder);
         }
         // The relative script path resolves against WorkingDirectory.
         ProcessStartInfo start = new ProcessStartInfo("python3", "stubs/unit.py --hash " + hash) {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardOutput = true
         };
         using (Process unit = Process.Start(start)) {
            // Waiting for this line means the stub accepts connections before the click, so the
            // first request is not refused.
            Assert.StartsWith("listening", unit.StandardOutput.ReadLine());
            form.btnProgramUnit.PerformClick();
            try {
               whileUnitRuns?.Invoke();
            } finally {
               // Killed in finally so the stub never outlives a failing test. ReadToEnd then
               // returns once its output closes.
               unit.Kill();
            }
            // RemoveEmptyEntries drops the empty piece after the final newline.
            return unit.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
         }
      }

      // Each pattern must match the request the stand-in got at the same place, and no other request came.
      private static void assertSent(String[] sent, params String[] patterns) {
         // The count is checked first, so an extra or missing request fails even when every
         // pattern would match.
         Assert.Equal(patterns.Length, sent.Length);
         for (int i = 0; i < patterns.Length; i++) {
            Assert.Matches(patterns[i], sent[i]);
         }
      }

      private static void assertLogEndsWith(Form1 form, String line) {
         // The newest entry is the first line. Only the text after ": " is compared, whatever
         // precedes it.
         Assert.EndsWith(": " + line, form.tbLog.Lines[0]);
      }

      [Fact]
      public void programsAnNW2110() {
         using (Form1 form = newForm(UnitTypes.NW2110)) {
            assertSent(program(form),
               @"^GET /Set\.htm\?PortAlias=&BaudRate=16&.*&setfunc=Serial ",
               @"^GET /Set\.htm\?IP=10\.1\.2\.3&Netmask=255\.255\.0\.0&Gateway=10\.1\.0\.1&.*&setfunc=Network ",
               @"^GET /09Set\.htm ");
            assertLogEndsWith(form, "Unit Programmed As: 10.1.2.3");
         }
      }

      [Fact]
      public void programsAnE1210() {
         using (Form1 form = newForm(UnitTypes.E1210)) {
            assertSent(program(form),
               @"^GET /set\.htm\?IPConfig=0&IPAddr=10\.1\.2\.3&Netmask=255\.255\.0\.0&Gateway=10\.1\.0\.1&Submit=Submit&code=42 ",
               @"^GET /set_ok\.htm ");
            assertLogEndsWith(form, "Unit Programmed As: 10.1.2.3");
         }
      }

      [Fact]
      public void programsAnNW2150AOverHttps() {
         using (Form1 form = newForm(UnitTypes.NW2150A)) {
            // Only the unit's own session takes its self-signed certificate; other requests still check it.
            Action otherRequestIsRefused = () => Assert.Throws<WebException>(() => WebRequest.Create("https://127.0.0.1/").GetResponse());
            // The refused request runs while the stub is up, after the unit's own requests were
            // accepted.
            assertSent(program(form, whileUnitRuns: otherRequestIsRefused),
               @"^GET / ",
               @"^POST /goform/webLogin body=UserName_sel=0&Passwd=" + blankHash + "&.* cookie=AccountName508=admin; Password508=" + blankHash,
               @"^POST /goform/webSetSerialParm body=alias1=&baud1=16&",
               @"^POST /goform/webSettingProfileGeneral\?profileID=1 body=Profile_name=[^&]+&Operation_mode=0&SSID=MySsid&",
               @"^POST /goform/webSettingProfileSecurity\?profileID=1 body=Authentication=3&Encryption=2&.*&WEP_key_1=&.*&PSK_passphrase=MyKey123&Encryption=1 ",
               @"^POST /goform/webSetIPConfSetting body=IP_configuration=0&IP_address=10\.1\.2\.3&Netmask=255\.255\.0\.0&Gateway=10\.1\.0\.1&");
            assertLogEndsWith(form, "Unit Programmed As: 10.1.2.3");
         }
      }

      [Fact]
      public void nw2150ARetriesWithTheSecondPasswordAndClearsIt() {
         using (Form1 form = newForm(UnitTypes.NW2150A)) {
            // The stub refuses the first login, so the unit must retry with secondHash and then
            // send it in the password change.
            String[] sent = program(form, secondHash);
            Assert.Matches("^POST /goform/webLogin body=.*Passwd=" + blankHash, sent[1]);
            Assert.Matches("^POST /goform/webLogin body=.*Passwd=" + secondHash, sent[2]);
            Assert.Matches("^POST /goform/webSetChangePasswd body=Account_name=admin&.*&pwd=" + secondHash, sent[3]);
            Assert.Matches("^POST /goform/webSetIPConfSetting ", sent[sent.Length - 1]);
            assertLogEndsWith(form, "Unit Programmed As: 10.1.2.3");
         }
      }

      [Fact]
      public void nw2150ARefusedLoginPostsNoSettings() {
         using (Form1 form = newForm(UnitTypes.NW2150A)) {
            // This hash matches neither login attempt, so only the page load and two logins arrive
            // and no settings are posted.
            String[] sent = program(form, "00000000000000000000000000000000");
            Assert.Equal(3, sent.Length);
            Assert.Matches("^POST /goform/webLogin ", sent[2]);
            Assert.Contains("Failed to log in to unit. ", form.tbLog.Lines[1]);
            assertLogEndsWith(form, "FAILED TO PROGRAM UNIT: 10.1.2.3");
         }
      }

      [Fact]
      public void nw2150AClientBridgeWithWepSendsTheTypedKey() {
         using (Form1 form = newForm(UnitTypes.NW2150A)) {
            form.chkClientBridge.Checked = true;
            form.cbAuthenticationType.SelectIndexOf("OPEN");
            form.cbEncryptionType.SelectIndexOf("WEP");
            String[] sent = program(form);
            // With WEP the typed key goes to WEP_key_1 and the passphrase stays empty. Client
            // bridge sends webSetNetworkSetting in place of webSetIPConfSetting.
            Assert.Matches("^POST /goform/webSettingProfileSecurity.*&WEP_key_1=MyKey123&.*&PSK_passphrase=&", sent[4]);
            Assert.Matches("^POST /goform/webSetNetworkSetting body=Ethernet_bridge=1&IP_configuration=0&IP_address=10\\.1\\.2\\.3&", sent[5]);
            Assert.Equal(6, sent.Length);
         }
      }

      [Fact]
      public void programsAnAWK1121() {
         using (Form1 form = newForm(UnitTypes.AWK1121)) {
            assertSent(program(form),
               @"^GET / ",
               @"^GET /webNonce\?time=",
               @"^POST /home\.asp body=Username=admin&Password=&.* cookie=Password508=[0-9a-f]{32}$",
               @"^POST /forms/webSetWirelessBasic body=.*&iw_wlanVap1_ssid=MySsid&",
               @"^POST /forms/iw_webSetParameters body=.*&iw_wlanVap1_authType=WPA2&.*&iw_wlanVap1_wpaEncrypt=TKIP&.*&iw_wlanVap1_psk=MyKey123 ",
               @"^POST /forms/webSetNetworkBasic body=iw_netDev1_dhcp=DISABLE&iw_netDev1_ipv4Addr=10\.1\.2\.3&iw_netDev1_ipv4Mask=255\.255\.0\.0&iw_netDev1_ipv4GateWay=10\.1\.0\.1&",
               @"^GET /forms/webSetMainRestart\?SaveValue=1 ");
            assertLogEndsWith(form, "Unit Programmed As: 10.1.2.3");
         }
      }

      [Fact]
      public void awk1121WithoutASecurityValueFails() {
         using (Form1 form = newForm(UnitTypes.AWK1121)) {
            form.cbAuthenticationType.SelectIndexOf("SHAREDKEY");
            form.cbEncryptionType.SelectIndexOf("TKIP");
            // The mapping error comes before any request, so the stub prints nothing.
            Assert.Empty(program(form));
            assertLogEndsWith(form, "Failed to program unit, with error message: No Authentication Type For AWK found.");
         }
      }

      [Fact]
      public void anUnreachableUnitIsLogged() {
         using (Form1 form = newForm(UnitTypes.NW2110)) {
            // No stub is started, so the request fails and must be logged, not thrown.
            form.btnProgramUnit.PerformClick();
            Assert.Contains("Failed to program unit, with error message: ", form.tbLog.Lines[0]);
         }
      }

      [Fact]
      public void awkMappings() {
         // WEP encryption yields "WEP" whatever the authentication. OPEN with TKIP has no mapping
         // and throws.
         Func<Authentication, EncryptionType, String> authentication = (a, e) => new UnitSettings() { authenticationType = a, encryptionType = e }.getAwkAuthentication();
         Assert.Equal("OPEN", authentication(Authentication.OPEN, EncryptionType.DISABLE));
         Assert.Equal("WEP", authentication(Authentication.OPEN, EncryptionType.WEP));
         Assert.Equal("WEP", authentication(Authentication.WPA2PSK, EncryptionType.WEP));
         Assert.Equal("WPA", authentication(Authentication.WPAPSK, EncryptionType.AES));
         Assert.Equal("WPA2", authentication(Authentication.WPA2PSK, EncryptionType.TKIP));
         // Assert.Throws passes only when the thrown type is exactly Exception, not a subclass.
         Assert.Throws<Exception>(() => authentication(Authentication.OPEN, EncryptionType.TKIP));

         Assert.Equal("SHAREDKEY", new UnitSettings() { authenticationType = Authentication.SHAREDKEY }.getAwkWepAuth());
         Assert.Equal("OPEN", new UnitSettings() { authenticationType = Authentication.WPAPSK }.getAwkWepAuth());
         Assert.Equal("AES", new UnitSettings() { encryptionType = EncryptionType.AES }.getAwkWPAEncryption());
         Assert.Equal("TKIP", new UnitSettings() { encryptionType = EncryptionType.DISABLE }.getAwkWPAEncryption());
         Assert.Equal("64", new UnitSettings() { wepLength = WepLength.L64 }.getAwkWepLength());
         Assert.Equal("128", new UnitSettings() { wepLength = WepLength.L128 }.getAwkWepLength());
      }
   }
}
