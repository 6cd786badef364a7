/*
 * Shows one resource pack: init shows either the audio grid or the picture list, fills the side
 * labels from the pack and resizes the side box. A mouse-down on a picture hides this panel and
 * passes the pack, the list and the index to the main form's picture viewer. Audio previews play
 * through the hidden media player. PlayPause stores the position that PlayContinue restores, and
 * the batch-download button opens a modal dialog with the current list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
using DataStructure;
using SeldeVo.Properties;
using SeldeVo.Root;
using Resources = DataStructure.Resources;

namespace SeldeVo.Controls
{
    public partial class ResourcePanel : UserControl
    {
        #region 全局变量

        private bool isMusic;
        /// <summary>
        /// Set by init and read by the play-state handler and the batch download, so init must run
        /// before either of them.
        /// </summary>
        private ResPack currentPack;
        private List<Resources> resList;
        /// <summary>
        /// Written only by PlayPause; until the first pause it stays 0, so PlayContinue would start
        /// from the beginning.
        /// </summary>
        private double position;

        #endregion
          
        #region 生命周期函数相关

        public ResourcePanel()
        {
            InitializeComponent();
        }

        public void init(ResPack pack, bool isMusic, Image img = null)
        {
            this.isMusic = isMusic;

            currentPack = pack;

            //设置音频列表和图片列表的显示
            resourcesM1.Visible = isMusic;
            resourcesP1.Visible = !isMusic;

            if (isMusic)
            {
                resourcesM1.init(pack);
            }
            else
            {
                resourcesP1.init(pack);
            }

            // updateSize always measures resourcesM1, even when the picture list is the one shown.
            updateSize();

            picPre.Image = img;
            lblName.Text = pack.Name;
            lblCount.Text = "下载次数： " + pack.DownCount;
            // Only an exact empty string is replaced by "暂无"; any other value is shown as it is.
            lblMsg.Text = pack.Msg == "" ? "暂无" : pack.Msg;
        }

        /// <summary>
        /// 更新UI尺寸
        /// </summary>
        public void updateSize()
        {
            // Example: a grid height of 426 gives the box a height of 431 and puts the button at Y
            // 381, 50 above the box's bottom.
            groupBox1.Height = resourcesM1.Height + 5;
            btnAll.Location = new Point(btnAll.Location.X, groupBox1.Height - 50);
        }

        #endregion

        #region 重写鼠标和表格事件

        private void resourcesP1_MouseDown(object sender, MouseEventArgs e)
        {
            resList = resourcesP1.getAllResource();
            int num = resourcesP1.getCurrentIndex();
            // An index of -1 leaves the panel and the navigation unchanged.
            if (num == -1)
            {
                return;
            }

            TempVar.MainForm.function.setNavigation(3, resList[num].ShowName, null);

            TempVar.MainForm.resourcePanel1.Visible = false;
            TempVar.MainForm.picViewPanel1.Visible = true;
            TempVar.MainForm.picViewPanel1.init(currentPack, resList, num, resourcesP1.function.pre_hash);
        }

        #endregion

        #region 音频播放
        /// <summary>
        /// 播放音乐
        /// </summary>
        /// <param name="url"></param>
        public void PlayBGM(string url)
        {
            axWindowsMediaPlayer1.URL = url;
            axWindowsMediaPlayer1.Ctlcontrols.play();
            // Type 4 plays once; any other type loops 65535 times.
            axWindowsMediaPlayer1.settings.playCount = (resourcesM1.type == 4 ? 1 : 65535);
            // Taken off first, so the handler is on once however many sounds are previewed.
            axWindowsMediaPlayer1.PlayStateChange -= new _WMPOCXEvents_PlayStateChangeEventHandler(axWindowsMediaPlayer1_PlayStateChange);
            axWindowsMediaPlayer1.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(axWindowsMediaPlayer1_PlayStateChange);
        }

        /// <summary>
        /// 音效播放完毕后重置 播放按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Checks the pack's type, not the grid's type used for playCount, and resets the grid
            // only once playback has stopped.
            if (currentPack.Type == 4 && axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
            {
                resourcesM1.stopSE();
            }
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void PlayStop()
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
        }

        /// <summary>
        /// 暂停播放
        /// </summary>
        public void PlayPause()
        {
            axWindowsMediaPlayer1.Ctlcontrols.pause();
            position = axWindowsMediaPlayer1.Ctlcontrols.currentPosition;
        }

        public void PlayContinue()
        {
            axWindowsMediaPlayer1.Ctlcontrols.currentPosition = position;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }
        #endregion


        private void btnAll_Click(object sender, EventArgs e)
        {
            if (isMusic)
            {
                // Audio takes the grid's mainList directly, while pictures are fetched from the
                // list control.
                resList = resourcesM1.function.mainList;
            }
            else
            {
                resList = resourcesP1.getAllResource();
            }

            DownForm form = new DownForm(currentPack, resList, isMusic);
            form.ShowDialog();
            // ShowDialog blocks until the dialog closes, so Dispose runs only after the user
            // finishes with it.
            form.Dispose();
        }
    }
}
