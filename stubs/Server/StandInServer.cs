// Stand-in for the servers SeldeVo talks to, which can't be had here: the sign service
// (o_req_put_sign.php, o_put_notify.php, o_req_get_sign.php), the object storage that MiniOSS
// speaks raw HTTP to, and the resource service (tags, packs, resources, download log, add record).
// One HttpListener answers all three. Objects are stored as files in the folder named at its
// start; signs, packs, resources and counts are kept in memory. No sign-in service is rebuilt:
// sessions are accepted as given.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace SeldeVoServer
{
    public class StandInServer
    {
        const string Bucket = "seldevo";
        public const int PageSize = 20;

        readonly HttpListener listener = new HttpListener();
        readonly string folder;
        readonly JArray tags;
        readonly object gate = new object();
        readonly HashSet<string> signs = new HashSet<string>();                         // "objectname sign" for each PUT allowed
        readonly Dictionary<string, string> uploads = new Dictionary<string, string>(); // upload id -> objectname
        readonly Dictionary<string, string> names = new Dictionary<string, string>();   // file name -> content MD5
        readonly List<JObject> packs = new List<JObject>();
        readonly List<JObject> resources = new List<JObject>();
        public readonly List<string> Records = new List<string>();
        public bool KeepAlive;   // answers keep the connection open, as a real object storage may

        public static void Main(string[] args)
        {
            var server = new StandInServer(args.Length > 0 ? args[0] : "server-data");
            server.Start(args.Length > 1 ? args[1] : "http://*:80/");
            Console.WriteLine("SeldeVo stand-in server: objects in " + Path.GetFullPath(server.folder));
            Thread.Sleep(Timeout.Infinite);
        }

        public StandInServer(string objectFolder)
        {
            folder = objectFolder;
            Directory.CreateDirectory(folder);
            string tagFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.json");
            tags = JArray.Parse(File.ReadAllText(tagFile, Encoding.UTF8));
        }

        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            var loop = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                    }
                    catch
                    {
                    }
                }
            });
            loop.IsBackground = true;
            loop.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        public string ObjectPath(string objectname)
        {
            return Path.Combine(folder, objectname.Replace('/', Path.DirectorySeparatorChar));
        }

        void Handle(HttpListenerContext ctx)
        {
            HttpListenerResponse resp = ctx.Response;
            resp.KeepAlive = KeepAlive;
            try
            {
                string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
                if (path.EndsWith(".php"))
                    Reply(resp, 200, Encoding.UTF8.GetBytes(Api(path, ctx.Request)));
                else if (ctx.Request.HttpMethod == "PUT")
                    PutObject(path, ctx.Request, resp);
                else
                    GetObject(path, ctx.Request, resp);
            }
            catch (Exception e)
            {
                Reply(resp, 500, Encoding.UTF8.GetBytes(e.Message));
            }
            finally
            {
                resp.Close();
            }
        }

        static void Reply(HttpListenerResponse resp, int status, byte[] body)
        {
            resp.StatusCode = status;
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
        }

        #region 签名服务与资源服务

        string Api(string path, HttpListenerRequest req)
        {
            NameValueCollection q = req.QueryString;
            if (req.HttpMethod != "GET")
                q = HttpUtility.ParseQueryString(new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd());
            lock (gate)
            {
                switch (path)
                {
                    case "o_req_put_sign.php": return PutSign(q);
                    case "o_put_notify.php": return PutNotify(q);
                    case "o_req_get_sign.php": return GetSign(q);
                    case "res_get_tags.php": return tags.ToString();
                    case "res_get_packs.php": return PackList(q);
                    case "res_get_res.php": return new JArray(resources.Where(r => (string)r["pid"] == q["pid"])).ToString();
                    case "res_add_pack.php": return AddPack(q);
                    case "res_down_log.php": return DownLog(q);
                    case "res_add_record.php":
                        Records.Add(q["type"] + " " + Unhex(q["name"] ?? "") + " " + q["version"]);
                        return Ok();
                    default: return Refuse(404, "未知的接口。");
                }
            }
        }

        static string Ok()
        {
            return "{\"ret\":\"1\"}";
        }

        static string Refuse(int code, string msg)
        {
            return new JObject { { "ret", "0" }, { "code", code.ToString() }, { "msg", msg } }.ToString();
        }

        static string ObjectName(string md5)
        {
            return md5.Substring(0, Math.Min(2, md5.Length)) + "/" + md5;
        }

        static string Unhex(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(b);
        }

        static JObject Signed(string objectname, string sign)
        {
            return new JObject
            {
                { "ret", "1" }, { "bucketname", Bucket }, { "objectname", objectname },
                { "sign", sign }, { "date", DateTime.UtcNow.ToString("R") }
            };
        }

        string PutSign(NameValueCollection q)
        {
            string md5 = q["content_md5"];
            if (string.IsNullOrEmpty(md5))
                return Refuse(400, "缺少content_md5。");
            if (q["filename"] != null)
                names[Unhex(q["filename"])] = md5;
            string objectname = ObjectName(md5);
            if (File.Exists(ObjectPath(objectname)))
                return "{\"ret\":\"2\"}";
            string sign = Guid.NewGuid().ToString("N");
            string uploadId = Guid.NewGuid().ToString("N");
            signs.Add(objectname + " " + sign);
            uploads[uploadId] = objectname;
            JObject r = Signed(objectname, sign);
            r["upload_id"] = uploadId;
            return r.ToString();
        }

        string PutNotify(NameValueCollection q)
        {
            string objectname;
            if (q["uploadid"] == null || !uploads.TryGetValue(q["uploadid"], out objectname) || !File.Exists(ObjectPath(objectname)))
                return Refuse(404, "没有这次上传。");
            return Ok();
        }

        /// <summary>
        /// op=1: the object uploaded under the file name, or whose MD5 the name is. op=0: the
        /// preview (md51) of resource rid in pack gid. GET needs no sign, so none is recorded.
        /// </summary>
        string GetSign(NameValueCollection q)
        {
            string md5 = null;
            if (q["op"] == "0")
            {
                JObject res = resources.Find(r => (string)r["pid"] == q["gid"] && (string)r["id"] == q["rid"]);
                if (res != null) md5 = (string)res["md51"];
            }
            else if (q["filename"] != null)
            {
                string name = Unhex(q["filename"]);
                if (!names.TryGetValue(name, out md5) && name.Length > 0 && File.Exists(ObjectPath(ObjectName(name))))
                    md5 = name;
            }
            if (string.IsNullOrEmpty(md5))
                return Refuse(404, "文件不存在。");
            return Signed(ObjectName(md5), Guid.NewGuid().ToString("N")).ToString();
        }

        /// <summary>
        /// A type's packs, newest first, a page of PageSize from page 1. A tag is its place in the
        /// type's tag list; 全部 (place 0) takes every pack of the type.
        /// </summary>
        string PackList(NameValueCollection q)
        {
            string type = q["type"];
            int page = q["page"] == null ? 1 : int.Parse(q["page"]);
            string tag = q["tag"] == null ? "全部" : Unhex(q["tag"]);
            int tid = -1;
            foreach (JObject t in tags)
                if (t[type] != null) tid = t[type].Values<string>().ToList().IndexOf(tag);
            var list = packs.Where(p => (string)p["type"] == type && (tid == 0 || p["tids"].Values<int>().Contains(tid)))
                .Reverse().Skip((page - 1) * PageSize).Take(PageSize);
            return new JArray(list).ToString();
        }

        /// <summary>
        /// reslist maps a music file's name to its MD5, or a size folder ("1-预览", "2-原图", ...)
        /// to a table of file name to MD5: a resource for each file name, its md5N from folder N.
        /// </summary>
        string AddPack(NameValueCollection q)
        {
            int type;
            if (string.IsNullOrEmpty(q["name"]))
                return new JObject { { "ret", 0 }, { "msg", "素材包名称不能为空。" } }.ToString();
            if (!int.TryParse(q["type"], out type) || type < 1 || type > 6)
                return new JObject { { "ret", 0 }, { "msg", "素材类型错误。" } }.ToString();
            int packId = packs.Count + 1;
            var byName = new SortedDictionary<string, JObject>(StringComparer.Ordinal);
            JObject reslist = JObject.Parse(q["reslist"] ?? "{}");
            foreach (JProperty p in reslist.Properties())
            {
                if (p.Value.Type == JTokenType.String)
                    Resource(byName, p.Name)["md51"] = p.Value;
                else
                    foreach (JProperty f in ((JObject)p.Value).Properties())
                        Resource(byName, f.Name)["md5" + p.Name[0]] = f.Value;
            }
            foreach (JObject r in byName.Values)
            {
                r["id"] = resources.Count + 1;
                r["pid"] = packId;
                resources.Add(r);
            }
            var tids = new JArray((q["tids"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
            packs.Add(new JObject
            {
                { "id", packId }, { "name", q["name"] }, { "type", type }, { "msg", q["msg"] ?? "" },
                { "picmd5", q["picmd5"] ?? "" }, { "downcount", 0 }, { "rescount", byName.Count }, { "tids", tids }
            });
            return new JObject { { "ret", 1 }, { "lastid", packId } }.ToString();
        }

        static JObject Resource(SortedDictionary<string, JObject> byName, string name)
        {
            JObject r;
            if (!byName.TryGetValue(name, out r))
            {
                r = new JObject { { "rname", name }, { "md51", "" }, { "md52", "" }, { "md53", "" }, { "md54", "" }, { "md55", "" } };
                byName[name] = r;
            }
            return r;
        }

        string DownLog(NameValueCollection q)
        {
            JObject pack = packs.Find(p => (string)p["id"] == q["pid"]);
            if (pack == null)
                return Refuse(404, "素材包不存在。");
            pack["downcount"] = (int)pack["downcount"] + 1;
            return Ok();
        }

        #endregion

        #region 对象存储

        void PutObject(string objectname, HttpListenerRequest req, HttpListenerResponse resp)
        {
            string auth = req.Headers["Authorization"] ?? "";
            bool allowed;
            lock (gate) allowed = signs.Contains(objectname + " " + auth.Substring(auth.LastIndexOf(':') + 1));
            if (!allowed)
            {
                Reply(resp, 403, Encoding.UTF8.GetBytes("SignatureDoesNotMatch"));
                return;
            }
            var body = new MemoryStream();
            req.InputStream.CopyTo(body);
            string file = ObjectPath(objectname);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, body.ToArray());
            resp.AddHeader("ETag", "\"" + Md5(body.ToArray()) + "\"");
            Reply(resp, 200, new byte[0]);
        }

        void GetObject(string objectname, HttpListenerRequest req, HttpListenerResponse resp)
        {
            string file = ObjectPath(objectname);
            if (objectname == "" || !File.Exists(file))
            {
                Reply(resp, 404, Encoding.UTF8.GetBytes("NoSuchKey"));
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            resp.AddHeader("ETag", "\"" + Md5(data) + "\"");
            string range = req.Headers["Range"];
            if (range == null || !range.StartsWith("bytes="))
            {
                Reply(resp, 200, data);
                return;
            }
            // Only the forms bytes=first-last and bytes=first- are read. A suffix range such as
            // bytes=-100 leaves ends[0] empty, so int.Parse throws and Handle answers 500, whereas
            // HTTP range rules give the last 100 bytes. A list such as bytes=0-9,20-29 fails the
            // same way, where a standard server answers it or sends the whole object.
            string[] ends = range.Substring(6).Split('-');
            int bgn = int.Parse(ends[0]);
            int end = Math.Min(ends[1] == "" ? data.Length - 1 : int.Parse(ends[1]), data.Length - 1);
            resp.AddHeader("Content-Range", "bytes " + bgn + "-" + end + "/" + data.Length);
            // A start past the end, such as bytes=200- on a 100-byte object, still gives 206 with
            // an empty body and Content-Range bytes 200-99/100, where HTTP range rules call for
            // 416.
            Reply(resp, 206, data.Skip(bgn).Take(end - bgn + 1).ToArray());
        }

        static string Md5(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
        }

        #endregion
    }
}
