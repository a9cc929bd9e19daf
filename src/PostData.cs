/*
 * Plain data holders for the form automation: a URI with its form fields, a web response with its
 * body text, a read-only status and data pair, and a unit's network and wireless settings.
 * UnitSettings starts from fixed defaults, and its getAwk methods map its enum choices to fixed
 * strings.
 */
namespace FormAutomater
{
    using System;
    using System.Collections.Specialized;
    using System.Net;

    public class PostData
    {
        public string uri;
        public NameValueCollection pairs;

        /// <summary>
        /// Stores both references as given; the collection is not copied, so later changes the
        /// caller makes to it show up here.
        /// </summary>
        public PostData(string uri, NameValueCollection pairs)
        {
            this.uri = uri;
            this.pairs = pairs;
        }
    }

    public class ResponseWithData
    {
        public string data;
        public HttpWebResponse response;
    }

    public class UnitSettings
    {
        public bool DHCP;
        public WepLength wepLength;
        public bool isClientBridge;
        public string domain;
        


        public IPAddress ip = IPAddress.Parse("192.168.127.254");
        public IPAddress subnetMask = IPAddress.Parse("255.255.255.0");
        public IPAddress gateway = IPAddress.Parse("0.0.0.0");

        public string ssid = "ObviRixCNC";
        public string key = "YOUR_WPA_KEY";
        public string wepKey = "YOUR_WEP_KEY";

        public Authentication authenticationType = Authentication.WPA2PSK;
        public EncryptionType encryptionType = EncryptionType.TKIP;


        /// <summary>
        /// Order matters: WEP encryption wins over any authentication type, so WPA2PSK with WEP
        /// gives "WEP". OPEN needs DISABLE as well; OPEN with TKIP, or SHAREDKEY with AES, matches
        /// nothing and throws. The defaults give "WPA2".
        /// </summary>
        public string getAwkAuthentication()
        {
            if (authenticationType == Authentication.OPEN && encryptionType == EncryptionType.DISABLE)
            {
                return "OPEN";
            }
            else if (encryptionType == EncryptionType.WEP)
            {
                return "WEP";
            }
            else if (authenticationType == Authentication.WPAPSK)
            {
                return "WPA";
            }
            else if (authenticationType == Authentication.WPA2PSK)
            {
                return "WPA2";
            }
            else
            {
                throw new Exception("No Authentication Type For AWK found.");
            }
        }

        /// <summary>
        /// Every authentication type except SHAREDKEY maps to "OPEN".
        /// </summary>
        internal string getAwkWepAuth()
        {
            if (authenticationType == Authentication.SHAREDKEY)
                return "SHAREDKEY";
            else
                return "OPEN";
        }

        /// <summary>
        /// Any value but AES, including DISABLE or WEP, yields "TKIP".
        /// </summary>
        internal string getAwkWPAEncryption()
        {
            if (encryptionType == EncryptionType.AES)
                return "AES";
            else
                return "TKIP";
        }

        /// <summary>
        /// Any length but L64 yields "128".
        /// </summary>
        internal string getAwkWepLength()
        {
            if (wepLength == WepLength.L64)
                return "64";
            else
                return "128";
        }
    }

    public class ResponseInfo
    {
        public readonly string status;
        public readonly string data;
        public ResponseInfo(string status, string data) { this.status = status; this.data = data; }
    }
}
