/*
 * Drives the RENVALOR async tasks and MiniOSS end to end against Env's server. Each test stores or
 * uploads known bytes, runs the task, and compares what comes back byte for byte, or checks the
 * error event and its code. Objects live under their MD5 in a folder named by the hash's first two
 * hex characters, and both Url and the storage checks follow that layout. Tasks report through
 * eventSuccess, eventError and eventProgress handlers that fill locals, and Env.Wait pumps until
 * those locals are set, so the assertions run only after dispatch. Where a task class has an
 * F-suffixed twin, both are run on the same input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using DataStructure;
using RENVALOR;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using RENVALOR.OSS;
using Xunit;

namespace SeldeVo.Tests
{
    /// <summary>
    /// The libraries' transfers against the stand-in server: real bytes in, the same bytes or the
    /// right error out.
    /// </summary>
    public class TransferTests
    {
        public TransferTests()
        {
            Env.Init();
        }

        static string Url(string md5)
        {
            // For an md5 of "ab12…", the URL is DOWN_URL + "ab/ab12…".
            return WebClass.DOWN_URL + md5.Substring(0, 2) + "/" + md5;
        }

        [Fact]
        public void Fetch_text_drops_the_BOM_and_raw_keeps_the_bytes()
        {
            // The UTF-8 BOM EF BB BF is prepended, and the Guid makes the content unique for each
            // run.
            byte[] body = new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes("素材" + Guid.NewGuid())).ToArray();
            string url = Url(Env.Store(body));
            string text = null;
            byte[] raw = null;
            var a = new AsyncFetchurlTask();
            // Without the raw flag a task raises TaskEventFetchurl with text, which must equal the
            // body decoded from offset 3, past the BOM. With the flag it raises
            // TaskEventFetchurlRaw with the untouched bytes.
            a.eventSuccess += t => text = ((TaskEventFetchurl)t).content;
            a.load(url);
            var b = new AsyncFetchurlTaskF();
            b.eventSuccess += t => raw = ((TaskEventFetchurlRaw)t).content;
            b.load(url, true);
            Env.Wait(() => text != null && raw != null);
            Assert.Equal(Encoding.UTF8.GetString(body, 3, body.Length - 3), text);
            Assert.Equal(body, raw);

            // The same two classes, with the modes swapped, must match the first results.
            string textF = null;
            var c = new AsyncFetchurlTaskF();
            c.eventSuccess += t => textF = ((TaskEventFetchurl)t).content;
            c.load(url);
            byte[] rawR = null;
            var d = new AsyncFetchurlTask();
            d.eventSuccess += t => rawR = ((TaskEventFetchurlRaw)t).content;
            d.load(url, true);
            Env.Wait(() => textF != null && rawR != null);
            Assert.Equal(text, textF);
            Assert.Equal(body, rawR);

            // A missing object is a failed fetch.
            TaskEvent err = null, errF = null;
            var e = new AsyncFetchurlTask();
            e.eventError += t => err = t;
            // This is a random name under the 00 folder, never stored.
            e.load(Url("00" + Guid.NewGuid().ToString("N")));
            var f = new AsyncFetchurlTaskF();
            f.eventError += t => errF = t;
            f.load(Url("00" + Guid.NewGuid().ToString("N")), true);
            Env.Wait(() => err != null && errF != null);
            // On failure, the text event's content is the empty string and the raw event's content
            // is null.
            Assert.Equal("", ((TaskEventFetchurl)err).content);
            Assert.Null(((TaskEventFetchurlRaw)errF).content);
        }

        [Fact]
        public void Put_and_post_bodies_reach_the_server_and_its_answer_comes_back()
        {
            // The random suffix keeps the name unique, so the list count below sees only this
            // test's packs.
            var pack = new ResPack { Name = "放送" + Guid.NewGuid().ToString("N").Substring(0, 4), Type = 5, PicMD5 = "" };
            string put = null, post = null;
            var a = new AsyncPuturlTask();
            a.eventSuccess += t => put = Encoding.UTF8.GetString(((TaskEventFetchurlRaw)t).content);
            a.load(pack.getAddPackUrlPart(), pack.getAddPackPars(false, false));
            var b = new AsyncPuturlTaskF();
            b.eventSuccess += t => post = Encoding.UTF8.GetString(((TaskEventFetchurlRaw)t).content);
            // The same pack is added twice, once through each class with different getAddPackPars
            // flags. Each answer is JSON carrying the new row's lastid.
            b.load(pack.getAddPackUrlPart(), pack.getAddPackPars(true, true));
            Env.Wait(() => put != null && post != null);
            int id1 = (int)WebClass.JPropertyToObj(Utils.JsonToHash(put)["lastid"], typeof(int));
            int id2 = (int)WebClass.JPropertyToObj(Utils.JsonToHash(post)["lastid"], typeof(int));
            Assert.NotEqual(id1, id2);
            string list = Utils.FetchUrl(WebClass.getPackListStr(5, "全部", 1));
            // Splitting on the name yields occurrences + 1 pieces, so 2 means both adds appear in
            // the list.
            Assert.Equal(2, list.Split(new[] { pack.Name }, StringSplitOptions.None).Length - 1);

            // A refused post answers ret 0 with the server's message.
            string refused = null;
            var c = new AsyncPuturlTaskF();
            c.eventSuccess += t => refused = Encoding.UTF8.GetString(((TaskEventFetchurlRaw)t).content);
            // A pack with no name still raises eventSuccess. The refusal is carried in the JSON
            // body as ret "0" plus msg.
            c.load(pack.getAddPackUrlPart(), new ResPack { Type = 5 }.getAddPackPars(true, true));
            bool failed = false;
            var d = new AsyncPuturlTaskF();
            d.eventError += t => failed = true;
            // Nothing listens on port 1, so this post fails to connect and raises eventError
            // instead.
            d.load("http://127.0.0.1:1/res_add_pack.php", pack.getAddPackPars(true, true));
            Env.Wait(() => refused != null && failed);
            Assert.Equal("0", Utils.JsonToHash(refused)["ret"]);
            Assert.Equal("素材包名称不能为空。", Utils.JsonToHash(refused)["msg"]);
        }

        /// <summary>
        /// Collects one upload's events. Size stays -1 until success, so Done means either a
        /// success or an error has been dispatched.
        /// </summary>
        class Upload
        {
            public List<long> Progress = new List<long>();
            public long Size = -1;
            public TaskEventError Error;

            public Upload(AsyncUploadTask t)
            {
                t.eventProgress += e => Progress.Add(((TaskEventUploadProgress)e).CurrValue);
                t.eventSuccess += e => Size = ((TaskEventUploadSuccess)e).FileSize;
                t.eventError += e => Error = (TaskEventError)e;
            }

            /// <summary>
            /// This is the same wiring for the F task, whose events have the same types.
            /// </summary>
            public Upload(AsyncUploadTaskF t)
            {
                t.eventProgress += e => Progress.Add(((TaskEventUploadProgress)e).CurrValue);
                t.eventSuccess += e => Size = ((TaskEventUploadSuccess)e).FileSize;
                t.eventError += e => Error = (TaskEventError)e;
            }

            public bool Done
            {
                get { return Size >= 0 || Error != null; }
            }
        }

        [Fact]
        public void Uploads_store_the_object_under_its_MD5_and_a_second_one_sends_nothing()
        {
            string dir = Env.Dir("upload");
            byte[] data = Env.RandomBytes(20000);
            string file = Path.Combine(dir, "a.bin");
            File.WriteAllBytes(file, data);

            var t1 = new AsyncUploadTask();
            var u1 = new Upload(t1);
            // Progress is expected to report cumulative bytes at each 8192-byte step, so 20000
            // bytes give 8192, 16384 and then 20000.
            t1.upload("s1", file, "a.bin", true);
            Env.Wait(() => u1.Done);
            Assert.Equal(20000, u1.Size);
            Assert.Equal(new long[] { 8192, 16384, 20000 }, u1.Progress);
            Assert.Equal(data, Env.Stored(Utils.MD5(data)));

            var t2 = new AsyncUploadTask();
            var u2 = new Upload(t2);
            // The same content goes up under another name. The object already exists under its
            // MD5, so success arrives with the full size and no progress events.
            t2.upload("s1", file, "copy.bin", false);
            Env.Wait(() => u2.Done);
            Assert.Equal(20000, u2.Size);
            Assert.Empty(u2.Progress);

            byte[] bytes = Env.RandomBytes(100);
            var t3 = new AsyncUploadTask();
            var u3 = new Upload(t3);
            // t3 uploads from a byte array, t4 from a path with only the name argument, and t5
            // through uploadF. All three run at once.
            t3.upload("s1", bytes, "b.bin", true);
            string quick = Path.Combine(dir, "c.bin");
            File.WriteAllBytes(quick, Env.RandomBytes(300));
            var t4 = new AsyncUploadTask();
            var u4 = new Upload(t4);
            t4.upload("s1", quick);
            string fileF = Path.Combine(dir, "d.bin");
            File.WriteAllBytes(fileF, Env.RandomBytes(9000));
            var t5 = new AsyncUploadTaskF();
            var u5 = new Upload(t5);
            t5.uploadF(fileF);
            Env.Wait(() => u3.Done && u4.Done && u5.Done);
            Assert.Equal(100, u3.Size);
            Assert.Equal(300, u4.Size);
            // 9000 bytes give one full 8192 step and then 9000.
            Assert.Equal(new long[] { 8192, 9000 }, u5.Progress);
            Assert.Equal(bytes, Env.Stored(Utils.MD5(bytes)));
            Assert.Equal(File.ReadAllBytes(quick), Env.Stored(Utils.MD5(quick)));
            Assert.Equal(File.ReadAllBytes(fileF), Env.Stored(Utils.MD5(fileF)));
        }

        [Fact]
        public void Download_blocks_in_order_rebuild_the_file_by_name_and_by_pack()
        {
            ResPack pack = Env.PicturePack(1, 1);
            byte[] big = Env.RandomBytes(30000);
            string name = "big" + Guid.NewGuid().ToString("N") + ".bin";
            var up = new AsyncUploadTask();
            var u = new Upload(up);
            up.upload("s", big, name, true);
            Env.Wait(() => u.Done);

            // Keying by BlockIndex concatenates blocks in index order whatever order they arrive
            // in, and Add throws on a repeated index.
            var blocks = new SortedDictionary<long, byte[]>();
            TaskEventDownloadSuccess ok = null;
            var d = new AsyncDownloadTask();
            d.eventProgress += t => blocks.Add(((TaskEventDownloadProgress)t).BlockIndex, ((TaskEventDownloadProgress)t).Buffer);
            d.eventSuccess += t => ok = (TaskEventDownloadSuccess)t;
            d.load("s", name, true);
            Env.Wait(() => ok != null);
            Assert.Equal(big, blocks.Values.SelectMany(b => b).ToArray());
            // MaxValue is the total size, and MD5 is the hash of the whole file.
            Assert.Equal(30000, ok.MaxValue);
            Assert.Equal(Utils.MD5(big), ok.MD5);

            // By pack and resource: the resource's preview object.
            string res = Utils.FetchUrl(WebClass.getResListByPidStr(pack.Id));
            var row = Newtonsoft.Json.Linq.JArray.Parse(res)[0];
            var parts = new List<byte>();
            TaskEventDownloadSuccess ok2 = null;
            var d2 = new AsyncDownloadTask();
            d2.eventProgress += t => parts.AddRange(((TaskEventDownloadProgress)t).Buffer);
            d2.eventSuccess += t => ok2 = (TaskEventDownloadSuccess)t;
            // This overload takes the pack id and resource id instead of a name, and downloads the
            // object named in the resource's md51.
            d2.load("s", (uint)pack.Id, (string)row["id"]);
            Env.Wait(() => ok2 != null);
            Assert.Equal((string)row["md51"], ok2.MD5);
            Assert.Equal(Env.Stored((string)row["md51"]), parts.ToArray());
        }

        [Fact]
        public void Cache_load_goes_to_the_network_once_then_answers_from_ResCache()
        {
            byte[] png = Env.Png(30, 20);
            string name = "pic" + Guid.NewGuid().ToString("N") + ".png";
            var up = new AsyncUploadTask();
            var u = new Upload(up);
            up.upload("s", png, name, true);
            Env.Wait(() => u.Done);
            string md5 = Utils.MD5(png);

            System.Drawing.Image img = null;
            var c1 = new AsyncCacheTask();
            c1.eventSuccess += t => img = ((TaskEventCacheSuccess)t).content;
            c1.load("s", md5, name, true);
            Env.Wait(() => img != null);
            Assert.Equal(30, img.Width);

            // The object leaves storage: only the cache can answer now.
            File.Delete(Env.Server.ObjectPath(md5.Substring(0, 2) + "/" + md5));
            byte[] raw = null;
            var c2 = new AsyncCacheTask();
            c2.eventSuccess += t => raw = ((TaskEventFetchurlRaw)t).content;
            // The final true asks for raw bytes, so the event is TaskEventFetchurlRaw, and its
            // bytes must equal the uploaded PNG.
            c2.load("s", md5, 1, "1", true);
            Env.Wait(() => raw != null);
            Assert.Equal(png, raw);

            // By pack and resource, raw, through the network.
            ResPack pack = Env.PicturePack(1, 1);
            var row = Newtonsoft.Json.Linq.JArray.Parse(Utils.FetchUrl(WebClass.getResListByPidStr(pack.Id)))[0];
            byte[] raw2 = null;
            var c3 = new AsyncCacheTask();
            c3.eventSuccess += t => raw2 = ((TaskEventFetchurlRaw)t).content;
            // This pack is new to this test, so its md51 object comes through the network rather
            // than from anything cached above.
            c3.load("s", (string)row["md51"], (uint)pack.Id, (string)row["id"], true);
            Env.Wait(() => raw2 != null);
            Assert.Equal(Env.Stored((string)row["md51"]), raw2);
        }

        [Fact]
        public void MiniOSS_reads_a_range_and_puts_from_a_file_and_from_bytes()
        {
            byte[] data = Env.RandomBytes(1000);
            string md5 = Env.Store(data);
            var got = new List<byte>();
            // Range(100, 199) is inclusive: it covers 100 bytes, data[100] through data[199], and
            // FileSize reports that length.
            MiniOSS.GetObjectInfos gi = MiniOSS.get_object("seldevo", md5.Substring(0, 2) + "/" + md5, "", null,
                (i, cur, max, buf) => got.AddRange(buf), null, new MiniOSS.Range(100, 199));
            Assert.Equal(100, gi.FileSize);
            Assert.Equal(data.Skip(100).Take(100), got);

            // A server that keeps the connection open: the body ends at its Content-Length.
            Env.Server.KeepAlive = true;
            try
            {
                got.Clear();
                // The 3-second bound fails the test if the read waits on the open connection
                // instead of stopping at Content-Length.
                var sw = System.Diagnostics.Stopwatch.StartNew();
                gi = MiniOSS.get_object("seldevo", md5.Substring(0, 2) + "/" + md5, "", null, (i, cur, max, buf) => got.AddRange(buf));
                Assert.True(sw.ElapsedMilliseconds < 3000, sw.ElapsedMilliseconds + " ms");
                Assert.Equal(data, got);
                // Without a range, the whole object is read and its MD5 is reported.
                Assert.Equal(md5, gi.MD5);
            }
            finally
            {
                Env.Server.KeepAlive = false;
            }

            string file = Path.Combine(Env.Dir("oss"), "f.bin");
            File.WriteAllBytes(file, Env.RandomBytes(17000));
            string fmd5 = Utils.MD5(file);
            // Asks the sign service for a put sign for this MD5. The reply supplies the bucket,
            // object name, sign and date.
            Hashtable ht = Utils.FetchUrlAsHash(Env.Api + "o_req_put_sign.php?content_md5=" + fmd5);
            var sent = new List<long>();
            Assert.True(MiniOSS.put_object((string)ht["bucketname"], (string)ht["objectname"], file, (string)ht["sign"], (string)ht["date"], (c, m) => sent.Add(c)));
            // 17000 bytes give cumulative reports at 8192, 16384 and 17000.
            Assert.Equal(new long[] { 8192, 16384, 17000 }, sent);
            Assert.Equal(File.ReadAllBytes(file), Env.Stored(fmd5));

            // A sign issued for another object is refused.
            byte[] other = Env.RandomBytes(10);
            // The same sign and date, used for another object name and other bytes, must fail and
            // store nothing.
            Assert.False(MiniOSS.put_object("seldevo", Utils.MD5(other).Substring(0, 2) + "/" + Utils.MD5(other), other, (string)ht["sign"], (string)ht["date"]));
            Assert.Null(Env.Stored(Utils.MD5(other)));
        }

        [Fact]
        public void Errors_unreachable_refused_missing_and_stopped()
        {
            // Refused: nothing is known under that name; the server's code and msg come through.
            TaskEventError refused = null, missing = null, unreachable = null;
            var d1 = new AsyncDownloadTask();
            d1.eventError += t => refused = (TaskEventError)t;
            // This name was never signed, so the error carries the server's 404 and its message.
            d1.load("s", "none" + Guid.NewGuid().ToString("N"), true);
            // Missing: the name was signed for upload, but nothing was stored under it.
            string name = "never" + Guid.NewGuid().ToString("N");
            // Signing a name for upload makes it known without storing anything, and the MD5 in
            // the request is random.
            Utils.FetchUrl(Env.Api + "o_req_put_sign.php?content_md5=" + Guid.NewGuid().ToString("N") + "&filename=" + Utils.HexEncode(name));
            var d2 = new AsyncDownloadTask();
            d2.eventError += t => missing = (TaskEventError)t;
            d2.load("s", name, true);
            Env.Wait(() => refused != null && missing != null);
            Assert.Equal(404, refused.ErrCode);
            Assert.Equal("文件不存在。", refused.ErrMsg);
            // A name that is known but has no stored object gives the library's own ERR_DOWNFILE
            // rather than a server code.
            Assert.Equal((int)TaskErrorCode.ERR_DOWNFILE, missing.ErrCode);

            // Unreachable: no server at the API address.
            MiniOSS.API_BASE_URL = "http://127.0.0.1:1/";
            try
            {
                var up = new AsyncUploadTaskF();
                up.eventError += t => unreachable = (TaskEventError)t;
                // Any existing file will do, since the upload fails at the sign request.
                up.uploadF(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.json"));
                Env.Wait(() => unreachable != null);
            }
            finally
            {
                MiniOSS.API_BASE_URL = Env.Api;
            }
            Assert.Equal((int)TaskErrorCode.ERR_CONNECT_SERVER, unreachable.ErrCode);

            // Stopped before the worker runs: no event at all.
            var gate = new ManualResetEvent(false);
            // Three tasks that block on the gate are queued first. The two loads below wait behind
            // them, so stop() runs before their work starts.
            for (int i = 0; i < 3; i++)
                AsyncTaskManager.Instance().AddTask(s => gate.WaitOne(), null);
            int events = 0;
            var c = new AsyncCacheTaskF();
            c.eventSuccess += t => events++;
            c.eventError += t => events++;
            // stop() comes right after load, and neither event may arrive, even though this name
            // and the URL below would fail.
            c.load(Utils.HexEncode("none"), false, false);
            c.stop();
            var f = new AsyncFetchurlTask();
            f.eventError += t => events++;
            f.load("http://127.0.0.1:1/");
            f.stop();
            gate.Set();
            // After the gate opens, 500 ms of pumping would dispatch any event the stopped tasks
            // raised, and none may arrive.
            Env.Pump(500);
            Assert.Equal(0, events);
        }
    }
}
