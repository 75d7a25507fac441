/*
 * Talks to a dynamic-DNS web service over HTTPS using Basic credentials and parses its XML replies
 * into public state. IsValidate fetches the account's host list and copies the root's child
 * attributes into Type, Code, NumOfHosts, Msg and Lang, and each host's attributes into three
 * parallel lists. updateIP sends a host list to the update endpoint and stores the per-host
 * results the same way. Both methods decide success by comparing a code string with fixed values.
 * On a WebException they set Code to "disconnected" and show a message box, and LoginForm checks
 * for that value before passing Code to errorMsg.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dralelor {
    public class LoginAuth {
        /// <summary>
        /// Backing fields for the reply's attributes; each IsValidate call overwrites them with the
        /// values of the last child element it reads.
        /// </summary>
        private string m_Type;
        private string m_Code;
        private string m_NumOfHosts;
        private string m_Msg;
        private string m_Lang;

        /// <summary>
        /// Hold the last results of IsValidate and updateIP, which each method both sets and
        /// returns.
        /// </summary>
        private bool isValidate;
        private bool isUpdated;

        /// <summary>
        /// Parallel lists: index i in m_Hname, m_Status and m_Ipaddr describes the same host. They
        /// stay null until IsValidate has read a reply, and are replaced with new lists on each
        /// such call.
        /// </summary>
        public List<string> m_Hname { get; set; }
        public List<string> m_Status { get; set; }
        public List<string> m_Ipaddr { get; set; }

        // update
        public string m_uType { get; set; }
        /// <summary>
        /// Filled by updateIP from the reply's child element; m_ucode decides its result.
        /// </summary>
        public string m_ucode { get; set; }
        public string m_numOfSuccess { get; set; }
        public string m_numOfFailure { get; set; }
        public string m_uMsg { get; set; }
        /// <summary>
        /// Parallel per-host update results, indexed like the targetHost entries the service echoes
        /// back.
        /// </summary>
        public List<string> m_Uhname { get; set; }
        public List<string> m_Uhcode { get; set; }
        public List<string> m_Uhmsg { get; set; }

        public LoginAuth() {
            isValidate = false;
            isUpdated = false;
        }

        ~LoginAuth() {
        }

        public string Type {
            get {
                return m_Type;
            }
            set {
                m_Type = value;
            }
        }

        public string Code {
            get {
                return m_Code;
            }
            set {
                m_Code = value;
            }
        }

        public string NumOfHosts {
            get {
                return m_NumOfHosts;
            }
            set {
                m_NumOfHosts = value;
            }
        }

        public string Msg {
            get {
                return m_Msg;
            }

            set {
                m_Msg = value;
            }
        }

        public string Lang {
            get {
                return m_Lang;
            }

            set {
                m_Lang = value;
            }
        }

        /// <summary>
        /// Downloads the body of a fixed endpoint as a string on every read, with no caching. Any
        /// exception yields an empty string instead.
        /// </summary>
        public static string Client_IP {
            get {
                try {
                    return new WebClient().DownloadString("http://dyna.dnsever.com/getip.php");
                } catch (Exception) {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Any response within the 3000 ms timeout counts as connected. Only WebException is
        /// caught, which GetResponse also throws for HTTP error statuses, so those return false as
        /// well.
        /// </summary>
        public static bool InternetChecking() {
            try {
                WebRequest request = WebRequest.Create("http://dnsever.com/");
                request.Timeout = 3000;
                WebResponse response = request.GetResponse();
                response.Close();
                request.Abort();
                return true;
            } catch (WebException) {
                return false;
            }
        }

        public bool IsValidate(string strUserName, string strAuthCode) {
            try {
                // Credentials are joined with a colon, ASCII-encoded and base64-encoded for the
                // Basic header. For example, "user" and "abc" give "user:abc", then
                // "dXNlcjphYmM=". Non-ASCII characters become '?' under ASCIIEncoding.
                string Cert = strUserName + ":" + strAuthCode;

                WebClient wc = new WebClient(); //HTTP Basic Authentication

                wc.Headers.Add("Host", "dyna.dnsever.com");
                wc.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(Cert)));
                wc.Headers.Add("User-Agent", "DDNS Client");

                // The whole reply is read as UTF-8 before parsing, and both streams are closed
                // before any XML work starts.
                Stream RecvStream = wc.OpenRead("https://dyna.dnsever.com/gethost.php");
                StreamReader sr = new StreamReader(RecvStream, System.Text.Encoding.UTF8);
                var RecvString = sr.ReadToEnd();

                RecvStream.Close();
                sr.Close();

                // The lists are recreated only after a reply arrives, so a failed download leaves
                // the previous call's lists in place.
                m_Hname = new List<string>();
                m_Status = new List<string>();
                m_Ipaddr = new List<string>();

                //xml 파싱
                XmlDocument xDoc = new XmlDocument();
                // A null resolver stops LoadXml from fetching external DTDs or entities.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(RecvString);
                var xElt = xDoc.DocumentElement;
                var xNodeLst1 = xElt.ChildNodes;

                // Every child of the root must be an element with all five attributes. A missing
                // attribute throws NullReferenceException, and a non-element child fails the cast.
                // Both are caught below as a plain failure. With several children, the scalar
                // properties keep the last child's values while the host lists collect hosts from
                // all of them.
                foreach (XmlElement xNode in xNodeLst1) {
                    this.Type = xNode.Attributes["type"].Value;
                    this.Code = xNode.Attributes["code"].Value;
                    this.NumOfHosts = xNode.Attributes["numOfHosts"].Value;
                    this.Msg = xNode.Attributes["msg"].Value;
                    this.Lang = xNode.Attributes["lang"].Value;

                    var xNodeLst2 = xNode.ChildNodes;
                    foreach (XmlElement xNode1 in xNodeLst2) {
                        m_Hname.Add(xNode1.Attributes["name"].Value);
                        m_Status.Add(xNode1.Attributes["status"].Value);
                        m_Ipaddr.Add(xNode1.Attributes["ip"].Value);
                    }
                }

                // Only code "700" counts as valid. If the root had no children, Code is still null
                // on a fresh instance, so Equals throws and the generic handler returns false.
                if (Code.Equals("700")) {
                    isValidate = true;
                } else {
                    isValidate = false;
                }
            } catch (System.Net.WebException) {
                isValidate = false;
                this.Code = "disconnected";
                MessageBox.Show("인터넷 연결 상태를 확인하세요.");
            } catch (Exception) {
                // Code keeps whatever it held, possibly null, and LoginForm still passes it to
                // errorMsg.
                isValidate = false;
            }

            return isValidate;
        }

        /// <summary>
        /// currentIP is not sent; the request carries only the host list.
        /// </summary>
        public bool updateIP(string strUserName, string strAuthCode, List<string> targetHost, string currentIP) {
            StringBuilder sb = new StringBuilder();

            // Builds the query from host names inserted without escaping. For example,
            // ["a.example.com", "b.example.com"] gives "host[a.example.com]&host[b.example.com]".
            // An empty list leaves the URL ending in "?".
            for (int i = 0, length = targetHost.Count; i < length; i++) {
                sb.Append("host[" + targetHost[i] + "]");
                if (i != length - 1) {
                    sb.Append("&");
                }
            }

            try {
                string Cert = strUserName + ":" + strAuthCode;

                WebClient wc = new WebClient(); //HTTP Basic Authentication
                wc.Headers.Add("Host", "dyna.dnsever.com");
                wc.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(Cert)));
                wc.Headers.Add("User-Agent", "DDNS Client");

                Stream RecvStream = wc.OpenRead("https://dyna.dnsever.com/update.php?" + sb.ToString());
                StreamReader sr = new StreamReader(RecvStream, System.Text.Encoding.UTF8);
                var RecvString = sr.ReadToEnd();

                RecvStream.Close();
                sr.Close();

                // Recreated only once a reply has been read, as in IsValidate.
                m_Uhname = new List<string>();
                m_Uhcode = new List<string>();
                m_Uhmsg = new List<string>();

                //xml 파싱
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(RecvString);
                var xElt = xDoc.DocumentElement;
                var xNodeLst = xElt.ChildNodes;

                // Same rule as IsValidate: every child must be an element carrying all listed
                // attributes, or the generic handler returns false.
                foreach (XmlElement xNode in xNodeLst) {
                    m_uType = xNode.Attributes["type"].Value;
                    m_ucode = xNode.Attributes["code"].Value;
                    m_numOfSuccess = xNode.Attributes["numOfSuccess"].Value;
                    m_numOfFailure = xNode.Attributes["numOfFailure"].Value;
                    m_uMsg = xNode.Attributes["msg"].Value;

                    var xNodeLst2 = xNode.ChildNodes;
                    foreach (XmlElement xNode1 in xNodeLst2) {
                        m_Uhname.Add(xNode1.Attributes["name"].Value);
                        m_Uhcode.Add(xNode1.Attributes["code"].Value);
                        m_Uhmsg.Add(xNode1.Attributes["msg"].Value);
                    }
                }
                // Codes 720, 721 and 701 count as success. If the root had no child, m_ucode is
                // null and Equals throws into the generic handler.
                if (m_ucode.Equals("720") || m_ucode.Equals("721") || m_ucode.Equals("701")) {
                    isUpdated = true;
                } else {
                    isUpdated = false;
                }
            } catch (System.Net.WebException) {
                isUpdated = false;
                // Sets the login-side Code, not m_ucode, so callers that read Code see
                // "disconnected" after a failed update as well.
                this.Code = "disconnected";
                MessageBox.Show("인터넷 연결 상태를 확인하세요.");
            } catch (Exception) {
                isUpdated = false;
            }

            return isUpdated;
        }

        /// <summary>
        /// Shows one message box per known service code: 1xx for login input and failure, 2xx for
        /// host-list problems, 3xx for update errors and 7xx for update results. Codes that are not
        /// listed, such as 700 or 0, show nothing.
        /// </summary>
        public static void errorMsg(int errno) {
            switch (errno) {
                // Login error message
                case 101:  // 아이디 없음
                    System.Windows.Forms.MessageBox.Show("아이디를 입력하세요.");
                    break;
                case 102:  // 비밀번호 없음
                    System.Windows.Forms.MessageBox.Show("인증코드를 입력하세요.");
                    break;
                case 103:  // 로그인 실패
                    System.Windows.Forms.MessageBox.Show("로그인 실패. 아이디/인증코드를 확인하세요.");
                    break;
                case 104:  // 인증코드 없음.
                    System.Windows.Forms.MessageBox.Show("인증코드가 없습니다. DDNS 인증코드를 만드세요.");
                    break;

                // 호스트 목록 관련
                case 201:  // 호스트 파라미터가 없다.
                    System.Windows.Forms.MessageBox.Show("호스트 목록을 받지 못했습니다.");
                    break;
                case 202:  // DDNS 호스트 없음
                    System.Windows.Forms.MessageBox.Show("DDNS 호스트 목록이 없습니다.");
                    break;
                case 203:  // 서비스 중지됨.
                    System.Windows.Forms.MessageBox.Show("DNSever 서비스 점검중입니다.");
                    break;
                case 210:
                    System.Windows.Forms.MessageBox.Show("업데이트에 실패하였습니다.");
                    break;

                // 업데이트 관련
                case 301:
                    System.Windows.Forms.MessageBox.Show("호스트 이름이 업데이트되지 않았습니다.");
                    break;
                case 302:  // 도메인 에러
                    System.Windows.Forms.MessageBox.Show("유효하지 않은 도메인입니다.");
                    break;
                case 303:  // IP 에러
                    System.Windows.Forms.MessageBox.Show("유효하지 않은 IP입니다.");
                    break;
                case 304:
                    System.Windows.Forms.MessageBox.Show("DDNS가 등록되지 않았거나, 당신의 도메인이 아닙니다.");
                    break;
                case 305:
                    System.Windows.Forms.MessageBox.Show("알려지지 않은 옵션입니다.");
                    break;
                case 311:
                    System.Windows.Forms.MessageBox.Show("DDNS 호스트가 아닙니다. 호스트는 웹포워딩, 또는 웹파킹으로 설정해야 합니다.");
                    break;
                case 312:
                    System.Windows.Forms.MessageBox.Show("오프라인 상태입니다.");
                    break;
                case 320:  // 차단
                    System.Windows.Forms.MessageBox.Show("업데이트 요청이 너무 많습니다. 업데이트는 분당 1회로 허용되어 있습니다.");
                    break;

                // 업데이트 결과
                case 701:  // 업데이트 성공
                    System.Windows.Forms.MessageBox.Show("DDNS 업데이트에 성공했습니다.");
                    break;
                case 702:  // 업데이트 실패
                    System.Windows.Forms.MessageBox.Show("DDNS 업데이트에 실패하였습니다.");
                    break;
                case 720:  // 업데이트 성공
                    System.Windows.Forms.MessageBox.Show("업데이트에 성공했습니다.");
                    break;
                case 721:  // 이미 업데이트 완료
                    System.Windows.Forms.MessageBox.Show("이미 업데이트 되었습니다.");
                    break;
            }
        }
    }
}
