/*
 * Static helpers for HTTP and local files: blocking downloads and a PUT through WebClient and
 * HttpWebRequest with the default credentials, file size and MD5, hex encoding, and
 * JSON-to-Hashtable parsing. Most helpers catch every exception and report failure as null, or as
 * 0 for FileSize, so callers must check the result rather than expect an exception.
 */
using System.Net;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System;
using System.Collections;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace RENVALOR
{
    public static partial class Utils
    {
        /// <summary>
        /// 读取URL
        /// </summary>
        /// <param name="_url">URL地址</param>
        /// <returns>返回对方输出数据</returns>
        public static byte[] FetchUrlRaw(string _url)
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultCredentials;
                // Error statuses from the server throw WebException, so they also come back as
                // null, never as an error body.
                return wc.DownloadData(_url);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 读取URL
        /// </summary>
        /// <param name="_url">URL地址</param>
        /// <returns>返回对方输出数据</returns>
        public static string FetchUrl(string _url)
        {
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultCredentials;
                byte[] b = wc.DownloadData(_url);

                // 去掉BOM头
                if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                {
                    // The UTF-8 BOM (EF BB BF) is cut before decoding so the string does not start
                    // with U+FEFF; a 10-byte body with a BOM decodes its last 7 bytes.
                    byte[] t = new byte[b.Length - 3];
                    Array.Copy(b, 3, t, 0, t.Length);
                    return Encoding.UTF8.GetString(t);
                }

                return Encoding.UTF8.GetString(b);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends data as the whole body of an HTTP PUT and returns the response text re-encoded as
        /// UTF-8 bytes. It returns null when the request fails or the server answers with an error
        /// status.
        /// </summary>
        public static byte[] PutUrl(string url, byte[] data)
        {
            Stream reqStream = null;
            StreamReader sr = null;

            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Method = "PUT";
                req.Credentials = CredentialCache.DefaultCredentials;
                req.ContentLength = data.Length;
                req.ContentType = "application/octet-stream";
                reqStream = req.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                // The request stream is closed before GetResponse so the body declared in
                // ContentLength is complete. Setting it to null keeps the finally block from
                // closing it again.
                reqStream.Close();
                reqStream = null;

                WebResponse resp = req.GetResponse();
                sr = new StreamReader(resp.GetResponseStream());
                // The reader decodes the body as text, and the text is then encoded back into
                // UTF-8 bytes.
                return Encoding.UTF8.GetBytes(sr.ReadToEnd());
            }
            catch (WebException e)
            {
                // An error status comes with its response, which holds the connection until closed.
                if (e.Response != null) e.Response.Close();
                return null;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (sr != null) sr.Close();
                if (reqStream != null) reqStream.Close();
            }
        }

        /// <summary>
        /// 读取URL，以Hash（以JSON做为传输协议）的形式返回数据
        /// </summary>
        /// <param name="_url">URL</param>
        /// <returns>返回对方输出数据</returns>
        public static Hashtable FetchUrlAsHash(string _url)
        {
            // Null when the fetch failed; otherwise the body is parsed as a JSON object.
            string json = FetchUrl(_url);
            return json == null ? null : JsonToHash(json);
        }

        /// <summary>
        /// 获取Local文件的大小
        /// </summary>
        /// <param name="fullname">本地文件全路径名</param>
        /// <returns>文件大小</returns>
        public static long FileSize(string fullname)
        {
            FileStream filestream = null;
            try
            {
                filestream = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.Read);
                // Seeking to the end returns the length. A missing or unreadable file returns 0,
                // the same as an empty file.
                return filestream.Seek(0L, SeekOrigin.End);
            }
            catch (Exception e)
            {
                return 0;
            }
            finally
            {
                if (filestream != null)
                    filestream.Close();
            }
        }

        /// <summary>
        /// 获取Local文件的MD5码
        /// </summary>
        /// <param name="fileName">本地文件名</param>
        /// <returns>MD5</returns>
        public static string MD5(string fileName)
        {
            FileStream filestream = null;
            try
            {
                filestream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                // Hashes the stream from its start; the 16-byte digest becomes 32 lowercase hex
                // characters, and any error returns null.
                byte[] retVal = md5.ComputeHash(filestream);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                    sb.Append(retVal[i].ToString("x2"));

                return sb.ToString();
            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                if (filestream != null)
                    filestream.Close();
            }
        }

        /// <summary>
        /// Gives the same digest as the file overload, for bytes in memory. A null array throws in
        /// the MemoryStream constructor and returns null.
        /// </summary>
        public static string MD5(byte[] bytes)
        {
            try
            {
                MemoryStream ms = new MemoryStream(bytes);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(ms);
                ms.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                    sb.Append(retVal[i].ToString("x2"));

                return sb.ToString();
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 十六进制编码
        /// </summary>
        /// <param name="str">待编码的字串</param>
        /// <returns>编码结果</returns>
        public static string HexEncode(string str)
        {
            // Uppercase hex of the UTF-8 bytes, two digits per byte: "A1" gives "4131", and a
            // non-ASCII character gives two digits for each of its UTF-8 bytes.
            if (str == "") return "";
            string retStr = "";
            byte[] strByte = Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < strByte.Length; ++i)
            {
                retStr += strByte[i].ToString("X2");
            }
            return retStr;
        }

        /// <summary>
        /// 将JSON格式字符串转换为Hashtable
        /// </summary>
        /// <param name="json">JSON格式字符串</param>
        /// <returns>Hashtable</returns>
        public static Hashtable JsonToHash(string json)
        {
            try
            {
                Hashtable h = new Hashtable();
                // A top-level JSON array or scalar fails the JObject cast, and the method returns
                // null.
                JObject jobject = (JObject)JsonConvert.DeserializeObject(json);
                if (jobject == null) return h;
                foreach (JToken token in jobject.AsJEnumerable())
                {
                    var jproperty = (JProperty)token;
                    // Each top-level property is stored under its name, with its value converted
                    // by JPropertyToObj using typeof(string) as the target type.
                    h[jproperty.Name] = JPropertyToObj(jproperty.Value, typeof(string));
                }

                return h;
            }
            catch
            {
                return null;
            }
        }
    }
}
