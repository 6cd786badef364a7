/*
 * Owner-drawn ListView that shows a resource pack as large icons or tiles. Binding, painting,
 * hover handling and selection queries go to a ResourcesP_F helper that each constructor creates.
 * init clears the items and applies the cell and image sizes for the pack's type. It then sets
 * icon spacing through a Win32 message, starts the timer, and hands the pack to the helper. The
 * timer polls which item sits near the top-left corner and raises TopChange whenever that item
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;

namespace SeldeVo.Controls
{
    [DefaultEvent("TopChange")]
    public class ResourcesP : ListView
    {
        public ResourcesP_F function;
        private IContainer components;
        public ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        
        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message  
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
        public int type = 1;
        public int SPAN = 114;
        public int CSPAN = 128;
        /// <summary>
        /// Win32 LVM_SETICONSPACING, whose lParam carries the horizontal spacing in the low word
        /// and the vertical spacing in the high word.
        /// </summary>
        private int LVM_SETICONSPACING = 0x1035;
        public int PWidth = 224;
        public int PHeight = 126;

        [System.Runtime.InteropServices.DllImport("user32.dll",
         CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public ResourcesP()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            function = new ResourcesP_F(this);
        }

        public ResourcesP(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            function = new ResourcesP_F(this);
        }
        public void init(DataStructure.ResPack pack)
        {
            Items.Clear();
            type = pack.Type;
            updateMain();
            // Must follow updateMain so the new spans are sent. CSPAN goes in the high word and
            // SPAN in the low word; for type 1 this is 65536 * 158 + 241 = 10354929.
            SendMessage(this.Handle, LVM_SETICONSPACING, 0, 65536 * CSPAN + SPAN);
            // The timer starts before the helper is initialised, but each tick returns early while
            // function.isInit is true.
            timer1.Start();
            function.init(pack);
        }

        public void updateMain()
        {
            View = View.LargeIcon;
            // Types 1 and 5 share 224x126 images. Any type outside 1 to 5 keeps the previous sizes
            // but still switches back to LargeIcon.
            if (type == 1||type == 5)
            {
                PWidth = 224;
                PHeight = 126;
                SPAN = 241;
                CSPAN = 158;
            }
            else if(type == 2)
            {
                PWidth = 145;
                PHeight = 180;
                // For type 2 the spans derive from the image size: 145 + 15 = 160 wide and 180 +
                // 30 = 210 high.
                SPAN = PWidth + 15;
                CSPAN = PHeight + 30;
            }
            else if(type == 3 || type == 4)
            {
                View = View.Tile;
                SPAN = 100;
                CSPAN = 100;
                PWidth = 100;
                PHeight = 30;
            }
            imageList1.ImageSize = new Size(PWidth, PHeight);
        }

        public void reBind()
        {
            function.BindData();
        }

        public List<DataStructure.Resources> getAllResource()
        {
            return function.mainList;
        }
        public DataStructure.Resources getCurrentRes()
        {
            return function.getCurrentRes();
        }
        public int getCurrentIndex()
        {
            return function.getCurrentIndex();
        }

        public void ClearBitmap()
        {
            function.clearBmp();
        }

        /// <summary>
        /// 顶图改变时发生
        /// </summary>
        public event EventHandler TopChange;
        /// <summary>
        /// A value of -1 means no top item has been reported yet, so the first visible item always
        /// raises TopChange.
        /// </summary>
        public int topIndex = -1;

        private void ResourcesP_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            function.DrawAll(e);
        }
        private void ResourcesP_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void ResourcesP_MouseMove(object sender, MouseEventArgs e)
        {
            function.mouseMove(e);
        }
        private void ResourcesP_MouseLeave(object sender, EventArgs e)
        {
            function.mouseLeave();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (function.isInit) return;
            // Probing point (10, 10) finds the first visible item; if no item lies there,
            // GetItemAt gives null and nothing is raised.
            ListViewItem item = GetItemAt(10, 10);
            if (item != null && topIndex != item.Index)
            {
                topIndex = item.Index;
                // The index itself is passed as the sender and the event args are null, so
                // handlers must read the top index from sender.
                OnTopChange(topIndex, null);
            }
        }

        protected virtual void OnTopChange(object sender, EventArgs index)
        {
            if (TopChange != null)
                TopChange(sender, index); //触发事件
        }

        /// <summary>
        /// Disposing components also disposes imageList1 and timer1, because both were created
        /// inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting OwnerDraw to true sends all item painting through DrawItem to the helper.
        /// AutoArrange is false, so items are not rearranged automatically.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.imageList1 = new ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // ResourcesP
            // 
            this.AutoArrange = false;
            this.BackColor = SystemColors.Control;
            this.Cursor = Cursors.Hand;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.LargeImageList = this.imageList1;
            this.MultiSelect = false;
            this.OwnerDraw = true;
            this.DrawItem += new DrawListViewItemEventHandler(this.ResourcesP_DrawItem);
            this.SelectedIndexChanged += new EventHandler(this.ResourcesP_SelectedIndexChanged);
            this.MouseLeave += new EventHandler(this.ResourcesP_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.ResourcesP_MouseMove);
            this.ResumeLayout(false);
        }
    }

}
