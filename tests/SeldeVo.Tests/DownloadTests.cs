/*
 * Drives downloads from the main window against the local server: single music files through the
 * grid's download cells, and whole packs through the all button and DownForm. A Modals instance,
 * created before the window, answers every modal window on a 50 ms timer, recording message texts
 * and folder prompts, so that blocking calls such as btnAll.PerformClick can return. Saved files
 * are compared byte for byte with Env.Stored, and DownCount reads the pack's download counter from
 * the server's list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataStructure;
using Newtonsoft.Json.Linq;
using RENVALOR;
using SeldeVo.Controls;
using SeldeVo.Root;
using Xunit;

namespace SeldeVo.Tests
{
    /// <summary>
    /// Downloads from the main window: one music file, and a whole pack through DownForm.
    /// </summary>
    public class DownloadTests
    {
        public DownloadTests()
        {
            Env.Init();
        }

        static Main OpenPack(ResPack pack)
        {
            var main = new Main();
            main.Show();
            main.function.selectType(pack.Type);
            OpenPack(main, pack);
            return main;
        }

        static void OpenPack(Main main, ResPack pack)
        {
            Env.Wait(() => main.pack1.Items.Cast<ListViewItem>().Any(i => i.Text == pack.Name));
            // The Tag of the list item is opened, so the pack is the one the program read back
            // from the server.
            main.function.openPack((ResPack)main.pack1.Items.Cast<ListViewItem>().First(i => i.Text == pack.Name).Tag, null);
        }

        static int DownCount(ResPack pack)
        {
            // Only the first page of the type's list is searched; the pack is found there because
            // newest packs come first.
            return (int)JArray.Parse(Utils.FetchUrl(WebClass.getPackListStr(pack.Type, "全部", 1))).First(p => (int)p["id"] == pack.Id)["downcount"];
        }

        /// <summary>
        /// A music pack whose file named missing is not in the object storage.
        /// </summary>
        static ResPack MusicPackMissing(int type, string missing, params string[] names)
        {
            // The missing file is added last, so it is the row after all the given names.
            ResPack pack = Env.MusicPack(type, names.Concat(new[] { missing }).ToArray());
            string md5 = (string)pack.ResList[missing];
            // Objects are kept under the MD5's first two characters, so deleting this path leaves
            // the file unobtainable.
            File.Delete(Env.Server.ObjectPath(md5.Substring(0, 2) + "/" + md5));
            return pack;
        }

        [Fact]
        public void Download_of_one_music_file_asks_for_the_folder_once_logs_and_saves_it()
        {
            ResPack pack = MusicPackMissing(3, "缺.mp3", "晨.mp3", "暮.mp3");
            // Dropping the saved path for type 3 forces the folder prompt on the first download.
            TempVar.SavePath.Remove(3);
            string folder = Env.Dir("music-save");
            using (var modals = new Modals { Folder = folder })
            using (Main main = OpenPack(pack))
            {
                ResourcesM grid = main.resourcePanel1.resourcesM1;
                Env.Wait(() => grid.Rows.Count == 3);
                foreach (int row in new[] { 0, 1 })
                {
                    BrowseTests.ClickCell(grid, "colDown", row);
                    // Another row is selected while the file downloads; the saved file must still
                    // be the clicked row's.
                    BrowseTests.ClickCell(grid, "colName", 1 - row); // another row, before the file comes
                    // Each finished download adds one message, so row r is done at r + 1 texts.
                    Env.Wait(() => modals.Texts.Count == row + 1);
                }
                Assert.Equal(new[] { "下载成功。", "下载成功。" }, modals.Texts);
                // The second download reuses the folder chosen for the first.
                Assert.Equal(1, modals.FolderAsked);
                foreach (var res in grid.function.mainList.Take(2))
                    Assert.Equal(Env.Stored(res.Md5s["md51"].ToString()), File.ReadAllBytes(Path.Combine(folder, res.RName)));
                // The counter is raised asynchronously, once per download.
                Env.Wait(() => DownCount(pack) == 2);

                // A file that can't be had is tried a few times, then reported.
                BrowseTests.ClickCell(grid, "colDown", 2);
                Env.Wait(() => modals.Texts.Count == 3);
                Assert.Equal("下载失败。", modals.Texts[2]);
                Assert.False(File.Exists(Path.Combine(folder, "缺.mp3")));
            }
        }

        [Fact]
        public void Whole_picture_pack_saves_each_ticked_size_into_the_packs_folder()
        {
            ResPack pack = Env.PicturePack(1, 2);
            string folder = Env.Dir("pack-save");
            using (var modals = new Modals { Folder = folder })
            using (Main main = OpenPack(pack))
            {
                Env.Wait(() => main.resourcePanel1.resourcesP1.Items.Count == 2);
                string offered = null;
                modals.OnForm = f =>
                {
                    var down = (DownForm)f;
                    // Records which sizes DownForm offers enabled and ticked.
                    offered = string.Join(",", new[] { down.chbyuan, down.chb540, down.chb720, down.chbshu }.Where(c => c.Enabled && c.Checked).Select(c => c.Text));
                    // Unticking 540P leaves only the original size to save.
                    down.chb540.Checked = false;
                    // Clicked after this tick returns, so the dialogs it opens are answered too.
                    down.BeginInvoke(new Action(down.btnDown.PerformClick));
                };
                main.resourcePanel1.btnAll.PerformClick(); // returns when DownForm closes
                Assert.Equal("原图,540P", offered); // the first picture has no 720P or 960P
                Assert.Equal("下载完成，文件保存在：\n" + folder, modals.Texts.Single());
            }
            // A whole pack goes into a subfolder named after it, each file as pack_index_size.jpg.
            string saved = Path.Combine(folder, pack.Name);
            Assert.Equal(new[] { pack.Name + "_1_原图.jpg", pack.Name + "_2_原图.jpg" },
                Directory.GetFiles(saved).Select(Path.GetFileName).OrderBy(n => n));
            using (var img = Image.FromFile(Path.Combine(saved, pack.Name + "_1_原图.jpg")))
                Assert.Equal(new Size(64, 48), img.Size);
        }

        [Fact]
        public void Whole_music_pack_saves_every_file()
        {
            ResPack pack = Env.MusicPack(4, "一.mp3", "二.mp3", "三.mp3");
            string folder = Env.Dir("se-save");
            using (var modals = new Modals { Folder = folder })
            using (Main main = OpenPack(pack))
            {
                ResourcesM grid = main.resourcePanel1.resourcesM1;
                Env.Wait(() => grid.Rows.Count == 3);
                // For a type-4 pack no DownForm is seen; every file goes into folder/pack name.
                main.resourcePanel1.btnAll.PerformClick();
                Assert.Equal("下载完成，文件保存在：\n" + folder, modals.Texts.Single());
                foreach (var res in grid.function.mainList)
                    Assert.Equal(Env.Stored(res.Md5s["md51"].ToString()), File.ReadAllBytes(Path.Combine(folder, pack.Name, res.RName)));
            }
        }

        [Fact]
        public void Closed_upload_and_download_windows_are_disposed_so_finalizers_leave_the_program_up()
        {
            ResPack pack = Env.PicturePack(1, 1);
            using (var modals = new Modals { Folder = Env.Dir("closed-forms") })
            using (Main main = OpenPack(pack))
            {
                // Clicked after the tick returns, so the dialogs they open are answered too.
                modals.OnForm = f => f.BeginInvoke(new Action(() =>
                {
                    var up = f as UserUpForm;
                    if (up == null)
                    {
                        ((DownForm)f).btnDown.PerformClick();
                        return;
                    }
                    up.btnOpen.PerformClick();
                    up.btnOK.PerformClick(); // refused: no tag
                    up.Close();
                }));
                // Two rounds, so two of each form are opened and closed.
                for (int i = 0; i < 2; i++)
                {
                    main.function.openUpload();
                    OpenPack(main, pack); // the upload screen leaves the main window at the pack list
                    Env.Wait(() => main.resourcePanel1.resourcesP1.Items.Count == 1);
                    main.resourcePanel1.btnAll.PerformClick();
                }
                for (int i = 0; i < 3; i++)
                {
                    // Three collections, so objects released by one round's finalizers are
                    // finalized in the next.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // Seen holds every modal form the timer handled; the namespace filter keeps only
                // the program's own forms.
                Form[] forms = modals.Seen.Where(f => f.GetType().Namespace == "SeldeVo").ToArray();
                Assert.Equal(6, forms.Length); // two each of UserUpForm, DownForm and DialogForm
                Assert.All(forms, f => Assert.True(f.IsDisposed));
            }
        }
    }
}
