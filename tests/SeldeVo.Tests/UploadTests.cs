/*
 * Runs UserUpForm as a user would: it sets a folder path, ticks a tag and clicks OK, then reads
 * the message boxes that Modals collects. Afterwards it checks through the server's list queries
 * what was stored. The form's category index decides which pack type the lists are queried with: 0
 * gives type 1 and 2 gives type 3 in these tests. Open, Resources and FindPack wrap the form setup
 * and the JSON list queries. The refusal cases also check that the form re-enables its inputs and
 * creates no folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataStructure;
using Newtonsoft.Json.Linq;
using RENVALOR;
using RENVALOR.OSS;
using Xunit;

namespace SeldeVo.Tests
{
    /// <summary>
    /// The upload screen, from a folder on disk to the pack in the main window.
    /// </summary>
    public class UploadTests
    {
        /// <summary>
        /// This is the message the form shows on success, and it is compared exactly.
        /// </summary>
        const string Success = "上传成功！24小时内审核，请等待。";

        public UploadTests()
        {
            Env.Init();
        }

        static UserUpForm Open(int category)
        {
            var form = new UserUpForm();
            form.Show();
            // Waits for the tag list to fill before choosing a category, so each test starts from
            // a loaded screen.
            Env.Wait(() => form.TagList.Items.Count > 0);
            form.cboCate.SelectedIndex = category;
            return form;
        }

        static JArray Resources(int packId)
        {
            return JArray.Parse(Utils.FetchUrl(WebClass.getResListByPidStr(packId)));
        }

        static JObject FindPack(int type, string name, string tag = "全部")
        {
            // Returns the first listed pack whose name matches exactly, or null if there is none.
            return JArray.Parse(Utils.FetchUrl(WebClass.getPackListStr(type, tag, 1))).Cast<JObject>().FirstOrDefault(p => (string)p["name"] == name);
        }

        [Fact]
        public void A_folder_of_pictures_goes_up_and_shows_in_the_main_window()
        {
            string dir = Env.Dir("风景");
            var originals = new Dictionary<string, byte[]>();
            for (int i = 1; i <= 3; i++)
            {
                originals["p" + i + ".png"] = Env.Png(80 + i, 60);
                File.WriteAllBytes(Path.Combine(dir, "p" + i + ".png"), originals["p" + i + ".png"]);
            }
            string name = Path.GetFileName(dir);
            using (var modals = new Modals())
            using (UserUpForm form = Open(0))
            {
                // Setting the path fills the pack name from the folder name.
                form.txtPath.Text = dir;
                Assert.Equal(name, form.txtPackName.Text);
                Assert.Equal("风景", form.TagList.Items[0].ToString());
                form.TagList.SetItemChecked(0, true);
                form.btnOK.PerformClick();
                // The upload runs asynchronously, so the test waits for the message box as the
                // sign that it finished.
                Env.Wait(() => modals.Texts.Count > 0);
                Assert.Equal(new[] { Success }, modals.Texts);
                // A successful upload clears the path field.
                Assert.Equal("", form.txtPath.Text);
            }

            JObject pack = FindPack(1, name);
            Assert.NotNull(pack);
            Assert.NotNull(FindPack(1, name, "风景")); // the ticked tag goes up with the pack
            Assert.Null(FindPack(1, name, "室内"));
            Assert.Equal(3, (int)pack["rescount"]);
            JArray res = Resources((int)pack["id"]);
            // The resources come back with their original file names, in this order.
            Assert.Equal(new[] { "p1.png", "p2.png", "p3.png" }, res.Select(r => (string)r["rname"]));
            foreach (JObject r in res)
            {
                byte[] original = originals[(string)r["rname"]];
                // md51, md52 and md54 each point at the unchanged picture bytes, while md53 is
                // empty for pictures.
                foreach (string key in new[] { "md51", "md52", "md54" })
                    Assert.Equal(original, Env.Stored((string)r[key]));
                Assert.Equal("", (string)r["md53"]);
            }
            // The server records the pack type, the name and the tool's version for this upload.
            Assert.Contains("1 " + name + " " + ToolClass.ToolVersion, Env.Server.Records);

            // The new pack opens in the main window with its pictures.
            using (var main = new Main())
            {
                main.Show();
                main.function.selectType(1);
                Env.Wait(() => main.pack1.Items.Cast<ListViewItem>().Any(i => i.Text == name));
                main.function.openPack((ResPack)main.pack1.Items.Cast<ListViewItem>().First(i => i.Text == name).Tag, null);
                // The main window lists the pack under type 1, and opening it shows its three
                // pictures.
                Env.Wait(() => main.resourcePanel1.resourcesP1.Items.Count == 3);
            }
        }

        [Fact]
        public void A_folder_of_music_goes_up_with_the_default_preview()
        {
            string dir = Env.Dir("雨夜");
            var songs = new[] { "雨,声.mp3", "风.mp3" };
            foreach (string s in songs)
                File.WriteAllBytes(Path.Combine(dir, s), Encoding.ASCII.GetBytes("ID3").Concat(Env.RandomBytes(5000)).ToArray());
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "not uploaded");
            string second = Env.Dir("晴");
            // This second folder is used after the success, to show that the preview choice does
            // not carry over to the cleared screen.
            File.WriteAllBytes(Path.Combine(second, "晴.mp3"), Env.RandomBytes(5000));
            using (var modals = new Modals())
            using (UserUpForm form = Open(2))
            {
                // Category 2 shows the preview panel, and ticking the default choice puts a
                // picture in it.
                Assert.True(form.panelPre.Visible);
                form.txtPath.Text = dir;
                form.chbDefault.Checked = true;
                Assert.NotNull(form.picPre.Image);
                form.TagList.SetItemChecked(1, true);

                // With the sign service out of reach the files are tried a few times, then the
                // screen says so and may be used again.
                MiniOSS.API_BASE_URL = "http://127.0.0.1:1/";
                try
                {
                    form.btnOK.PerformClick();
                    Env.Wait(() => modals.Texts.Count > 0);
                }
                finally
                {
                    MiniOSS.API_BASE_URL = Env.Api;
                }
                // The failure leaves the form usable, so the same click can be made again.
                Assert.Equal("上传失败！请重试。", modals.Texts[0]);
                Assert.True(form.btnOK.Enabled && form.txtPath.Enabled);
                modals.Texts.Clear();
                Env.Pump(500); // the last tries come back

                form.btnOK.PerformClick();
                Env.Wait(() => modals.Texts.Count > 0);
                Assert.Equal(new[] { Success }, modals.Texts);

                // The cleared screen asks the next folder for its own preview.
                form.txtPath.Text = second;
                form.btnOK.PerformClick();
                Env.Wait(() => modals.Texts.Count > 1);
                Assert.Equal("请设置素材预览图~", modals.Texts[1]);
            }
            Assert.Null(FindPack(3, Path.GetFileName(second)));
            // The default preview is written into the folder as Default.jpg and uploaded, and the
            // pack's picmd5 is its hash.
            Assert.True(File.Exists(Path.Combine(dir, "Default.jpg")));
            JObject pack = FindPack(3, Path.GetFileName(dir));
            Assert.Equal(Utils.MD5(Path.Combine(dir, "Default.jpg")), (string)pack["picmd5"]);
            Assert.NotNull(Env.Stored((string)pack["picmd5"]));
            JArray res = Resources((int)pack["id"]);
            // The comma is removed from "雨,声.mp3" in the stored name, and the ordinal sort fixes
            // the order for the comparison.
            Assert.Equal(new[] { "雨声.mp3", "风.mp3" }, res.Select(r => (string)r["rname"]).OrderBy(n => n, StringComparer.Ordinal));
            foreach (JObject r in res)
            {
                // Maps a stored name back to its file on disk, comma and all.
                string file = Path.Combine(dir, (string)r["rname"] == "雨声.mp3" ? "雨,声.mp3" : "风.mp3");
                Assert.Equal(File.ReadAllBytes(file), Env.Stored((string)r["md51"]));
            }
        }

        [Fact]
        public void The_screen_refuses_what_it_checks()
        {
            using (var modals = new Modals())
            {
                // No folder, no tag, no preview picture, on the screen as it opens.
                using (UserUpForm form = Open(2))
                {
                    form.btnOK.PerformClick();
                    form.txtPath.Text = Env.Dir("music");
                    form.btnOK.PerformClick();
                    form.TagList.SetItemChecked(0, true);
                    form.btnOK.PerformClick();
                    Env.Wait(() => modals.Texts.Count == 3);
                    // The checks run in this order: path, then tag, then preview, with one message
                    // per click.
                    Assert.Equal(new[] { "请选择上传素材路径~", "请选择素材分类~", "请设置素材预览图~" }, modals.Texts);
                }

                // More than 20 files.
                string many = Env.Dir("many");
                for (int i = 0; i < 21; i++)
                    File.WriteAllBytes(Path.Combine(many, i + ".png"), Env.Png(4, 4));
                using (UserUpForm form = Open(0))
                {
                    form.txtPath.Text = many;
                    form.TagList.SetItemChecked(0, true);
                    form.btnOK.PerformClick();
                    // 21 files is one over the limit of 20.
                    Env.Wait(() => modals.Texts.Count == 4);
                    Assert.True(form.btnOK.Enabled && form.txtPath.Enabled);
                }
                Assert.Equal("上传文件数大于20，请修改后重新上传。", modals.Texts[3]);
                // The refusal leaves no subfolder inside the chosen folder.
                Assert.Empty(Directory.GetDirectories(many));

                // A 立绘 that isn't png.
                string jpg = Env.Dir("jpg");
                File.WriteAllBytes(Path.Combine(jpg, "a.png"), Env.Png(4, 4));
                File.WriteAllBytes(Path.Combine(jpg, "b.jpg"), Env.Png(4, 4));
                using (UserUpForm form = Open(1))
                {
                    form.txtPath.Text = jpg;
                    form.TagList.SetItemChecked(0, true);
                    form.btnOK.PerformClick();
                    // Category 1 refuses the folder because of b.jpg, even though that file's
                    // bytes are PNG like a.png's.
                    Env.Wait(() => modals.Texts.Count == 5);
                    Assert.True(form.btnOK.Enabled && form.txtPath.Enabled);
                }
                Assert.StartsWith("您提供的立绘素材不是png格式", modals.Texts[4]);
                Assert.Empty(Directory.GetDirectories(jpg));
            }
        }
    }
}
