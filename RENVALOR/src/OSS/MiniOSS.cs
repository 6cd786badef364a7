/*
 * A minimal object-storage client that speaks HTTP/1.1 over a raw TCP socket on port 80.
 * get_object and the two put_object overloads each build a private Request and add Range or
 * Content headers plus an "OSS key:sign" Authorization header. They then send the header, move the
 * body in 8192-byte pieces and parse the status line and headers by hand. The signature and its
 * date string come from the caller, and that date becomes the Date header. An optional BreakCheck
 * is polled between steps, and the call fails as soon as it returns true; each method closes its
 * socket in a finally block.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace RENVALOR.OSS
{
    public class MiniOSS
    {
        public static string API_BASE_URL = null;

        #region API访问口令。实际应用中将其定义在全局变量里以方便调用

        /// <summary>
        /// Access key id written before the colon in every Authorization header, as "OSS " + key +
        /// ":" + sign.
        /// </summary>
        public static string OSS_ACCESS_KEY = "YOUR_OSS_ACCESS_KEY";
        /// <summary>
        /// Host the socket connects to on port 80; when a bucket is given, the Host header becomes
        /// bucket + "." + this value.
        /// </summary>
        public static string OSS_HOST = "oss.aliyuncs.com"; // 使用默认的域名

        #endregion //API访问口令。实际应用中将其定义在全局变量里以方便调用

        #region 封装到请求类内部的对应方法

        /// <summary>
        /// 用于不显示进度条时的取消操作
        /// </summary>
        /// <returns></returns>
        public delegate bool BreakCheck();
        /// <summary>
        /// 下载URL时进度条显示.
        /// (从取回对象中更新读取长度，对象长度；此处是设置进度的干预点.)
        /// </summary>
        /// <param name="iBlockIndex">数据块编号</param>
        /// <param name="iCurrValue">已读取长度</param>
        /// <param name="iMaxValue">对象长度</param>
        /// <param name="szBuffer">本次读取的数据块</param>
        public delegate void DownloadProgressNotify(int iBlockIndex, long iCurrValue, long iMaxValue, byte[] szBuffer);
        /// <summary>
        /// 上传URL时进度条显示
        /// </summary>
        /// <param name="iCurrValue">已发送长度</param>
        /// <param name="iMaxValue">总长度</param>
        public delegate void ProgressNotify(long iCurrValue, long iMaxValue);

        /// <summary>
        /// OSS请求返回的状态行及响应头.
        /// </summary>
        public struct Response
        {
            /// <summary>
            /// Holds only the version number, e.g. "1.1" from "HTTP/1.1 200 OK", as split out by
            /// read_status_line.
            /// </summary>
            public string httpv;              // HTTP/1.1
            public string code;               // HTTP CODE
            public string msg;                // ERR MESSAGE
            /// <summary>
            /// Maps response header names to values as read off the wire. Lookups are
            /// case-sensitive, and each value keeps the space that followed the colon.
            /// </summary>
            public Hashtable header;

            public Response(string httpv, string code, string msg, Hashtable header)
            {
                this.httpv = httpv;
                this.code = code;
                this.msg = msg;
                this.header = header;
            }

            /// <summary>
            /// Parses the code on every call, so "206" from a ranged read counts as success. A code
            /// that is not numeric makes Convert.ToInt32 throw, and the callers' catch blocks turn
            /// that into failure.
            /// </summary>
            public bool IsSuccess()
            {
                return Convert.ToInt32(this.code) >= 200 && Convert.ToInt32(this.code) < 300;
            }
        }
        //
        // bytes=start-end
        //
        public class Range
        {
            /// <summary>
            /// Both ends are inclusive byte offsets in the HTTP Range header, so Range(0, 99) asks
            /// for the first 100 bytes.
            /// </summary>
            public int Bgn;
            public int End;
            public Range(int _bgn, int _end)
            {
                Bgn = _bgn;
                End = _end;
            }
        }

        /// <summary>
        /// Result of get_object: FileSize is the response's Content-Length cast to int, and MD5 is
        /// the ETag header with its quotes and spaces removed.
        /// </summary>
        public class GetObjectInfos
        {
            /// <summary>
            /// “在OSS上获取的文件”大小
            /// </summary>
            public int FileSize;
            /// <summary>
            /// “在OSS上获取的文件”的MD5码
            /// </summary>
            public string MD5;
            public GetObjectInfos(int _filesize, string _md5)
            {
                FileSize = _filesize;
                MD5 = _md5;
            }
        }

        /// <summary>
        /// 从OSS上逐块读取指定的对象
        /// </summary>
        /// <param name="bucketname">操作bucket的名称</param>
        /// <param name="objectname">操作bucket之下的文件名称</param>
        /// <param name="sign">验证签名字串</param>
        /// <param name="date">生成签名时的HTTP头日期字串</param>
        /// <param name="callback">进度条显示设置(如果不需要，则为null)</param>
        /// <param name="check">取消操作设置(如果没有不需要，则为null)</param>
        /// <param name="range">读取范围(如果不需要，则为null)</param>
        /// <returns>对象的大小和MD5码，失败或取消时为null</returns>
        public static GetObjectInfos get_object(string bucketname, string objectname, string sign, string date, DownloadProgressNotify callback = null, BreakCheck check = null, Range range = null)
        {
            // Declared before the try so the finally block can dispose it on every exit, including
            // cancellation and exceptions.
            Request w = null;
            try
            {
                // Connects to OSS_HOST during construction, so a network failure surfaces here and
                // ends in the catch that returns null.
                w = new Request("get", OSS_HOST, bucketname, objectname, null, date);
                if (range != null)
                {
                    // Range(0, 99) sends "bytes=0-99"; the server then answers 206 with a
                    // Content-Length of 100, which bounds the loop below.
                    w.header["Range"] = "bytes=" + range.Bgn + "-" + range.End;
                }
                w.header["Authorization"] = "OSS " + OSS_ACCESS_KEY + ":" + sign;

                // Cancellation is checked before each network step. Returning null here looks the
                // same to the caller as a failed request.
                if (check != null && check())
                    return null;


                w.send_header();


                if (check != null && check())
                    return null;


                // Reads the status line and headers one byte at a time, so the socket is left
                // exactly at the first body byte.
                Response resp = w.recv_resp_header();
                if (!resp.IsSuccess())
                    return null;


                if (check != null && check())
                    return null;


                // A missing Content-Length header converts to 0; the loop below then runs until
                // the server closes the connection.
                long fileSize = Convert.ToInt64(resp.header["Content-Length"]);
                long recv = 0;
                int iBlockIndex = 0;
                // A block is whatever one Receive returned, up to 8192 bytes. The loop ends once
                // Content-Length bytes are in, so a connection kept alive is not waited on, or
                // when the peer closes the connection.
                foreach (byte[] bytes in w.recv_resp_body())
                {
                    if (check != null && check())
                        return null;

                    // recv is cumulative: blocks of 8192, 8192 and 3616 bytes report 8192, 16384
                    // and 20000 against a fileSize of 20000.
                    recv += bytes.Length;
                    // The body reaches the caller only through this callback and the method keeps
                    // none of it, so a caller that wants the data must collect szBuffer here.
                    if (callback != null)
                        callback(iBlockIndex, recv, fileSize, bytes);
                    ++iBlockIndex;
                    if (fileSize > 0 && recv >= fileSize)
                        break;
                }

                // An ETag of "\"ABC123\"" becomes ABC123. Without an ETag header the cast yields
                // null, Regex.Replace throws, and the catch returns null.
                return new GetObjectInfos((int)fileSize, Regex.Replace((string)resp.header["ETag"], @"["" ]", ""));
            }
            catch
            {
                // Any exception from connecting, sending, parsing or the callbacks ends here as
                // null.
                return null;
            }
            finally
            {
                if (w != null) w.dispose();
            }
        }

        /// <summary>
        /// 将本地文件上传到OSS上的指定对象
        /// </summary>
        /// <param name="bucketname">操作bucket的名称</param>
        /// <param name="objectname">操作bucket之下的文件名称</param>
        /// <param name="fullname">本地文件全路径</param>
        /// <param name="sign">验证签名字串</param>
        /// <param name="date">生成签名时的HTTP头日期字串</param>
        /// <param name="callback">进度条显示设置(如果不需要，则为null)</param>
        /// <param name="check">取消操作设置(如果没有不需要，则为null)</param>
        /// <returns>是否成功</returns>	
        public static bool put_object(string bucketname, string objectname, string fullname, string sign, string date, ProgressNotify callback = null, BreakCheck check = null)
        {
            // Both resources are declared before the try so the finally block can release them on
            // every exit path.
            FileStream file_stream = null;
            Request w = null;
            try
            {
                file_stream = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Seeking to the end returns the file length, which becomes Content-Length; the
                // next Seek rewinds the stream for reading.
                long file_size = file_stream.Seek(0, SeekOrigin.End);
                file_stream.Seek(0, SeekOrigin.Begin);


                w = new Request("put", OSS_HOST, bucketname, objectname, null, date);
                w.header["Content-Type"] = "application/octet-stream";
                // The server reads exactly this many body bytes, so the loop must send the whole
                // file before the response is read.
                w.header["Content-Length"] = file_size + "";
                w.header["Authorization"] = "OSS " + OSS_ACCESS_KEY + ":" + sign;

                if (check != null && check())
                    return false;

                w.send_header();

                if (check != null && check())
                    return false;

                byte[] buffer = new byte[8192];
                long send = 0;
                while (true)
                {
                    int read = file_stream.Read(buffer, 0, 8192);
                    if (read <= 0)
                        break;

                    if (check != null && check())
                        return false;

                    // A short send fails the upload. With 8192-byte reads, a 20000-byte file goes
                    // out as 8192, 8192 and 3616 bytes, reporting 8192, 16384 and 20000 of 20000.
                    int written = w.send_body(buffer, read);
                    if (written != read)
                        return false;

                    if (check != null && check())
                        return false;

                    send += written;
                    if (callback != null)
                        callback(send, file_size);
                }

                // Only the status line and headers are read; any response body is left unread when
                // the socket is closed.
                Response resp = w.recv_resp_header();
                if (!resp.IsSuccess())
                    return false;

                return true;
            }
            catch
            {
                // A file that cannot be opened, a connection error or an exception from a callback
                // all end here as false.
                return false;
            }
            finally
            {
                if (w != null) w.dispose();
                if (file_stream != null) file_stream.Close();
            }
        }

        /// <summary>
        /// Does the same upload as the file overload, but reads from an in-memory array. A null
        /// array throws in the MemoryStream constructor and returns false; an empty array sends
        /// Content-Length 0 and never calls the callback.
        /// </summary>
        public static bool put_object(string bucketname, string objectname, byte[] fileData, string sign, string date, ProgressNotify callback = null, BreakCheck check = null)
        {
            MemoryStream mem_stream = null;
            Request w = null;
            try
            {
                mem_stream = new MemoryStream(fileData);
                long fileLength = fileData.Length;

                w = new Request("put", OSS_HOST, bucketname, objectname, null, date);
                w.header["Content-Type"] = "application/octet-stream";
                w.header["Content-Length"] = fileLength + "";
                w.header["Authorization"] = "OSS " + OSS_ACCESS_KEY + ":" + sign;

                if (check != null && check())
                    return false;

                w.send_header();

                if (check != null && check())
                    return false;

                byte[] buffer = new byte[8192];
                long send = 0;
                while (true)
                {
                    int read = mem_stream.Read(buffer, 0, 8192);
                    if (read <= 0)
                        break;

                    if (check != null && check())
                        return false;

                    int written = w.send_body(buffer, read);
                    if (written != read)
                        return false;

                    if (check != null && check())
                        return false;

                    send += written;
                    if (callback != null)
                        callback(send, fileLength);
                }

                // Success depends only on a 2xx status, so any other answer, such as 403, returns
                // false.
                Response resp = w.recv_resp_header();
                if (!resp.IsSuccess())
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (w != null) w.dispose();
                if (mem_stream != null) mem_stream.Close();
            }
        }
        #endregion //封装到请求类内部的对应方法

        #region 使用阿里OSS的请求类
        /// <summary>
        /// One HTTP/1.1 exchange over its own TCP socket. It is used in this order: construct,
        /// send_header, optional send_body calls, recv_resp_header, recv_resp_body for downloads,
        /// then dispose.
        /// </summary>
        private class Request
        {
            /// <summary>
            /// Size of each Receive buffer used to read the body.
            /// </summary>
            const int CHUNK_LENGTH = 8192;

            public string verb;
            public string connect_host;
            public string bucketname;
            public string resource_path;
            public Hashtable header;
            /// <summary>
            /// Path and query for the request line, built once by make_request_url.
            /// </summary>
            public string request_url;
            public Socket sock;

            /// <summary>
            /// Uppercases the verb, fills the Host and Date headers, builds the request URL and
            /// connects at once, so a constructed Request already holds an open socket.
            /// </summary>
            public Request(string verb, string hostname, string bucketname = null, string resource_path = null, Hashtable resource_args = null, string date = null)
            {
                this.verb = verb.ToUpper();
                this.connect_host = hostname;
                this.bucketname = bucketname;
                this.resource_path = resource_path;
                this.header = new Hashtable();

                // Virtual-host style: bucket "photos" on "oss.aliyuncs.com" gives the Host header
                // "photos.oss.aliyuncs.com".
                this.header["Host"] = bucketname == null ? connect_host : bucketname + "." + connect_host;
                // The "R" format gives the RFC 1123 GMT form that HTTP uses. A date supplied by
                // the caller is used as given, so it matches the date that was signed.
                this.header["Date"] = date == null ? string.Format("{0:R}", DateTime.UtcNow) : date;

                this.request_url = make_request_url(resource_path, resource_args);

                this.sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Plain TCP on port 80; Connect resolves the name, and any failure throws out of
                // the constructor.
                this.sock.Connect(this.connect_host, 80);
            }

            /// <summary>
            /// The finalizer closes the socket only if dispose has not already done so.
            /// </summary>
            ~Request()
            {
                dispose();
            }
            public void dispose()
            {
                // Setting sock to null makes later calls, including the finalizer's, do nothing.
                if (this.sock != null)
                {
                    this.sock.Close();
                    this.sock = null;
                }
            }

            /// <summary>
            /// A path of "a/b.png" gives "/a/b.png" and a null path gives "/". Arguments k=v and
            /// f=null add "k=v" and "f", joined by '&amp;' after a '?', in Hashtable enumeration
            /// order and without URL encoding.
            /// </summary>
            private string make_request_url(string rp, Hashtable ra)
            {
                string url = "";

                url += "/";
                url = (rp == null ? url : url + rp);

                if (ra != null && ra.Count > 0)
                {
                    string raStr = "";
                    foreach (DictionaryEntry p in ra)
                    {
                        raStr = raStr + "&" + p.Key.ToString();
                        if (p.Value != null)
                            raStr = raStr + "=" + p.Value.ToString();
                    }
                    // Substring(1) drops the '&' placed before the first pair.
                    raStr = "?" + raStr.Substring(1);

                    url += raStr;
                }
                return url;
            }

            private string canonicalized_oss_headers()
            {
                List<string[]> oss_headers = new List<string[]>();
                foreach (DictionaryEntry df in this.header)
                {
                    if (Regex.IsMatch(df.Key.ToString(), @"^x-oss-(?i-s)"))
                    {
                        oss_headers.Add(new string[] { df.Key.ToString().ToLower(), df.Value.ToString() });
                    }
                }
                oss_headers.Sort();

                {
                    List<string[]> oss_headers_n = new List<string[]>();
                    foreach (string[] header in oss_headers)
                    {
                        List<string> same_key_pairs = new List<string>();
                        foreach (string[] header_n in oss_headers_n)
                        {
                            if (header[0] == header_n[0])
                            {
                                same_key_pairs.Clear();
                                same_key_pairs.AddRange(header_n);
                                break;
                            }
                        }

                        if (same_key_pairs.Count > 0)
                            same_key_pairs[same_key_pairs.Count - 1] += "," + header[header.Length - 1];
                        else
                            oss_headers_n.Add(header);
                    }

                    {
                        List<string> canonicalized_oss_headers = new List<string>();

                        foreach (string[] header in oss_headers_n)
                        {
                            // Both the name and the value are trimmed before being written as
                            // name:value.
                            string key = header[0].Trim();
                            string value = header[header.Length - 1].Trim();
                            canonicalized_oss_headers.Add(string.Format("{0}:{1}", key, value));
                        }
                        // With no x-oss- headers, this single empty entry makes Join return an
                        // empty string.
                        if (canonicalized_oss_headers.Count <= 0)
                            canonicalized_oss_headers.Add("");

                        return string.Join("\n", canonicalized_oss_headers.ToArray());
                    }
                }
            }

            /// <summary>
            /// Returns "/" when there is no bucket; otherwise returns "/bucket/" followed by the
            /// resource path, e.g. "/photos/a/b.png".
            /// </summary>
            private string canonicalized_resource()
            {
                if (this.bucketname == null)
                    return "/";

                return "/" + this.bucketname + "/" + (this.resource_path == null ? "" : this.resource_path);
            }

            /// <summary>
            /// Writes the request line and every header, e.g. "GET /a/b.png HTTP/1.1\r\nHost:
            /// ...\r\n", then a blank line. Header order follows Hashtable enumeration, and the
            /// result tells whether Send accepted all bytes.
            /// </summary>
            public bool send_header()
            {
                string retStr = "";
                retStr += this.verb;
                retStr += " ";
                retStr += this.request_url;
                retStr += " HTTP/1.1\r\n";

                foreach (DictionaryEntry p in this.header)
                {
                    retStr += string.Format("{0}: {1}\r\n", p.Key.ToString(), p.Value.ToString());
                }

                retStr += "\r\n";
                byte[] buffer = Encoding.UTF8.GetBytes(retStr);

                int sent = this.sock.Send(buffer, buffer.Length, SocketFlags.None);
                return sent == buffer.Length;
            }

            /// <summary>
            /// An iLength of 0 means the whole array, so this method cannot send zero bytes; it
            /// returns the count that Send reports.
            /// </summary>
            public int send_body(byte[] data, int iLength = 0)
            {
                if (iLength == 0) iLength = data.Length;
                return sock.Send(data, iLength, SocketFlags.None);
            }

            /// <summary>
            /// Consumes the status line and then the header lines up to the blank line, leaving the
            /// body unread on the socket.
            /// </summary>
            public Response recv_resp_header()
            {
                string[] statusLineAry = read_status_line();
                string http_ver = statusLineAry[0];
                string resp_code = statusLineAry[1];
                string resp_msg = statusLineAry[2];

                Hashtable resp_header = each_response_header();

                return new Response(http_ver, resp_code, resp_msg, resp_header);
            }

            /// <summary>
            /// A lazy iterator: each step blocks in Receive and yields a new array sized to what
            /// arrived. It ends when Receive returns 0 because the peer closed the connection.
            /// </summary>
            public IEnumerable recv_resp_body()
            {
                while (true)
                {
                    byte[] buffer = new byte[CHUNK_LENGTH];
                    int count = sock.Receive(buffer, CHUNK_LENGTH, SocketFlags.None);
                    if (count == 0)
                    {
                        yield break;
                    }
                    else if (count > 0)
                    {
                        byte[] r = new byte[count];
                        Array.Copy(buffer, r, count);
                        yield return r;
                    }
                }
            }

            public byte[] recv_resp_body_data()
            {
                byte[] buffer = new byte[CHUNK_LENGTH];
                int count = 0;
                do
                {
                    count = sock.Receive(buffer);
                }
                while (count > 0);

                return buffer;
            }

            /// <summary>
            /// For "HTTP/1.1 200 OK" the replacement gives "1.1|200|OK", split into ["1.1", "200",
            /// "OK"]. A line that does not match comes back unchanged, usually as a one-element
            /// array, and then recv_resp_header's index 1 throws.
            /// </summary>
            public string[] read_status_line()
            {
                string[] ary = new string[3];
                string resp_code = sock_readLine();

                string t = Regex.Replace(resp_code, @"^HTTP/(?<1>(\d.\d)) (?<2>(\d+)) (?<3>([\S\s]+))", "$1|$2|$3");
                if (t != null) ary = t.Split('|');
                return ary;
            }

            /// <summary>
            /// Reads one byte per Receive so no byte past the line end is consumed. A CR is dropped
            /// and sets a flag, and the LF after it ends the line, which is returned without CR or
            /// LF.
            /// </summary>
            public string sock_readLine()
            {
                byte[] temp = new byte[1];
                int i = 1;
                string sline = "";

                bool r = false;
                while (i > 0)
                {
                    i = sock.Receive(temp);
                    string str = Encoding.UTF8.GetString(temp);

                    if (r && str == "\n")
                        break;

                    if (str == "\r") { r = true; continue; }
                    sline += str;
                }
                return sline;
            }

            /// <summary>
            /// Reads header lines until the blank line that ends the header block, or until a line
            /// without a colon. Each line is split at its first colon, so "Content-Length: 1024"
            /// stores key "Content-Length" with value " 1024".
            /// </summary>
            private Hashtable each_response_header()
            {
                Hashtable resp_hash = new Hashtable();
                while (true)
                {
                    string resp_line = sock_readLine();
                    if (resp_line.Length <= 0 || !Regex.IsMatch(resp_line, @"[\S\s]+:[\S\s]+"))
                        break;

                    string t = Regex.Replace(resp_line, @"(?<1>([\S\s]+?)):(?<2>([\S\s]+))", "${1}|${2}");
                    string[] tt = t.Split('|');
                    // A header name that appears twice keeps only its last value.
                    resp_hash[tt[0]] = tt[1];
                }

                return resp_hash;
            }
        }
        #endregion //使用阿里OSS的请求类
    }
}
