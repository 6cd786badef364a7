/*
 * An owner-drawn ListView that shows ResPack items as a grid of large-icon tiles and forwards
 * binding, drawing, hover and current-item queries to a Pack_F helper built in each constructor.
 * init sets the layout type, clears the items, sizes the tiles through updateMain and the icon
 * spacing through LVM_SETICONSPACING, starts the poll timer and then hands the list to the helper.
 * A one-second timer checks which item sits near the top-left corner and raises TopChange when it
 * differs. Scroll messages seen in WndProc are raised as the HScroll and VScroll events.
 */
using DataStructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace SeldeVo.Controls
{
    public class Pack : ListView
    {
        //Window Messages   
        private const int WM_HSCROLL = 0x0114;

        private const int WM_VSCROLL = 0x0115;
        private Pack_F function;
        public ImageList imageList1;
        public Timer timer1;
        public ToolTip toolTip1;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Only called because the constructors enable ControlStyles.EnableNotifyMessage; message
        /// 0x14 is not passed on, and every other message is.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        /// <summary>
        /// Layout type read by updateMain: 1, 2, or 3 and 4 share a size; any other value keeps the
        /// previous sizes.
        /// </summary>
        public int type = 1;                   
        /// <summary>
        /// SPAN is the horizontal icon spacing and CSPAN the vertical one; updateMain overwrites
        /// both starting values.
        /// </summary>
        public int SPAN = 191;            
        public int CSPAN = 160;                 
        int LVM_SETICONSPACING = 0x1035;      
        public int PWidth = 224;
        public int PHeight = 126;
        /// <summary>
        /// Alternates between 1 and -1 in addPack.
        /// </summary>
        int spanNudge = 1;
        /// <summary>
        /// Index of the item last reported by TopChange; starting at -1 makes the first item found
        /// fire the event.
        /// </summary>
        public int topIndex = -1;
        /// <summary>
        /// Pack_F is created after InitializeComponent, so the image list, timer and tooltip fields
        /// are already set when it receives this control.
        /// </summary>
        public Pack() 
        {
           
            this.InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            function = new Pack_F(this);
        }

        /// <summary>
        /// Both constructors create the Pack_F helper that init, addPack and the mouse handlers
        /// forward to.
        /// </summary>
        public Pack(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            function = new Pack_F(this);
        }

        public void init(List<ResPack> packList, int type = 1) 
        {
            this.type = type;
            this.Items.Clear();
            // updateMain must run before SendMessage so the spacing uses the new type's SPAN and
            // CSPAN.
            updateMain();
            // The lParam packs vertical spacing in the high word and horizontal in the low word;
            // for type 1, 150 * 65536 + 190 = 9830590.
            SendMessage(this.Handle, LVM_SETICONSPACING, 0, 65536*CSPAN+SPAN);
            timer1.Start();
            function.init(packList,type);
        }

        public void addPack(List<ResPack> packList) 
        {
            if (packList == null)
            {
                return;
            }
            function.addPack(packList); 
            if (packList.Count > 0)
            {
                // Non-empty adds send horizontal spacing SPAN+1, then SPAN-1, then SPAN+1, so each
                // call sends a value that differs from the previous one.
                SendMessage(this.Handle, LVM_SETICONSPACING, 0, 65536 * CSPAN + SPAN + spanNudge);
                spanNudge = -spanNudge;
            }
        }

        public void updateMain()
        {
            if (type == 1)
            {
                PWidth = 179;
                PHeight = 138;
                // Spacing adds a gap to the tile size: type 1 gives 179 + 11 = 190 across and 138
                // + 12 = 150 down.
                SPAN = PWidth + 11;
                CSPAN = PHeight + 12;
            }
            else if (type == 2) 
            {
                PWidth = 145;
                PHeight = 180;
                SPAN = PWidth + 15;
                CSPAN = PHeight + 12;
            }
            else if (type == 3 || type == 4)
            {
                PWidth = 128;
                PHeight = 128;
                SPAN = PWidth + 11;
                CSPAN = PHeight + 12;
            }
            imageList1.ImageSize = new Size(PWidth, PHeight);
        }

        public void reBind()
        {
            function.BindData();
        }
        private void Pack_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            function.DrawAll(e);
        }

        private void Pack_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        private void Pack_MouseMove(object sender, MouseEventArgs e)
        {
          
            function.mouseMove(e);
        }

        private void Pack_MouseLeave(object sender, EventArgs e)
        {
            function.mouseLeave();
        }

        public void setShowText(string text) 
        {
        }

        private void Pack_MouseHover(object sender, EventArgs e)
        {
            function.mouseHover();
        }

        public ResPack getCurrentRes() 
        {
            return function.getCurrentRes();
        }
        public Image getCurrentImage() 
        {
            return function.getCurrentImage();
        }

        public event EventHandler HScroll;
        public event EventHandler VScroll;
        /// <summary>
        /// 重写消息机制  
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HSCROLL)
            {
                OnHScroll(this, new EventArgs());
            }
            else if (m.Msg == WM_VSCROLL)
            {
                OnVScroll(this, new EventArgs());
            }
            // The scroll event is raised before the default handling of the same message.
            base.WndProc(ref m);
        }



        protected virtual void OnHScroll(object sender, EventArgs e)
        {
            if (HScroll != null)
            {

                HScroll(this, e);

            }
        }

        protected virtual void OnVScroll(object sender, EventArgs e)
        {
            if (VScroll != null)
            {

                VScroll(this, e);

            }
        }

        public event EventHandler TopChange;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls the point (20, 20), near the top-left tile; empty space there yields null and
            // leaves topIndex unchanged.
            ListViewItem item = this.GetItemAt(20, 20);
            if(item!=null && topIndex!=item.Index)
            {
                topIndex = item.Index;
                // The new index is passed as the sender argument, with null event args.
                OnTopChange(topIndex, null);
            }
        }

        protected virtual void OnTopChange(object sender, EventArgs index)
        {
            if (TopChange != null)
            {
                TopChange(sender, index);
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components =  null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, timer and tooltip, so disposing them also stops the
            // timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 800;
            this.toolTip1.ReshowDelay = 100;
            
            this.AutoArrange = false;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.LargeImageList = this.imageList1;
            this.MultiSelect = false;
            this.OwnerDraw = true;
            this.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.Pack_DrawItem);
            this.SelectedIndexChanged += new System.EventHandler(this.Pack_SelectedIndexChanged);
            this.MouseLeave += new System.EventHandler(this.Pack_MouseLeave);
            this.MouseHover += new System.EventHandler(this.Pack_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pack_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
