/*
 * A read-only, single-selection grid of resource rows with four columns: name, info, preview and
 * download. Its loading, painting, cell clicks and stopSE are all handed to a ResourcesM_F helper,
 * which each constructor builds around this grid. init clears the rows and records the pack's type
 * before it passes the pack on to the helper.
 */
using DataStructure;
using SeldeVo.Root;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeldeVo.Controls
{
    public class ResourcesM : DataGridView
    {
        /// <summary>
        /// Holds the Type of the last pack given to init, and is 1 until init is first called.
        /// </summary>
        public int type = 1;
        public ResourcesM_F function;

        private IContainer components;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colMsg;
        private DataGridViewButtonColumn colListen;
        private DataGridViewButtonColumn colDown;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        
        protected override void OnNotifyMessage(Message m)
        {
            // Notify messages with code 0x14 are dropped here instead of reaching the base class;
            // this override is only called because both constructors turn on EnableNotifyMessage.
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
        
        public ResourcesM()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);  // 双缓冲
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            // The helper is created after InitializeComponent, so the columns already exist when
            // it receives this grid.
            function = new ResourcesM_F(this);
        }

        public ResourcesM(IContainer container)
        {
            // This overload registers the control with the container before its columns are built.
            container.Add(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);  // 双缓冲
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            InitializeComponent();
            function = new ResourcesM_F(this);
        }

        public void init(ResPack pack)
        {
            // Rows are cleared before type and helper are updated, so the helper always starts
            // from an empty grid.
            this.Rows.Clear();
            type = pack.Type;
            function.init(pack);
        }

        private void ResourcesM_Paint(object sender, PaintEventArgs e)
        {
            function.DrawAll(e);
        }

        private void ResourcesM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            function.cellClick(e);
        }

        public void stopSE()
        {
            function.stopSE();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle listenCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.colName = new DataGridViewTextBoxColumn();
            this.colMsg = new DataGridViewTextBoxColumn();
            this.colListen = new DataGridViewButtonColumn();
            this.colDown = new DataGridViewButtonColumn();
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // colName
            // 
            this.colName.FillWeight = 144.5975F;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colMsg
            // 
            this.colMsg.FillWeight = 214.65F;
            this.colMsg.HeaderText = "信息";
            this.colMsg.Name = "colMsg";
            this.colMsg.ReadOnly = true;
            // 
            // colListen
            // 
            listenCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            listenCellStyle.NullValue = "试听";
            this.colListen.DefaultCellStyle = listenCellStyle;
            this.colListen.FillWeight = 20.44796F;
            this.colListen.FlatStyle = FlatStyle.System;
            this.colListen.HeaderText = "试听";
            this.colListen.Name = "colListen";
            this.colListen.ReadOnly = true;
            this.colListen.Text = "试听";
            this.colListen.ToolTipText = "试听";
            // 
            // colDown
            // 
            this.colDown.FillWeight = 20.30457F;
            this.colDown.FlatStyle = FlatStyle.System;
            this.colDown.HeaderText = "下载";
            this.colDown.Name = "colDown";
            this.colDown.ReadOnly = true;
            this.colDown.Resizable = DataGridViewTriState.True;
            this.colDown.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colDown.Text = "下载";
            this.colDown.ToolTipText = "下载";
            this.colDown.UseColumnTextForButtonValue = true;
            // 
            // ResourcesM
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ColumnHeadersVisible = false;
            this.Columns.AddRange(new DataGridViewColumn[] {
                this.colName,
                this.colMsg,
                this.colListen,
                this.colDown});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.DefaultCellStyle = defaultCellStyle;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 23;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.CellContentClick += new DataGridViewCellEventHandler(this.ResourcesM_CellContentClick);
            this.Paint += new PaintEventHandler(this.ResourcesM_Paint);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    }
}
