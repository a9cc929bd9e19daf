using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace FormAutomater {
   /// <summary>
   /// A browser-like session: every request carries the same cookies, and the last response is kept.
   /// </summary>
   public class WebSessionSimulator {
      private Action<String> log;

      /// <summary>
      /// Every request shares this container, so cookies set by a login response go out with later
      /// requests.
      /// </summary>
      public CookieContainer SessionCookies = new CookieContainer();
      public HttpWebResponse LastResponse;
      public String LastResponseData;

      public WebSessionSimulator(Action<String> log) {
         this.log = log;
      }

      public ResponseWithData get(String uri, bool allowRedirect) {
         return send(createRequest("GET", uri, allowRedirect));
      }

      public ResponseWithData post(String uri, List<KeyValuePair<String, String>> pairs, bool allowRedirect) {
         HttpWebRequest request = createRequest("POST", uri, allowRedirect);
         // Pairs keep list order and duplicates, and keys and values are URL-encoded: ("a", "b c")
         // becomes "a=b+c".
         byte[] body = Encoding.UTF8.GetBytes(String.Join("&", pairs.Select(p => WebUtility.UrlEncode(p.Key) + "=" + WebUtility.UrlEncode(p.Value))));
         request.ContentType = "application/x-www-form-urlencoded";
         // This is the UTF-8 byte count, not the character count, and it must be set before the
         // request stream is opened.
         request.ContentLength = body.Length;
         using (Stream stream = request.GetRequestStream()) {
            stream.Write(body, 0, body.Length);
         }
         return send(request);
      }

      private HttpWebRequest createRequest(String method, String uri, bool allowRedirect) {
         log(method + " " + uri);
         HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
         request.Method = method;
         request.AllowAutoRedirect = allowRedirect;
         request.CookieContainer = SessionCookies;
         // Allow the unit's self-signed certificate on this request only.
         request.ServerCertificateValidationCallback = (_, __, ___, ____) => true;
         return request;
      }

      private ResponseWithData send(HttpWebRequest request) {
         // On an error status GetResponse throws, leaving LastResponse and LastResponseData from
         // the previous request.
         LastResponse = (HttpWebResponse)request.GetResponse();
         using (StreamReader reader = new StreamReader(LastResponse.GetResponseStream())) {
            LastResponseData = reader.ReadToEnd();
         }
         return new ResponseWithData() { data = LastResponseData, response = LastResponse };
      }
   }
}
