using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace FormAutomater {
   public class Controller {
      private Form1 mainForm;

      public UnitTypes unitType;

      public Controller(Form1 mainForm) {
         this.mainForm = mainForm;
         // The unit's self-signed certificate is allowed on its own session's requests (WebSessionSimulator) only.
      }

      public void sendGetSeries(String uriPrefix, IEnumerable<String> uriSuffixes) {
         WebSessionSimulator session = new WebSessionSimulator(log);

         foreach (String suffix in uriSuffixes) {
            String uri = uriPrefix + suffix;
            session.get(uri, true);
         }
      }

      public static List<KeyValuePair<String, String>> getNameValuePairs(params String[] nameValuePairs) {
         List<KeyValuePair<String, String>> result = new List<KeyValuePair<String, String>>();
         for (int i = 0; i < nameValuePairs.Length; i += 2) {
            result.Add(new KeyValuePair<String, String>(nameValuePairs[i], nameValuePairs[i + 1]));
         }
         return result;
      }

      private void log(String msg) {
         mainForm.tbLog.Text = DateTime.Now.ToLongTimeString() + ": " + msg + Environment.NewLine + mainForm.tbLog.Text;
      }

      internal UnitSettings getUnitSettingsFromForm() {
         return new UnitSettings() {
            ip = IPAddress.Parse(mainForm.tbDesiredIp.Text),
            subnetMask = IPAddress.Parse(mainForm.tbDesiredSubnetMask.Text),
            gateway = IPAddress.Parse(mainForm.tbDesiredGateway.Text),
            ssid = mainForm.tbSsid.Text,
            DHCP = mainForm.checkBox_DHCP.Checked,
            key = mainForm.tbKey.Text,
            wepKey = mainForm.tbKey.Text,
            authenticationType = (Authentication)Enum.Parse(typeof(Authentication), (string)mainForm.cbAuthenticationType.SelectedItem),
            encryptionType = (EncryptionType)Enum.Parse(typeof(EncryptionType), (string)mainForm.cbEncryptionType.SelectedItem),
            wepLength = (WepLength)Enum.Parse(typeof(WepLength), (string)mainForm.cbWepLength.SelectedItem),
            isClientBridge = mainForm.chkClientBridge.Checked,
            domain = mainForm.tbCurrentUnitIp.Text
         };
      }

      private List<String> get5110Suffixes(UnitSettings settings) {
         String setPortString = @"Set.htm?" + Uri.EscapeUriString(@"PortAlias=&BaudRate=16&DataBits=3&StopBits=0&Parity=00&FlowCtrl=1&FIFO=0&IfType=0&PortNo=1&Submit=Submit&setfunc=Serial");
         String setIpString = @"Set.htm?" + Uri.EscapeUriString(
            "IP=" + settings.ip.ToString()
            + "&Netmask=" + settings.subnetMask.ToString()
            + "&Gateway=" + settings.gateway.ToString()
            + @"&IPConfig=0&DNS1=&DNS2=&SnmpMode=0&SnmpCommunity=public&SnmpContact=&SnmpLocation=&IPLocationServer="
            + "&IPLocationPort=4002&IPLocationPeriod=10&Submit=Submit&setfunc=Network");
         String restartString = "09Set.htm";

         return new List<String>() { setPortString, setIpString, restartString };
      }

      private List<String> getE1210Suffixes(UnitSettings settings) {
         String setIpString = @"set.htm?IPConfig=0" + Uri.EscapeUriString("&IPAddr=" + settings.ip.ToString() + "&Netmask=" + settings.subnetMask.ToString() + "&Gateway=" + settings.gateway.ToString() + "&Submit=Submit&code=42");
         String restartString = @"set_ok.htm";

         return new List<String>() { setIpString, restartString };
      }

      internal String getPrefixFromForm() {
         IPAddress unitIp = IPAddress.Parse(mainForm.tbCurrentUnitIp.Text);
         String httpKey = "http://";
         if (unitType == UnitTypes.NW2150A) {
            httpKey = "https://";
         }
         return httpKey + unitIp?.ToString() + "/";
      }

      public void clearLog() {
         mainForm.tbLog.Text = "";
      }

      internal void setupUnit(UnitSettings settings, String prefix) {
         if (unitType == UnitTypes.NW2110) {
            var suffixes = get5110Suffixes(settings);
            sendGetSeries(prefix, suffixes);
         } else if (unitType == UnitTypes.E1210) {
            var suffixes = getE1210Suffixes(settings);
            sendGetSeries(prefix, suffixes);
         } else if (unitType == UnitTypes.NW2150A) {
            bool success = setup2150Unit(settings, prefix);
            if (!success) {
               log("FAILED TO PROGRAM UNIT: " + settings.ip.ToString());
               return;
            } else {
               log("Unit Programmed As: " + settings.ip.ToString());
               return;
            }
         } else if (unitType == UnitTypes.AWK1121) {
            setupAwkUnit(settings, prefix);
         }
         log("Unit Programmed As: " + settings.ip.ToString());
      }

      private bool setup2150Unit(UnitSettings settings, String prefix) {
         String loginString = "goform/webLogin";
         Func<String, List<KeyValuePair<String, String>>> getLoginPairs = (String passwordHash) => getNameValuePairs(
             "UserName_sel", "0",
             "Passwd", passwordHash,
             "Loginin.x", "32",
             "Loginin.y", "11",
             "UserName", "admin"
         );
         List<KeyValuePair<String, String>> loginPairs = getLoginPairs("d47674ac2c7e54972b55dccb0338e717"); // Md5 of "" (blank).

         String changePasswordString = "goform/webSetChangePasswd";
         List<KeyValuePair<String, String>> changePasswordPairs = getNameValuePairs(
             "Account_name", "admin",
             "Confirm_password", "",
             "New_password", "",
             "newpwd", "d3bff8450106a52369b8b4dbca7b1b16",
             "Old_password", "",
             "pwd", "d3bff8450106a52369b8b4dbca7b1b16"
         );

         String serialParamsString = "goform/webSetSerialParm";
         List<KeyValuePair<String, String>> changeSerialParams = getNameValuePairs(
                 "alias1", "",
                 "baud1", "16",
                 "linebaud1", "16",
                 "parity1", "0",
                 "data1", "3",
                 "stop1", "0",
                 "flow1", "1",
                 "fifo1", "0",
                 "iftype1", "0"
             );

         String ipParamsString = "goform/webSetIPConfSetting";
         List<KeyValuePair<String, String>> changeIpParams = getNameValuePairs(
             "IP_configuration", settings.DHCP ? "1" : "0",
             "IP_address", settings.ip.ToString(),
             "Netmask", settings.subnetMask.ToString(),
             "Gateway", settings.gateway.ToString(),
             "ip_addr", "192.168.127.254",
             "ip_conf", "1",
             "mask", "255.255.255.0",
             "gateware", ""
         );

         String clientBridgeString = "goform/webSetNetworkSetting";
         List<KeyValuePair<String, String>> clientBridgePairs = getNameValuePairs(
             "Ethernet_bridge", "1",
             "IP_configuration", "0",
             "IP_address", settings.ip.ToString(),
             "Netmask", settings.subnetMask.ToString(),
             "Gateway", settings.gateway.ToString(),
             "ip_addr", "192.168.126.254",
             "ip_conf", "0",
             "mask", "255.255.255.0",
             "gateware", ""
         );

         String profileString = "goform/webSettingProfileGeneral?profileID=1";
         List<KeyValuePair<String, String>> changeProfileParams = getNameValuePairs(
             "Profile_name", Notw.getCharacter(),
             "Operation_mode", "0",
             "SSID", settings.ssid,
             "Channel", "2412",
             "Fast_roaming", "0"
         );

         String securityString = "goform/webSettingProfileSecurity?profileID=1";
         List<KeyValuePair<String, String>> changeProfileSecurityParams = getNameValuePairs(
             "Authentication", ((int)settings.authenticationType).ToString(),
             "Encryption", ((int)settings.encryptionType).ToString(),
             "WEP_key_length", ((int)settings.wepLength).ToString(),
             "WEP_key_index", "1",
             "WEP_key_source", "1",
             "WEP_key_format", "2",
             "WEP_key_1", settings.encryptionType == EncryptionType.WEP ? settings.wepKey : "",
             "WEP_key_2", "",
             "WEP_key_3", "",
             "WEP_key_4", "",
             "WEP_passphrase", "",
             "EAP_method", "1",
             "Tunneled_authentication", "1",
             "Username", "",
             "Password", "",
             "Anonymous_username", "",
             "Verify_server_certificate", "0",
             "PSK_passphrase", settings.authenticationType == Authentication.WPAPSK || settings.authenticationType == Authentication.WPA2PSK ? settings.key : "",
             "Encryption", "1"
         );

         WebSessionSimulator session = new WebSessionSimulator(log);

         log("Sending initial GET to server ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.get(prefix, true);
         Cookie cookie = new Cookie("AccountName508", "admin", "/", settings.domain);
         session.SessionCookies.Add(cookie);
         cookie = new Cookie("Password508", "d47674ac2c7e54972b55dccb0338e717", "/", settings.domain);
         session.SessionCookies.Add(cookie);

         // First try: Pass in no password.
         log("Attempting Login ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + loginString, loginPairs, false);
         log(Enum.GetName(typeof(HttpStatusCode), session.LastResponse.StatusCode) + " || " + session.LastResponse.StatusDescription);
         bool changePassword = false;
         if (session.LastResponseData.Contains(@"login.asp")) {
            // Second Try: Pass in 'moxa'
            loginPairs = getLoginPairs("d3bff8450106a52369b8b4dbca7b1b16");
            session.post(prefix + loginString, loginPairs, false);
            log(Enum.GetName(typeof(HttpStatusCode), session.LastResponse.StatusCode) + " || " + session.LastResponse.StatusDescription);
            if (session.LastResponseData.Contains(@"login.asp")) {
               log("Failed to log in to unit. Unable to program. The password was neither empty nor 'moxa'.");
               return false;
            }
            changePassword = true;
         }
         foreach (Cookie c in session.LastResponse.Cookies) {
            log(c.ToString());
         }

         if (changePassword) {
            log("Clearing Password ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
            session.post(prefix + changePasswordString, changePasswordPairs, false);
         }

         log("Changing Serial Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + serialParamsString, changeSerialParams, false);

         log("Changing Profile Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + profileString, changeProfileParams, false);

         log("Changing Security Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + securityString, changeProfileSecurityParams, false);

         if (settings.isClientBridge) {
            log("Changing Client Bridge Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
            session.post(prefix + clientBridgeString, clientBridgePairs, false);
         } else {
            log("Changing IP Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
            session.post(prefix + ipParamsString, changeIpParams, false);
         }
         return true;
      }

      private void setupAwkUnit(UnitSettings settings, String prefix) {
         String loginString = "home.asp";
         List<KeyValuePair<String, String>> loginPairs = getNameValuePairs("Username", "admin", "Password", "", "Submit.x", "26", "Submit.y", "16");

         String ipParamsString = "forms/webSetNetworkBasic";
         List<KeyValuePair<String, String>> changeNetworkSettingsPairs = getNameValuePairs(
             "iw_netDev1_dhcp", "DISABLE",
             "iw_netDev1_ipv4Addr", settings.ip.ToString(),
             "iw_netDev1_ipv4Mask", settings.subnetMask.ToString(),
             "iw_netDev1_ipv4GateWay", settings.gateway.ToString(),
             "iw_netDev1_ipv4dns1", "",
             "iw_netDev1_ipv4dns2", "",
             "iw_netDev2_ipv4Addr", "192.168.128.253",
             "iw_netDev2_ipv4Mask", "255.255.255.0",
             "Submit", "Submit",
             "bkpath", "/network_basic.asp"
         );

         String profileString = "forms/webSetWirelessBasic";
         List<KeyValuePair<String, String>> changeProfileParams = getNameValuePairs(
             "iw_wlanDevWIFI0_rfType", "BGMixed",
             "iw_channel", "6",
             "iw_wlanVap1_ssid", settings.ssid,
             "Submit", "Submit",
             "bkpath", "/network_basic.asp"
         );

         String securityString = "forms/iw_webSetParameters";
         List<KeyValuePair<String, String>> changeProfileSecurityParams = getNameValuePairs(
             "iw_wlanVap1_ipv4FirstAuthSrv", "",
             "iw_wlanVap1_firstAuthPort", "1812",
             "iw_wlanVap1_firstAuthSecreat", "",
             "iw_wlanVap1_ipv4SecondaryAuthSrv", "",
             "iw_wlanVap1_secondAuthPort", "1812",
             "iw_wlanVap1_secondAuthSecreat", "",
             "iw_wlanVap1_rekey", "3600",
             "iw_wlanVap1_eapProto", "TLS",
             "iw_wlanVap1_ttlsInner", "MS-CHAPV2",
             "iw_wlanVap1_peapInner", "MS-CHAPV2",
             "iw_wlanVap1_eapAnonymous", "",
             "iw_wlanVap1_eapUser", "",
             "iw_wlanVap1_eapPass", "",
             "Submit", "Submit",
             "bkpath", "/wireless_security.asp?index=1&vapIndex=0",
             "wifiSection", "wlanDevWIFI0",
             "vapSection", "wlanVap1",
             "certSection", "certWlan",
             "iw_wlanVap1_authType", settings.getAwkAuthentication(),
             "iw_wlanVap1_wpaType", "PSK",
             "iw_wlanVap1_wpaEncrypt", settings.getAwkWPAEncryption(),
             "iw_wlanVap1_eapolVersion", "1",
             "iw_wlanVap1_wepAuth", settings.getAwkWepAuth(),
             "iw_wlanVap1_wepLen", settings.getAwkWepLength(),
             "iw_wlanVap1_wepKeyIndex", "1",
             "iw_wlanVap1_wepType", "HEX",
             "iw_wlanVap1_wepKey1", settings.encryptionType == EncryptionType.WEP ? settings.wepKey : "",
             "iw_wlanVap1_wepKey2", "",
             "iw_wlanVap1_wepKey3", "",
             "iw_wlanVap1_wepKey4", "",
             "iw_wlanVap1_psk", settings.authenticationType == Authentication.WPAPSK || settings.authenticationType == Authentication.WPA2PSK ? settings.key : ""
         );
         Boolean allowRedirect = true;

         WebSessionSimulator session = new WebSessionSimulator(log);

         log("Sending initial GET to server ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.get(prefix, true);
         String epoch = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds.ToString();
         String nonceString = @"webNonce?time=" + epoch;
         String nonceResult = session.get(prefix + nonceString, true).data;
         String password = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("root" + nonceResult)).Select(x => x.ToString("X2")).Aggregate((c, d) => c + d).ToLower();
         Cookie cookie = new Cookie("Password508", password, "/", settings.domain);
         session.SessionCookies.Add(cookie);

         log("Attempting Login ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + loginString, loginPairs, allowRedirect);
         log(Enum.GetName(typeof(HttpStatusCode), session.LastResponse.StatusCode) + " || " + session.LastResponse.StatusDescription);
         foreach (Cookie c in session.LastResponse.Cookies) {
            log(c.ToString());
         }

         log("Changing Profile Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + profileString, changeProfileParams, allowRedirect);

         log("Changing Security Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + securityString, changeProfileSecurityParams, allowRedirect);

         log("Changing IP Parameters ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
         session.post(prefix + ipParamsString, changeNetworkSettingsPairs, allowRedirect);
         
         session.get(prefix + "forms/webSetMainRestart?SaveValue=1", allowRedirect);
      }

      public void tryTo(String actionName, Action a) {
         try {
            a();
         } catch (Exception e) {
            log("Failed to " + actionName + ", with error message: " + e.Message);
         }
      }
   }
}
