using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataStructure;
using RENVALOR;
using RENVALOR.OSS;
using SeldeVo.Root;
using SeldeVoServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeldeVo.Tests
{
    /// <summary>
    /// What every test shares, as the program's start sets it up: the types, the task manager
    /// (handle zero, events drained here), and the stand-in server on this machine.
    /// </summary>
    public static class Env
    {
        public const string Api = "http://127.0.0.1/";
        public static StandInServer Server;
        public static string Root;

        static Env()
        {
            Root = Path.Combine(Path.GetTempPath(), "seldevo-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            TempVar.initType();
            AsyncTaskManager.Instance().InitFromMainHandle(3, 0, IntPtr.Zero, Api);
            MiniOSS.OSS_HOST = "127.0.0.1";
            Server = new StandInServer(Path.Combine(Root, "objects"));
            Server.Start("http://*:80/");
        }

        public static void Init()
        {
        }

        /// <summary>
        /// Drains the task events and pumps window messages until cond holds.
        /// </summary>
        public static void Wait(Func<bool> cond, int ms = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("condition not met");
                AsyncTaskManager.Instance().DispatchAll();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            Wait(() => sw.ElapsedMilliseconds >= ms, ms + 5000);
        }

        public static byte[] RandomBytes(int n)
        {
            var b = new byte[n];
            new Random().NextBytes(b);
            return b;
        }

        public static string Dir(string name)
        {
            string dir = Path.Combine(Root, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A picture with a random colour, so its MD5 is new in every run.
        /// </summary>
        public static byte[] Png(int w = 64, int h = 48)
        {
            var rnd = new Random();
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
                bmp.SetPixel(0, 0, Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Stores bytes as the sign service and object storage take them; gives their MD5.
        /// </summary>
        public static string Store(byte[] data)
        {
            string md5 = Utils.MD5(data);
            Hashtable ht = Utils.FetchUrlAsHash(Api + "o_req_put_sign.php?content_md5=" + md5);
            if ((string)ht["ret"] == "1")
                Assert.True(MiniOSS.put_object((string)ht["bucketname"], (string)ht["objectname"], data, (string)ht["sign"], (string)ht["date"]));
            return md5;
        }

        public static byte[] Stored(string md5)
        {
            string file = Server.ObjectPath(md5.Substring(0, 2) + "/" + md5);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        /// <summary>
        /// Posts a pack to the resource service as the upload screen does; gives its id.
        /// </summary>
        public static int PostPack(ResPack pack)
        {
            byte[] answer = new WebClient().UploadData(pack.getAddPackUrlPart(), pack.getAddPackPars(true, true));
            Hashtable h = Utils.JsonToHash(Encoding.UTF8.GetString(answer));
            Assert.Equal("1", h["ret"]);
            return int.Parse((string)h["lastid"]);
        }

        /// <summary>
        /// A picture pack of type whose n pictures are stored: each file in 1-预览, 2-原图 and 4-540P.
        /// </summary>
        public static ResPack PicturePack(int type, int n, params int[] tids)
        {
            var files = new Hashtable();
            for (int i = 0; i < n; i++)
                files["p" + i + ".png"] = Store(Png());
            var pack = new ResPack { Name = "图包" + Guid.NewGuid().ToString("N").Substring(0, 4), Type = type, PicMD5 = Store(Png()) };
            pack.ResList = new Hashtable { { "1-预览", files }, { "2-原图", files }, { "4-540P", files }, { "3-720P", new Hashtable() } };
            pack.TidList = tids.ToList();
            pack.Id = PostPack(pack);
            return pack;
        }

        public static ResPack MusicPack(int type, params string[] names)
        {
            var pack = new ResPack { Name = "曲包" + Guid.NewGuid().ToString("N").Substring(0, 4), Type = type, PicMD5 = Store(Png()) };
            foreach (string n in names)
                pack.ResList[n] = Store(Encoding.ASCII.GetBytes("ID3").Concat(RandomBytes(3000)).ToArray());
            pack.TidList = new List<int> { 0 };
            pack.Id = PostPack(pack);
            return pack;
        }

        public static object Private(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static void Move(Control c, int x, int y)
        {
            Call(c, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
        }

        /// <summary>
        /// Moves the pointer to (x, y) of a control and presses there, as a user's click does.
        /// </summary>
        public static void Click(Control c, int x, int y)
        {
            Move(c, x, y);
            Call(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Call(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }
    }

    /// <summary>
    /// Answers the modal windows the program opens, as a user would: message boxes and the
    /// download dialog are read and closed, the folder dialog is given Folder, a file dialog is
    /// cancelled, and a form of another kind is handed to OnForm.
    /// </summary>
    public class Modals : IDisposable
    {
        public List<string> Texts = new List<string>();
        public string Folder;
        public Action<Form> OnForm;
        public int FolderAsked;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly HashSet<Form> Seen = new HashSet<Form>();

        public Modals()
        {
            timer.Tick += tick;
            timer.Start();
        }

        void tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || !Seen.Add(f)) continue;
                string kind = f.GetType().Name;
                if (kind == "MessageBoxForm")
                {
                    Texts.Add((string)Env.Private(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
                else if (kind == "DialogForm" && f.GetType().Namespace != "SeldeVo")
                {
                    var dialog = Env.Private(f, "owner") as FolderBrowserDialog;
                    if (dialog != null)
                    {
                        FolderAsked++;
                        dialog.SelectedPath = Folder;
                    }
                    f.DialogResult = dialog == null || Folder == null ? DialogResult.Cancel : DialogResult.OK;
                }
                else if (f is SeldeVo.DialogForm)
                {
                    Texts.Add(((SeldeVo.DialogForm)f).lblPath.Text);
                    f.Close();
                }
                else if (OnForm != null)
                {
                    OnForm(f);
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
