/*
 * Drives the program's main window in-process against packs that each test posts through Env,
 * checking type selection, tag filtering, the paged pack list with previews, the pack and picture
 * views with their navigation, and music preview. Each test builds a Main with Open and waits on
 * conditions with Env.Wait, which dispatches AsyncTaskManager events and pumps messages until the
 * condition holds. Clicks, pointer moves, hovers and draws are replayed by calling the controls'
 * protected On* handlers through reflection. Every test shares the one server and task manager
 * that Env's static constructor sets up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using DataStructure;
using RENVALOR.OSS;
using SeldeVo.Controls;
using SeldeVo.Root;
using WMPLib;
using Xunit;

namespace SeldeVo.Tests
{
    /// <summary>
    /// The main window as the program starts it, browsing packs that the tests post.
    /// </summary>
    public class BrowseTests
    {
        public BrowseTests()
        {
            // Touching Env runs its static constructor once per process, which sets up the types,
            // the task manager and the local server before any Main is built; Init itself does
            // nothing.
            Env.Init();
        }

        static Main Open()
        {
            // Constructing Main must be enough to publish it in TempVar.MainForm, as the first
            // test asserts.
            var main = new Main();
            // Shown so its controls are created; the item bounds and visibility the tests read
            // depend on that.
            main.Show();
            return main;
        }

        static string[] Names(ListView list)
        {
            // Item texts in display order, used both for membership checks and for order
            // assertions.
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static string[] Nav(Main main)
        {
            // The navigation labels in control-collection order, giving the breadcrumb path: type,
            // then pack, then picture.
            return main.panelNav.Controls.OfType<LinkLabel>().Select(l => l.Text).ToArray();
        }

        static Point Centre(ListView list, int index)
        {
            Rectangle r = list.Items[index].Bounds;
            // For bounds (10, 20, 100, 40) this gives (60, 40); pressing the middle keeps the hit
            // test inside the item.
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>
        /// Chooses the type, waits for the pack and clicks it.
        /// </summary>
        static void OpenPack(Main main, ResPack pack)
        {
            main.function.selectType(pack.Type);
            // The pack list fills after an asynchronous fetch, so the name must appear before its
            // index can be looked up.
            Env.Wait(() => Names(main.pack1).Contains(pack.Name));
            Point p = Centre(main.pack1, Array.IndexOf(Names(main.pack1), pack.Name));
            Env.Click(main.pack1, p.X, p.Y);
            // The resource panel becoming visible is the signal that the pack was opened.
            Env.Wait(() => main.resourcePanel1.Visible);
        }

        [Fact]
        public void Main_starts_and_its_timer_brings_a_fetched_tag_list_to_the_UI_thread()
        {
            using (Main main = Open())
            {
                Assert.Same(main, TempVar.MainForm);
                // Type numbers count from 1 in this order: selectType(2) picks the second entry,
                // as the lblTypeName check below shows.
                Assert.Equal(new[] { "背景图", "立绘", "音乐", "音效", "CG", "其他素材", "上传素材" },
                    main.panelType.Controls.Cast<Control>().Select(c => c.Text));
                main.function.selectType(2);
                // Only window messages are pumped here: the main window's timer drains the events.
                var end = DateTime.Now.AddSeconds(20);
                // Unlike Env.Wait, this loop never calls DispatchAll, so the tag list can only
                // appear if Main's own timer moves completed fetches onto the UI thread; after 20
                // s the assertions below fail.
                while (main.tagList1.panelTagList.Controls.Count == 0 && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal("立绘", main.tagList1.lblTypeName.Text);
                // Tag labels alternate with separator labels, so n entries give 2n − 1 controls;
                // here four entries give seven.
                Assert.Equal(new[] { "全部", " | ", "男性", " | ", "女性", " | ", "其他" },
                    main.tagList1.panelTagList.Controls.Cast<Control>().Select(c => c.Text));
                // Choosing a type resets the path to just the type's name.
                Assert.Equal(new[] { "立绘" }, Nav(main));
            }
        }

        [Fact]
        public void Choosing_a_type_shows_its_packs_and_a_tag_shows_that_tags_packs()
        {
            // Tag id 1 is given only to the first pack; the second has no tag ids.
            ResPack tagged = Env.PicturePack(5, 1, 1);
            ResPack plain = Env.PicturePack(5, 1);
            using (Main main = Open())
            {
                main.function.selectType(5);
                Env.Wait(() => Names(main.pack1).Contains(tagged.Name) && Names(main.pack1).Contains(plain.Name));
                Env.Wait(() => main.tagList1.panelTagList.Controls.Count > 0);

                Label tag = main.tagList1.panelTagList.Controls.OfType<Label>().First(l => l.Text == "剧情");
                // The handler is called directly with the label as sender, as the label's click
                // would.
                main.tagList1.tag_Click(tag, EventArgs.Empty);
                Env.Wait(() => !Names(main.pack1).Contains(plain.Name));
                // Only the tagged pack may remain, so no other type-5 pack in this run may carry
                // that tag.
                Assert.Equal(new[] { tagged.Name }, Names(main.pack1));

                // The first tag label clears the filter, so both packs must come back.
                main.tagList1.tag_Click(main.tagList1.panelTagList.Controls.OfType<Label>().First(l => l.Text == "全部"), EventArgs.Empty);
                Env.Wait(() => Names(main.pack1).Contains(plain.Name));
                Assert.Contains(tagged.Name, Names(main.pack1));
            }
        }

        [Fact]
        public void Pack_list_shows_previews_and_fetches_the_next_page_when_its_end_comes_into_view()
        {
            // Twenty-one packs of a type no other test posts, one more than the twenty items the
            // first page holds.
            var packs = Enumerable.Range(0, 21).Select(i => Env.PicturePack(6, 1)).ToList();
            using (Main main = Open())
            {
                main.function.selectType(6);
                Env.Wait(() => main.pack1.Items.Count == 20);
                // Newest first: the first page holds packs[20] down to packs[1], and packs[0]
                // waits for the next page.
                Assert.Equal(packs.Skip(1).Reverse().Select(x => x.Name), Names(main.pack1));

                // The pointer over a pack: its name in the tooltip, its fitted preview picture.
                Point p = Centre(main.pack1, 0);
                // The placeholder is taken from the list's private function object and compared by
                // reference.
                object placeholder = Env.Private(Env.Private(main.pack1, "function"), "null_image");
                // Moved again before each look: the display's own pointer may cross the window.
                Env.Wait(() =>
                {
                    Env.Move(main.pack1, p.X, p.Y);
                    // getCurrentImage gives the placeholder until the preview for the pointed item
                    // has been fetched.
                    return main.pack1.getCurrentImage() != placeholder;
                });
                // Moved once more so the image read below belongs to item 0.
                Env.Move(main.pack1, p.X, p.Y);
                // The preview is fitted to exactly PWidth by PHeight.
                Assert.Equal(new Size(main.pack1.PWidth, main.pack1.PHeight), main.pack1.getCurrentImage().Size);
                Env.Call(main.pack1, "OnMouseHover", EventArgs.Empty);
                // Only the start is checked: the tooltip must begin with the hovered pack's name.
                Assert.StartsWith(packs[20].Name, main.pack1.toolTip1.GetToolTip(main.pack1));

                // Scrolling the last of the twenty into view must fetch page two, appending the
                // oldest pack at index 20.
                main.pack1.Items[19].EnsureVisible();
                Env.Wait(() => main.pack1.Items.Count == 21);
                Assert.Equal(packs[0].Name, main.pack1.Items[20].Text);
            }

            // A list made as a designer makes it, with no container, binds the same way.
            using (var list = new Pack())
            {
                // init binds the given list in its own order, packs[0] then packs[1], unlike the
                // server's newest-first order.
                list.init(packs.Take(2).ToList(), 6);
                Assert.Equal(packs.Take(2).Select(x => x.Name), Names(list));
            }
        }

        [Fact]
        public void A_resource_list_that_cant_be_fetched_is_asked_for_a_few_times_only()
        {
            ResPack pack = Env.PicturePack(1, 1);
            using (Main main = Open())
            {
                main.function.selectType(1);
                Env.Wait(() => Names(main.pack1).Contains(pack.Name));
                // Port 1 on loopback refuses connections, so every fetch fails; the finally
                // restores the address so later tests reach the server.
                MiniOSS.API_BASE_URL = "http://127.0.0.1:1/";
                try
                {
                    main.function.openPack(pack, null);
                    // One second of pumping lets the program use up its retries while the service
                    // is unreachable.
                    Env.Pump(1000);
                }
                finally
                {
                    MiniOSS.API_BASE_URL = Env.Api;
                }
                // Given up by now: the service being back brings no list.
                Env.Pump(1000);
                // With the service back, an empty list shows that no retry was still pending.
                Assert.Empty(main.resourcePanel1.resourcesP1.Items);
            }
        }

        [Theory]
        [InlineData(1, "背景图")]
        [InlineData(5, "CG")]
        public void A_pack_opens_with_its_pictures_and_a_picture_opens_with_previous_and_next(int type, string typeName)
        {
            ResPack pack = Env.PicturePack(type, 3);
            using (Main main = Open())
            {
                OpenPack(main, pack);
                Assert.Equal(pack.Name, main.resourcePanel1.lblName.Text);
                // A newly posted pack has no downloads yet.
                Assert.Equal("下载次数： 0", main.resourcePanel1.lblCount.Text);
                Assert.Equal("暂无", main.resourcePanel1.lblMsg.Text);
                Assert.Equal(new[] { typeName, pack.Name }, Nav(main));
                ResourcesP list = main.resourcePanel1.resourcesP1;
                Env.Wait(() => list.Items.Count == 3);
                // Item names are the pack name with a 1-based index, whatever the stored file
                // names.
                Assert.Equal(new[] { pack.Name + "_1", pack.Name + "_2", pack.Name + "_3" }, Names(list));

                // Thumbnails of the visible range load in place of the placeholder.
                object placeholder = Env.Private(list.function, "null_image");
                // Every cached thumbnail must have replaced the placeholder, not just the first.
                Env.Wait(() => list.function.pre_images.Values.Cast<object>().All(i => i != placeholder));

                // An item is drawn as its thumbnail, 13 px right and 2 px down of its bounds.
                var thumb = (Bitmap)list.function.pre_images[((Resources)list.Items[0].Tag).Id];
                using (var drawn = new Bitmap(300, 300))
                using (Graphics g = Graphics.FromImage(drawn))
                {
                    // Drawing at the origin makes the offset exact: for a W by H thumbnail, its
                    // centre pixel lands at (13 + W/2, 2 + H/2).
                    Env.Call(list, "OnDrawItem", new DrawListViewItemEventArgs(g, list.Items[0], new Rectangle(Point.Empty, drawn.Size), 0, 0));
                    Assert.Equal(thumb.GetPixel(thumb.Width / 2, thumb.Height / 2).ToArgb(), drawn.GetPixel(13 + thumb.Width / 2, 2 + thumb.Height / 2).ToArgb());
                }

                Point p = Centre(list, 1);
                // Clicking the second item switches to the picture view and hides the resource
                // panel.
                Env.Click(list, p.X, p.Y);
                PicViewPanel view = main.picViewPanel1;
                Assert.True(view.Visible);
                Assert.False(main.resourcePanel1.Visible);
                Assert.Equal(new[] { typeName, pack.Name, pack.Name + "_2" }, Nav(main));
                Env.Wait(() => view.pictureBox1.Image != null);
                // 64 by 48 is the size Env.Png makes, so the full picture is shown, not a
                // thumbnail.
                Assert.Equal(new Size(64, 48), view.pictureBox1.Image.Size);

                // Next moves from _2 to _3, the last item, so Next is disabled and the third path
                // entry is replaced rather than appended.
                view.btnNext.PerformClick();
                Assert.Equal(pack.Name + "_3", view.lblName.Text);
                Assert.False(view.btnNext.Enabled);
                Assert.Equal(pack.Name + "_3", Nav(main)[2]);
                Env.Wait(() => view.pictureBox1.Image != null);

                // Each level of the navigation leads back to its view.
                Env.Call(main.panelNav.Controls.OfType<LinkLabel>().ElementAt(1), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Assert.True(main.resourcePanel1.Visible);
                Env.Call(main.panelNav.Controls.OfType<LinkLabel>().First(), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Assert.True(main.pack1.Visible);
                // Going back to the type trims the path to one entry.
                Assert.Equal(new[] { typeName }, Nav(main));
            }
        }

        internal static void ClickCell(ResourcesM grid, string column, int row)
        {
            // Raises the grid's cell-content click for a named column and row, as a click on a
            // button cell does; DownloadTests uses it too.
            Env.Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        [Fact]
        public void Music_preview_plays_pauses_continues_and_keeps_its_button_across_a_rebind()
        {
            ResPack pack = Env.MusicPack(3, "a.mp3", "b.mp3");
            using (Main main = Open())
            {
                OpenPack(main, pack);
                ResourcesM grid = main.resourcePanel1.resourcesM1;
                Env.Wait(() => grid.Rows.Count == 2);
                var player = (AxWindowsMediaPlayer)Env.Private(main.resourcePanel1, "axWindowsMediaPlayer1");
                // Row 1 is b.mp3, the second file of the pack.
                var res = grid.function.mainList[1];

                ClickCell(grid, "colListen", 1);
                string md5 = res.Md5s["md51"].ToString();
                // For an MD5 starting "ab", the URL is DOWN_URL + "ab/" + the MD5, the same layout
                // Env.Stored reads.
                Assert.Equal(WebClass.DOWN_URL + md5.Substring(0, 2) + "/" + md5, player.URL);
                Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                Assert.Equal("暂停", grid.Rows[1].Cells["colListen"].Value);
                Assert.Equal("正在播放音乐： " + pack.Name + " - b.mp3", main.toolText.Text);
                // toolText.Tag holds the playing resource's Id, and -1 once playback is paused.
                Assert.Equal(res.Id, main.toolText.Tag);

                ClickCell(grid, "colListen", 1);
                Assert.Equal(WMPPlayState.wmppsPaused, player.playState);
                Assert.Equal("试听", grid.Rows[1].Cells["colListen"].Value);
                Assert.Equal(-1, main.toolText.Tag);

                ClickCell(grid, "colListen", 1);
                Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                // Rebinding rebuilds the rows, yet the still-playing row must again show the pause
                // caption.
                grid.init(pack);
                Env.Wait(() => grid.Rows.Count == 2);
                Assert.Equal("暂停", grid.Rows[1].Cells["colListen"].Value);
                // Stopped before the window is disposed.
                main.resourcePanel1.PlayStop();
            }

            // A sound effect plays once and its button resets when the player stops.
            ResPack se = Env.MusicPack(4, "hit.mp3");
            using (Main main = Open())
            {
                OpenPack(main, se);
                ResourcesM grid = main.resourcePanel1.resourcesM1;
                Env.Wait(() => grid.Rows.Count == 1);
                var player = (AxWindowsMediaPlayer)Env.Private(main.resourcePanel1, "axWindowsMediaPlayer1");
                ClickCell(grid, "colListen", 0);
                // A sound effect is set to play once, unlike the music above.
                Assert.Equal(1, player.settings.playCount);
                Assert.Equal("正在播放音效： " + se.Name + " - hit.mp3", main.toolText.Text);
                // PlayStop must reset the row's button and clear the status text.
                main.resourcePanel1.PlayStop();
                Assert.Equal("试听", grid.Rows[0].Cells["colListen"].Value);
                Assert.Equal("", main.toolText.Text);
            }
        }
    }
}
