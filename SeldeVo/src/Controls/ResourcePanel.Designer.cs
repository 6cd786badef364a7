namespace SeldeVo.Controls
{
    partial class ResourcePanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
          
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcePanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn10 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn12 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn13 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn14 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn15 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn16 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn17 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn18 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn19 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn20 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn21 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn22 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn23 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn24 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn25 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn26 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn27 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn28 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn29 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn30 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn31 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn32 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn33 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn34 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn35 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn36 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn37 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn38 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn39 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn40 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn41 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn42 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn43 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn44 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn45 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn46 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn47 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn48 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn49 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn50 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn51 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn52 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn53 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn54 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn55 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn56 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn55 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn56 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn57 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn58 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn57 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn58 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn59 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn59 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn60 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn62 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn61 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn62 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn63 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn63 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn64 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn65 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn66 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn65 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn66 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn67 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn68 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn67 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn68 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.dataGridViewTextBoxColumn69 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn70 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn69 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn70 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn71 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn72 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn71 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn72 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn73 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn74 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn73 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn74 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.picPre = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn75 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn76 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn75 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn76 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn77 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn78 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn77 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn78 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn79 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn80 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn79 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn80 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn82 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn81 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn82 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn83 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn84 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn83 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn84 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn85 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn86 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn85 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn86 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.resourcesP1 = new SeldeVo.Controls.ResourcesP(this.components);
            this.btnAll = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn87 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn88 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn87 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn88 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn89 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn90 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn89 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn90 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn91 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn92 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn91 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn92 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn93 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn94 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn93 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn94 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn95 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn96 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn95 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn96 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn97 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn98 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn97 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn98 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.resourcesM1 = new SeldeVo.Controls.ResourcesM(this.components);
            this.dataGridViewTextBoxColumn99 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn100 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn99 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn100 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPre)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesM1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn1.HeaderText = "名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "信息";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn1.HeaderText = "试听";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "试听";
            this.dataGridViewButtonColumn1.ToolTipText = "试听";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn2.HeaderText = "下载";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn2.Text = "下载";
            this.dataGridViewButtonColumn2.ToolTipText = "下载";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn3.HeaderText = "名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "信息";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn3.HeaderText = "试听";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Text = "试听";
            this.dataGridViewButtonColumn3.ToolTipText = "试听";
            this.dataGridViewButtonColumn3.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn4
            // 
            this.dataGridViewButtonColumn4.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn4.HeaderText = "下载";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn4.Text = "下载";
            this.dataGridViewButtonColumn4.ToolTipText = "下载";
            this.dataGridViewButtonColumn4.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn5.HeaderText = "名称";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "信息";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn5.HeaderText = "试听";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.Text = "试听";
            this.dataGridViewButtonColumn5.ToolTipText = "试听";
            this.dataGridViewButtonColumn5.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn6
            // 
            this.dataGridViewButtonColumn6.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn6.HeaderText = "下载";
            this.dataGridViewButtonColumn6.Name = "dataGridViewButtonColumn6";
            this.dataGridViewButtonColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn6.Text = "下载";
            this.dataGridViewButtonColumn6.ToolTipText = "下载";
            this.dataGridViewButtonColumn6.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn7.HeaderText = "名称";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "信息";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewButtonColumn7
            // 
            this.dataGridViewButtonColumn7.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn7.HeaderText = "试听";
            this.dataGridViewButtonColumn7.Name = "dataGridViewButtonColumn7";
            this.dataGridViewButtonColumn7.Text = "试听";
            this.dataGridViewButtonColumn7.ToolTipText = "试听";
            this.dataGridViewButtonColumn7.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn8
            // 
            this.dataGridViewButtonColumn8.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn8.HeaderText = "下载";
            this.dataGridViewButtonColumn8.Name = "dataGridViewButtonColumn8";
            this.dataGridViewButtonColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn8.Text = "下载";
            this.dataGridViewButtonColumn8.ToolTipText = "下载";
            this.dataGridViewButtonColumn8.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn9.HeaderText = "名称";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "信息";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewButtonColumn9
            // 
            this.dataGridViewButtonColumn9.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn9.HeaderText = "试听";
            this.dataGridViewButtonColumn9.Name = "dataGridViewButtonColumn9";
            this.dataGridViewButtonColumn9.Text = "试听";
            this.dataGridViewButtonColumn9.ToolTipText = "试听";
            this.dataGridViewButtonColumn9.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn10
            // 
            this.dataGridViewButtonColumn10.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn10.HeaderText = "下载";
            this.dataGridViewButtonColumn10.Name = "dataGridViewButtonColumn10";
            this.dataGridViewButtonColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn10.Text = "下载";
            this.dataGridViewButtonColumn10.ToolTipText = "下载";
            this.dataGridViewButtonColumn10.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn11.HeaderText = "名称";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "信息";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // dataGridViewButtonColumn11
            // 
            this.dataGridViewButtonColumn11.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn11.HeaderText = "试听";
            this.dataGridViewButtonColumn11.Name = "dataGridViewButtonColumn11";
            this.dataGridViewButtonColumn11.Text = "试听";
            this.dataGridViewButtonColumn11.ToolTipText = "试听";
            this.dataGridViewButtonColumn11.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn12
            // 
            this.dataGridViewButtonColumn12.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn12.HeaderText = "下载";
            this.dataGridViewButtonColumn12.Name = "dataGridViewButtonColumn12";
            this.dataGridViewButtonColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn12.Text = "下载";
            this.dataGridViewButtonColumn12.ToolTipText = "下载";
            this.dataGridViewButtonColumn12.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn13.HeaderText = "名称";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "信息";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Visible = false;
            // 
            // dataGridViewButtonColumn13
            // 
            this.dataGridViewButtonColumn13.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn13.HeaderText = "试听";
            this.dataGridViewButtonColumn13.Name = "dataGridViewButtonColumn13";
            this.dataGridViewButtonColumn13.Text = "试听";
            this.dataGridViewButtonColumn13.ToolTipText = "试听";
            this.dataGridViewButtonColumn13.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn14
            // 
            this.dataGridViewButtonColumn14.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn14.HeaderText = "下载";
            this.dataGridViewButtonColumn14.Name = "dataGridViewButtonColumn14";
            this.dataGridViewButtonColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn14.Text = "下载";
            this.dataGridViewButtonColumn14.ToolTipText = "下载";
            this.dataGridViewButtonColumn14.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn15.HeaderText = "名称";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "信息";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Visible = false;
            // 
            // dataGridViewButtonColumn15
            // 
            this.dataGridViewButtonColumn15.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn15.HeaderText = "试听";
            this.dataGridViewButtonColumn15.Name = "dataGridViewButtonColumn15";
            this.dataGridViewButtonColumn15.Text = "试听";
            this.dataGridViewButtonColumn15.ToolTipText = "试听";
            this.dataGridViewButtonColumn15.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn16
            // 
            this.dataGridViewButtonColumn16.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn16.HeaderText = "下载";
            this.dataGridViewButtonColumn16.Name = "dataGridViewButtonColumn16";
            this.dataGridViewButtonColumn16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn16.Text = "下载";
            this.dataGridViewButtonColumn16.ToolTipText = "下载";
            this.dataGridViewButtonColumn16.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn17.HeaderText = "名称";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "信息";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Visible = false;
            // 
            // dataGridViewButtonColumn17
            // 
            this.dataGridViewButtonColumn17.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn17.HeaderText = "试听";
            this.dataGridViewButtonColumn17.Name = "dataGridViewButtonColumn17";
            this.dataGridViewButtonColumn17.Text = "试听";
            this.dataGridViewButtonColumn17.ToolTipText = "试听";
            this.dataGridViewButtonColumn17.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn18
            // 
            this.dataGridViewButtonColumn18.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn18.HeaderText = "下载";
            this.dataGridViewButtonColumn18.Name = "dataGridViewButtonColumn18";
            this.dataGridViewButtonColumn18.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn18.Text = "下载";
            this.dataGridViewButtonColumn18.ToolTipText = "下载";
            this.dataGridViewButtonColumn18.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn19.HeaderText = "名称";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "信息";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.Visible = false;
            // 
            // dataGridViewButtonColumn19
            // 
            this.dataGridViewButtonColumn19.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn19.HeaderText = "试听";
            this.dataGridViewButtonColumn19.Name = "dataGridViewButtonColumn19";
            this.dataGridViewButtonColumn19.Text = "试听";
            this.dataGridViewButtonColumn19.ToolTipText = "试听";
            this.dataGridViewButtonColumn19.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn20
            // 
            this.dataGridViewButtonColumn20.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn20.HeaderText = "下载";
            this.dataGridViewButtonColumn20.Name = "dataGridViewButtonColumn20";
            this.dataGridViewButtonColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn20.Text = "下载";
            this.dataGridViewButtonColumn20.ToolTipText = "下载";
            this.dataGridViewButtonColumn20.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn21.HeaderText = "名称";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "信息";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.Visible = false;
            // 
            // dataGridViewButtonColumn21
            // 
            this.dataGridViewButtonColumn21.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn21.HeaderText = "试听";
            this.dataGridViewButtonColumn21.Name = "dataGridViewButtonColumn21";
            this.dataGridViewButtonColumn21.Text = "试听";
            this.dataGridViewButtonColumn21.ToolTipText = "试听";
            this.dataGridViewButtonColumn21.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn22
            // 
            this.dataGridViewButtonColumn22.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn22.HeaderText = "下载";
            this.dataGridViewButtonColumn22.Name = "dataGridViewButtonColumn22";
            this.dataGridViewButtonColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn22.Text = "下载";
            this.dataGridViewButtonColumn22.ToolTipText = "下载";
            this.dataGridViewButtonColumn22.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn23.HeaderText = "名称";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "信息";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.Visible = false;
            // 
            // dataGridViewButtonColumn23
            // 
            this.dataGridViewButtonColumn23.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn23.HeaderText = "试听";
            this.dataGridViewButtonColumn23.Name = "dataGridViewButtonColumn23";
            this.dataGridViewButtonColumn23.Text = "试听";
            this.dataGridViewButtonColumn23.ToolTipText = "试听";
            this.dataGridViewButtonColumn23.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn24
            // 
            this.dataGridViewButtonColumn24.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn24.HeaderText = "下载";
            this.dataGridViewButtonColumn24.Name = "dataGridViewButtonColumn24";
            this.dataGridViewButtonColumn24.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn24.Text = "下载";
            this.dataGridViewButtonColumn24.ToolTipText = "下载";
            this.dataGridViewButtonColumn24.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn25.HeaderText = "名称";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "信息";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Visible = false;
            // 
            // dataGridViewButtonColumn25
            // 
            this.dataGridViewButtonColumn25.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn25.HeaderText = "试听";
            this.dataGridViewButtonColumn25.Name = "dataGridViewButtonColumn25";
            this.dataGridViewButtonColumn25.Text = "试听";
            this.dataGridViewButtonColumn25.ToolTipText = "试听";
            this.dataGridViewButtonColumn25.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn26
            // 
            this.dataGridViewButtonColumn26.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn26.HeaderText = "下载";
            this.dataGridViewButtonColumn26.Name = "dataGridViewButtonColumn26";
            this.dataGridViewButtonColumn26.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn26.Text = "下载";
            this.dataGridViewButtonColumn26.ToolTipText = "下载";
            this.dataGridViewButtonColumn26.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn27.HeaderText = "名称";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.HeaderText = "信息";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.Visible = false;
            // 
            // dataGridViewButtonColumn27
            // 
            this.dataGridViewButtonColumn27.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn27.HeaderText = "试听";
            this.dataGridViewButtonColumn27.Name = "dataGridViewButtonColumn27";
            this.dataGridViewButtonColumn27.Text = "试听";
            this.dataGridViewButtonColumn27.ToolTipText = "试听";
            this.dataGridViewButtonColumn27.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn28
            // 
            this.dataGridViewButtonColumn28.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn28.HeaderText = "下载";
            this.dataGridViewButtonColumn28.Name = "dataGridViewButtonColumn28";
            this.dataGridViewButtonColumn28.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn28.Text = "下载";
            this.dataGridViewButtonColumn28.ToolTipText = "下载";
            this.dataGridViewButtonColumn28.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn29.HeaderText = "名称";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.HeaderText = "信息";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.Visible = false;
            // 
            // dataGridViewButtonColumn29
            // 
            this.dataGridViewButtonColumn29.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn29.HeaderText = "试听";
            this.dataGridViewButtonColumn29.Name = "dataGridViewButtonColumn29";
            this.dataGridViewButtonColumn29.Text = "试听";
            this.dataGridViewButtonColumn29.ToolTipText = "试听";
            this.dataGridViewButtonColumn29.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn30
            // 
            this.dataGridViewButtonColumn30.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn30.HeaderText = "下载";
            this.dataGridViewButtonColumn30.Name = "dataGridViewButtonColumn30";
            this.dataGridViewButtonColumn30.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn30.Text = "下载";
            this.dataGridViewButtonColumn30.ToolTipText = "下载";
            this.dataGridViewButtonColumn30.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn31.HeaderText = "名称";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.HeaderText = "信息";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.Visible = false;
            // 
            // dataGridViewButtonColumn31
            // 
            this.dataGridViewButtonColumn31.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn31.HeaderText = "试听";
            this.dataGridViewButtonColumn31.Name = "dataGridViewButtonColumn31";
            this.dataGridViewButtonColumn31.Text = "试听";
            this.dataGridViewButtonColumn31.ToolTipText = "试听";
            this.dataGridViewButtonColumn31.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn32
            // 
            this.dataGridViewButtonColumn32.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn32.HeaderText = "下载";
            this.dataGridViewButtonColumn32.Name = "dataGridViewButtonColumn32";
            this.dataGridViewButtonColumn32.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn32.Text = "下载";
            this.dataGridViewButtonColumn32.ToolTipText = "下载";
            this.dataGridViewButtonColumn32.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn33.HeaderText = "名称";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.HeaderText = "信息";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.Visible = false;
            // 
            // dataGridViewButtonColumn33
            // 
            this.dataGridViewButtonColumn33.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn33.HeaderText = "试听";
            this.dataGridViewButtonColumn33.Name = "dataGridViewButtonColumn33";
            this.dataGridViewButtonColumn33.Text = "试听";
            this.dataGridViewButtonColumn33.ToolTipText = "试听";
            this.dataGridViewButtonColumn33.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn34
            // 
            this.dataGridViewButtonColumn34.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn34.HeaderText = "下载";
            this.dataGridViewButtonColumn34.Name = "dataGridViewButtonColumn34";
            this.dataGridViewButtonColumn34.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn34.Text = "下载";
            this.dataGridViewButtonColumn34.ToolTipText = "下载";
            this.dataGridViewButtonColumn34.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn35.HeaderText = "名称";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.HeaderText = "信息";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.Visible = false;
            // 
            // dataGridViewButtonColumn35
            // 
            this.dataGridViewButtonColumn35.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn35.HeaderText = "试听";
            this.dataGridViewButtonColumn35.Name = "dataGridViewButtonColumn35";
            this.dataGridViewButtonColumn35.Text = "试听";
            this.dataGridViewButtonColumn35.ToolTipText = "试听";
            this.dataGridViewButtonColumn35.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn36
            // 
            this.dataGridViewButtonColumn36.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn36.HeaderText = "下载";
            this.dataGridViewButtonColumn36.Name = "dataGridViewButtonColumn36";
            this.dataGridViewButtonColumn36.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn36.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn36.Text = "下载";
            this.dataGridViewButtonColumn36.ToolTipText = "下载";
            this.dataGridViewButtonColumn36.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn37.HeaderText = "名称";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.HeaderText = "信息";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.Visible = false;
            // 
            // dataGridViewButtonColumn37
            // 
            this.dataGridViewButtonColumn37.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn37.HeaderText = "试听";
            this.dataGridViewButtonColumn37.Name = "dataGridViewButtonColumn37";
            this.dataGridViewButtonColumn37.Text = "试听";
            this.dataGridViewButtonColumn37.ToolTipText = "试听";
            this.dataGridViewButtonColumn37.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn38
            // 
            this.dataGridViewButtonColumn38.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn38.HeaderText = "下载";
            this.dataGridViewButtonColumn38.Name = "dataGridViewButtonColumn38";
            this.dataGridViewButtonColumn38.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn38.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn38.Text = "下载";
            this.dataGridViewButtonColumn38.ToolTipText = "下载";
            this.dataGridViewButtonColumn38.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn39.HeaderText = "名称";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.HeaderText = "信息";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.Visible = false;
            // 
            // dataGridViewButtonColumn39
            // 
            this.dataGridViewButtonColumn39.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn39.HeaderText = "试听";
            this.dataGridViewButtonColumn39.Name = "dataGridViewButtonColumn39";
            this.dataGridViewButtonColumn39.Text = "试听";
            this.dataGridViewButtonColumn39.ToolTipText = "试听";
            this.dataGridViewButtonColumn39.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn40
            // 
            this.dataGridViewButtonColumn40.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn40.HeaderText = "下载";
            this.dataGridViewButtonColumn40.Name = "dataGridViewButtonColumn40";
            this.dataGridViewButtonColumn40.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn40.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn40.Text = "下载";
            this.dataGridViewButtonColumn40.ToolTipText = "下载";
            this.dataGridViewButtonColumn40.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn41.HeaderText = "名称";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.HeaderText = "信息";
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.Visible = false;
            // 
            // dataGridViewButtonColumn41
            // 
            this.dataGridViewButtonColumn41.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn41.HeaderText = "试听";
            this.dataGridViewButtonColumn41.Name = "dataGridViewButtonColumn41";
            this.dataGridViewButtonColumn41.Text = "试听";
            this.dataGridViewButtonColumn41.ToolTipText = "试听";
            this.dataGridViewButtonColumn41.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn42
            // 
            this.dataGridViewButtonColumn42.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn42.HeaderText = "下载";
            this.dataGridViewButtonColumn42.Name = "dataGridViewButtonColumn42";
            this.dataGridViewButtonColumn42.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn42.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn42.Text = "下载";
            this.dataGridViewButtonColumn42.ToolTipText = "下载";
            this.dataGridViewButtonColumn42.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn43
            // 
            this.dataGridViewTextBoxColumn43.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn43.HeaderText = "名称";
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            // 
            // dataGridViewTextBoxColumn44
            // 
            this.dataGridViewTextBoxColumn44.HeaderText = "信息";
            this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            this.dataGridViewTextBoxColumn44.Visible = false;
            // 
            // dataGridViewButtonColumn43
            // 
            this.dataGridViewButtonColumn43.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn43.HeaderText = "试听";
            this.dataGridViewButtonColumn43.Name = "dataGridViewButtonColumn43";
            this.dataGridViewButtonColumn43.Text = "试听";
            this.dataGridViewButtonColumn43.ToolTipText = "试听";
            this.dataGridViewButtonColumn43.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn44
            // 
            this.dataGridViewButtonColumn44.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn44.HeaderText = "下载";
            this.dataGridViewButtonColumn44.Name = "dataGridViewButtonColumn44";
            this.dataGridViewButtonColumn44.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn44.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn44.Text = "下载";
            this.dataGridViewButtonColumn44.ToolTipText = "下载";
            this.dataGridViewButtonColumn44.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn45
            // 
            this.dataGridViewTextBoxColumn45.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn45.HeaderText = "名称";
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            // 
            // dataGridViewTextBoxColumn46
            // 
            this.dataGridViewTextBoxColumn46.HeaderText = "信息";
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.Visible = false;
            // 
            // dataGridViewButtonColumn45
            // 
            this.dataGridViewButtonColumn45.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn45.HeaderText = "试听";
            this.dataGridViewButtonColumn45.Name = "dataGridViewButtonColumn45";
            this.dataGridViewButtonColumn45.Text = "试听";
            this.dataGridViewButtonColumn45.ToolTipText = "试听";
            this.dataGridViewButtonColumn45.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn46
            // 
            this.dataGridViewButtonColumn46.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn46.HeaderText = "下载";
            this.dataGridViewButtonColumn46.Name = "dataGridViewButtonColumn46";
            this.dataGridViewButtonColumn46.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn46.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn46.Text = "下载";
            this.dataGridViewButtonColumn46.ToolTipText = "下载";
            this.dataGridViewButtonColumn46.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn47
            // 
            this.dataGridViewTextBoxColumn47.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn47.HeaderText = "名称";
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            // 
            // dataGridViewTextBoxColumn48
            // 
            this.dataGridViewTextBoxColumn48.HeaderText = "信息";
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.Visible = false;
            // 
            // dataGridViewButtonColumn47
            // 
            this.dataGridViewButtonColumn47.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn47.HeaderText = "试听";
            this.dataGridViewButtonColumn47.Name = "dataGridViewButtonColumn47";
            this.dataGridViewButtonColumn47.Text = "试听";
            this.dataGridViewButtonColumn47.ToolTipText = "试听";
            this.dataGridViewButtonColumn47.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn48
            // 
            this.dataGridViewButtonColumn48.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn48.HeaderText = "下载";
            this.dataGridViewButtonColumn48.Name = "dataGridViewButtonColumn48";
            this.dataGridViewButtonColumn48.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn48.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn48.Text = "下载";
            this.dataGridViewButtonColumn48.ToolTipText = "下载";
            this.dataGridViewButtonColumn48.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn49
            // 
            this.dataGridViewTextBoxColumn49.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn49.HeaderText = "名称";
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            // 
            // dataGridViewTextBoxColumn50
            // 
            this.dataGridViewTextBoxColumn50.HeaderText = "信息";
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.Visible = false;
            // 
            // dataGridViewButtonColumn49
            // 
            this.dataGridViewButtonColumn49.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn49.HeaderText = "试听";
            this.dataGridViewButtonColumn49.Name = "dataGridViewButtonColumn49";
            this.dataGridViewButtonColumn49.Text = "试听";
            this.dataGridViewButtonColumn49.ToolTipText = "试听";
            this.dataGridViewButtonColumn49.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn50
            // 
            this.dataGridViewButtonColumn50.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn50.HeaderText = "下载";
            this.dataGridViewButtonColumn50.Name = "dataGridViewButtonColumn50";
            this.dataGridViewButtonColumn50.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn50.Text = "下载";
            this.dataGridViewButtonColumn50.ToolTipText = "下载";
            this.dataGridViewButtonColumn50.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn51
            // 
            this.dataGridViewTextBoxColumn51.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn51.HeaderText = "名称";
            this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            // 
            // dataGridViewTextBoxColumn52
            // 
            this.dataGridViewTextBoxColumn52.HeaderText = "信息";
            this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            this.dataGridViewTextBoxColumn52.Visible = false;
            // 
            // dataGridViewButtonColumn51
            // 
            this.dataGridViewButtonColumn51.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn51.HeaderText = "试听";
            this.dataGridViewButtonColumn51.Name = "dataGridViewButtonColumn51";
            this.dataGridViewButtonColumn51.Text = "试听";
            this.dataGridViewButtonColumn51.ToolTipText = "试听";
            this.dataGridViewButtonColumn51.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn52
            // 
            this.dataGridViewButtonColumn52.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn52.HeaderText = "下载";
            this.dataGridViewButtonColumn52.Name = "dataGridViewButtonColumn52";
            this.dataGridViewButtonColumn52.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn52.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn52.Text = "下载";
            this.dataGridViewButtonColumn52.ToolTipText = "下载";
            this.dataGridViewButtonColumn52.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn53
            // 
            this.dataGridViewTextBoxColumn53.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn53.HeaderText = "名称";
            this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            // 
            // dataGridViewTextBoxColumn54
            // 
            this.dataGridViewTextBoxColumn54.HeaderText = "信息";
            this.dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            this.dataGridViewTextBoxColumn54.Visible = false;
            // 
            // dataGridViewButtonColumn53
            // 
            this.dataGridViewButtonColumn53.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn53.HeaderText = "试听";
            this.dataGridViewButtonColumn53.Name = "dataGridViewButtonColumn53";
            this.dataGridViewButtonColumn53.Text = "试听";
            this.dataGridViewButtonColumn53.ToolTipText = "试听";
            this.dataGridViewButtonColumn53.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn54
            // 
            this.dataGridViewButtonColumn54.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn54.HeaderText = "下载";
            this.dataGridViewButtonColumn54.Name = "dataGridViewButtonColumn54";
            this.dataGridViewButtonColumn54.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn54.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn54.Text = "下载";
            this.dataGridViewButtonColumn54.ToolTipText = "下载";
            this.dataGridViewButtonColumn54.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn55
            // 
            this.dataGridViewTextBoxColumn55.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn55.HeaderText = "名称";
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            // 
            // dataGridViewTextBoxColumn56
            // 
            this.dataGridViewTextBoxColumn56.HeaderText = "信息";
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.Visible = false;
            // 
            // dataGridViewButtonColumn55
            // 
            this.dataGridViewButtonColumn55.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn55.HeaderText = "试听";
            this.dataGridViewButtonColumn55.Name = "dataGridViewButtonColumn55";
            this.dataGridViewButtonColumn55.Text = "试听";
            this.dataGridViewButtonColumn55.ToolTipText = "试听";
            this.dataGridViewButtonColumn55.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn56
            // 
            this.dataGridViewButtonColumn56.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn56.HeaderText = "下载";
            this.dataGridViewButtonColumn56.Name = "dataGridViewButtonColumn56";
            this.dataGridViewButtonColumn56.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn56.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn56.Text = "下载";
            this.dataGridViewButtonColumn56.ToolTipText = "下载";
            this.dataGridViewButtonColumn56.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn57
            // 
            this.dataGridViewTextBoxColumn57.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn57.HeaderText = "名称";
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            // 
            // dataGridViewTextBoxColumn58
            // 
            this.dataGridViewTextBoxColumn58.HeaderText = "信息";
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            this.dataGridViewTextBoxColumn58.Visible = false;
            // 
            // dataGridViewButtonColumn57
            // 
            this.dataGridViewButtonColumn57.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn57.HeaderText = "试听";
            this.dataGridViewButtonColumn57.Name = "dataGridViewButtonColumn57";
            this.dataGridViewButtonColumn57.Text = "试听";
            this.dataGridViewButtonColumn57.ToolTipText = "试听";
            this.dataGridViewButtonColumn57.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn58
            // 
            this.dataGridViewButtonColumn58.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn58.HeaderText = "下载";
            this.dataGridViewButtonColumn58.Name = "dataGridViewButtonColumn58";
            this.dataGridViewButtonColumn58.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn58.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn58.Text = "下载";
            this.dataGridViewButtonColumn58.ToolTipText = "下载";
            this.dataGridViewButtonColumn58.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn59
            // 
            this.dataGridViewTextBoxColumn59.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn59.HeaderText = "名称";
            this.dataGridViewTextBoxColumn59.Name = "dataGridViewTextBoxColumn59";
            // 
            // dataGridViewTextBoxColumn60
            // 
            this.dataGridViewTextBoxColumn60.HeaderText = "信息";
            this.dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            this.dataGridViewTextBoxColumn60.Visible = false;
            // 
            // dataGridViewButtonColumn59
            // 
            this.dataGridViewButtonColumn59.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn59.HeaderText = "试听";
            this.dataGridViewButtonColumn59.Name = "dataGridViewButtonColumn59";
            this.dataGridViewButtonColumn59.Text = "试听";
            this.dataGridViewButtonColumn59.ToolTipText = "试听";
            this.dataGridViewButtonColumn59.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn60
            // 
            this.dataGridViewButtonColumn60.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn60.HeaderText = "下载";
            this.dataGridViewButtonColumn60.Name = "dataGridViewButtonColumn60";
            this.dataGridViewButtonColumn60.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn60.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn60.Text = "下载";
            this.dataGridViewButtonColumn60.ToolTipText = "下载";
            this.dataGridViewButtonColumn60.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn61
            // 
            this.dataGridViewTextBoxColumn61.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn61.HeaderText = "名称";
            this.dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            // 
            // dataGridViewTextBoxColumn62
            // 
            this.dataGridViewTextBoxColumn62.HeaderText = "信息";
            this.dataGridViewTextBoxColumn62.Name = "dataGridViewTextBoxColumn62";
            this.dataGridViewTextBoxColumn62.Visible = false;
            // 
            // dataGridViewButtonColumn61
            // 
            this.dataGridViewButtonColumn61.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn61.HeaderText = "试听";
            this.dataGridViewButtonColumn61.Name = "dataGridViewButtonColumn61";
            this.dataGridViewButtonColumn61.Text = "试听";
            this.dataGridViewButtonColumn61.ToolTipText = "试听";
            this.dataGridViewButtonColumn61.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn62
            // 
            this.dataGridViewButtonColumn62.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn62.HeaderText = "下载";
            this.dataGridViewButtonColumn62.Name = "dataGridViewButtonColumn62";
            this.dataGridViewButtonColumn62.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn62.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn62.Text = "下载";
            this.dataGridViewButtonColumn62.ToolTipText = "下载";
            this.dataGridViewButtonColumn62.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn63
            // 
            this.dataGridViewTextBoxColumn63.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn63.HeaderText = "名称";
            this.dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            // 
            // dataGridViewTextBoxColumn64
            // 
            this.dataGridViewTextBoxColumn64.HeaderText = "信息";
            this.dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            this.dataGridViewTextBoxColumn64.Visible = false;
            // 
            // dataGridViewButtonColumn63
            // 
            this.dataGridViewButtonColumn63.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn63.HeaderText = "试听";
            this.dataGridViewButtonColumn63.Name = "dataGridViewButtonColumn63";
            this.dataGridViewButtonColumn63.Text = "试听";
            this.dataGridViewButtonColumn63.ToolTipText = "试听";
            this.dataGridViewButtonColumn63.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn64
            // 
            this.dataGridViewButtonColumn64.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn64.HeaderText = "下载";
            this.dataGridViewButtonColumn64.Name = "dataGridViewButtonColumn64";
            this.dataGridViewButtonColumn64.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn64.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn64.Text = "下载";
            this.dataGridViewButtonColumn64.ToolTipText = "下载";
            this.dataGridViewButtonColumn64.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn65
            // 
            this.dataGridViewTextBoxColumn65.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn65.HeaderText = "名称";
            this.dataGridViewTextBoxColumn65.Name = "dataGridViewTextBoxColumn65";
            // 
            // dataGridViewTextBoxColumn66
            // 
            this.dataGridViewTextBoxColumn66.HeaderText = "信息";
            this.dataGridViewTextBoxColumn66.Name = "dataGridViewTextBoxColumn66";
            this.dataGridViewTextBoxColumn66.Visible = false;
            // 
            // dataGridViewButtonColumn65
            // 
            this.dataGridViewButtonColumn65.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn65.HeaderText = "试听";
            this.dataGridViewButtonColumn65.Name = "dataGridViewButtonColumn65";
            this.dataGridViewButtonColumn65.Text = "试听";
            this.dataGridViewButtonColumn65.ToolTipText = "试听";
            this.dataGridViewButtonColumn65.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn66
            // 
            this.dataGridViewButtonColumn66.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn66.HeaderText = "下载";
            this.dataGridViewButtonColumn66.Name = "dataGridViewButtonColumn66";
            this.dataGridViewButtonColumn66.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn66.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn66.Text = "下载";
            this.dataGridViewButtonColumn66.ToolTipText = "下载";
            this.dataGridViewButtonColumn66.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn67
            // 
            this.dataGridViewTextBoxColumn67.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn67.HeaderText = "名称";
            this.dataGridViewTextBoxColumn67.Name = "dataGridViewTextBoxColumn67";
            // 
            // dataGridViewTextBoxColumn68
            // 
            this.dataGridViewTextBoxColumn68.HeaderText = "信息";
            this.dataGridViewTextBoxColumn68.Name = "dataGridViewTextBoxColumn68";
            this.dataGridViewTextBoxColumn68.Visible = false;
            // 
            // dataGridViewButtonColumn67
            // 
            this.dataGridViewButtonColumn67.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn67.HeaderText = "试听";
            this.dataGridViewButtonColumn67.Name = "dataGridViewButtonColumn67";
            this.dataGridViewButtonColumn67.Text = "试听";
            this.dataGridViewButtonColumn67.ToolTipText = "试听";
            this.dataGridViewButtonColumn67.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewButtonColumn68
            // 
            this.dataGridViewButtonColumn68.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn68.HeaderText = "下载";
            this.dataGridViewButtonColumn68.Name = "dataGridViewButtonColumn68";
            this.dataGridViewButtonColumn68.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn68.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn68.Text = "下载";
            this.dataGridViewButtonColumn68.ToolTipText = "下载";
            this.dataGridViewButtonColumn68.UseColumnTextForButtonValue = true;
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 371);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(217, 61);
            this.axWindowsMediaPlayer1.TabIndex = 3;
            this.axWindowsMediaPlayer1.Visible = false;
            // 
            // dataGridViewTextBoxColumn69
            // 
            this.dataGridViewTextBoxColumn69.FillWeight = 269.9816F;
            this.dataGridViewTextBoxColumn69.HeaderText = "名称";
            this.dataGridViewTextBoxColumn69.Name = "dataGridViewTextBoxColumn69";
            // 
            // dataGridViewTextBoxColumn70
            // 
            this.dataGridViewTextBoxColumn70.HeaderText = "信息";
            this.dataGridViewTextBoxColumn70.Name = "dataGridViewTextBoxColumn70";
            // 
            // dataGridViewButtonColumn69
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = "试听";
            this.dataGridViewButtonColumn69.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewButtonColumn69.FillWeight = 15.22843F;
            this.dataGridViewButtonColumn69.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn69.HeaderText = "试听";
            this.dataGridViewButtonColumn69.Name = "dataGridViewButtonColumn69";
            this.dataGridViewButtonColumn69.Text = "试听";
            this.dataGridViewButtonColumn69.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn70
            // 
            this.dataGridViewButtonColumn70.FillWeight = 14.79001F;
            this.dataGridViewButtonColumn70.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn70.HeaderText = "下载";
            this.dataGridViewButtonColumn70.Name = "dataGridViewButtonColumn70";
            this.dataGridViewButtonColumn70.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn70.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn70.Text = "下载";
            this.dataGridViewButtonColumn70.ToolTipText = "下载";
            this.dataGridViewButtonColumn70.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn71
            // 
            this.dataGridViewTextBoxColumn71.FillWeight = 203.0457F;
            this.dataGridViewTextBoxColumn71.HeaderText = "名称";
            this.dataGridViewTextBoxColumn71.Name = "dataGridViewTextBoxColumn71";
            // 
            // dataGridViewTextBoxColumn72
            // 
            this.dataGridViewTextBoxColumn72.FillWeight = 153.1231F;
            this.dataGridViewTextBoxColumn72.HeaderText = "信息";
            this.dataGridViewTextBoxColumn72.Name = "dataGridViewTextBoxColumn72";
            // 
            // dataGridViewButtonColumn71
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "试听";
            this.dataGridViewButtonColumn71.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumn71.FillWeight = 21.62983F;
            this.dataGridViewButtonColumn71.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn71.HeaderText = "试听";
            this.dataGridViewButtonColumn71.Name = "dataGridViewButtonColumn71";
            this.dataGridViewButtonColumn71.Text = "试听";
            this.dataGridViewButtonColumn71.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn72
            // 
            this.dataGridViewButtonColumn72.FillWeight = 22.20143F;
            this.dataGridViewButtonColumn72.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn72.HeaderText = "下载";
            this.dataGridViewButtonColumn72.Name = "dataGridViewButtonColumn72";
            this.dataGridViewButtonColumn72.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn72.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn72.Text = "下载";
            this.dataGridViewButtonColumn72.ToolTipText = "下载";
            this.dataGridViewButtonColumn72.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn73
            // 
            this.dataGridViewTextBoxColumn73.FillWeight = 171.6942F;
            this.dataGridViewTextBoxColumn73.HeaderText = "名称";
            this.dataGridViewTextBoxColumn73.Name = "dataGridViewTextBoxColumn73";
            // 
            // dataGridViewTextBoxColumn74
            // 
            this.dataGridViewTextBoxColumn74.FillWeight = 186.802F;
            this.dataGridViewTextBoxColumn74.HeaderText = "信息";
            this.dataGridViewTextBoxColumn74.Name = "dataGridViewTextBoxColumn74";
            // 
            // dataGridViewButtonColumn73
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = "试听";
            this.dataGridViewButtonColumn73.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewButtonColumn73.FillWeight = 21.37511F;
            this.dataGridViewButtonColumn73.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn73.HeaderText = "试听";
            this.dataGridViewButtonColumn73.Name = "dataGridViewButtonColumn73";
            this.dataGridViewButtonColumn73.Text = "试听";
            this.dataGridViewButtonColumn73.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn74
            // 
            this.dataGridViewButtonColumn74.FillWeight = 20.1287F;
            this.dataGridViewButtonColumn74.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn74.HeaderText = "下载";
            this.dataGridViewButtonColumn74.Name = "dataGridViewButtonColumn74";
            this.dataGridViewButtonColumn74.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn74.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn74.Text = "下载";
            this.dataGridViewButtonColumn74.ToolTipText = "下载";
            this.dataGridViewButtonColumn74.UseColumnTextForButtonValue = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(787, 432);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 426);
            this.panel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAll);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.picPre);
            this.groupBox1.Controls.Add(this.lblMsg);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblCount);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Location = new System.Drawing.Point(3, -7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 430);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(19, 178);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(149, 49);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "名称：";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.Location = new System.Drawing.Point(19, 232);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(149, 26);
            this.lblCount.TabIndex = 3;
            this.lblCount.Text = "下载次数：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(19, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "名称：";
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.Location = new System.Drawing.Point(19, 283);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(149, 96);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "说明信息：";
            // 
            // picPre
            // 
            this.picPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPre.Image = global::SeldeVo.Properties.Resources.musicPack;
            this.picPre.Location = new System.Drawing.Point(13, 12);
            this.picPre.Name = "picPre";
            this.picPre.Size = new System.Drawing.Size(158, 128);
            this.picPre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPre.TabIndex = 0;
            this.picPre.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(19, 259);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "说明信息：";
            // 
            // dataGridViewTextBoxColumn75
            // 
            this.dataGridViewTextBoxColumn75.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn75.HeaderText = "名称";
            this.dataGridViewTextBoxColumn75.Name = "dataGridViewTextBoxColumn75";
            // 
            // dataGridViewTextBoxColumn76
            // 
            this.dataGridViewTextBoxColumn76.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn76.HeaderText = "信息";
            this.dataGridViewTextBoxColumn76.Name = "dataGridViewTextBoxColumn76";
            // 
            // dataGridViewButtonColumn75
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = "试听";
            this.dataGridViewButtonColumn75.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewButtonColumn75.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn75.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn75.HeaderText = "试听";
            this.dataGridViewButtonColumn75.Name = "dataGridViewButtonColumn75";
            this.dataGridViewButtonColumn75.Text = "试听";
            this.dataGridViewButtonColumn75.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn76
            // 
            this.dataGridViewButtonColumn76.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn76.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn76.HeaderText = "下载";
            this.dataGridViewButtonColumn76.Name = "dataGridViewButtonColumn76";
            this.dataGridViewButtonColumn76.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn76.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn76.Text = "下载";
            this.dataGridViewButtonColumn76.ToolTipText = "下载";
            this.dataGridViewButtonColumn76.UseColumnTextForButtonValue = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.resourcesP1);
            this.panel4.Controls.Add(this.resourcesM1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(203, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(571, 426);
            this.panel4.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn77
            // 
            this.dataGridViewTextBoxColumn77.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn77.HeaderText = "名称";
            this.dataGridViewTextBoxColumn77.Name = "dataGridViewTextBoxColumn77";
            // 
            // dataGridViewTextBoxColumn78
            // 
            this.dataGridViewTextBoxColumn78.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn78.HeaderText = "信息";
            this.dataGridViewTextBoxColumn78.Name = "dataGridViewTextBoxColumn78";
            // 
            // dataGridViewButtonColumn77
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = "试听";
            this.dataGridViewButtonColumn77.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewButtonColumn77.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn77.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn77.HeaderText = "试听";
            this.dataGridViewButtonColumn77.Name = "dataGridViewButtonColumn77";
            this.dataGridViewButtonColumn77.Text = "试听";
            this.dataGridViewButtonColumn77.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn78
            // 
            this.dataGridViewButtonColumn78.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn78.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn78.HeaderText = "下载";
            this.dataGridViewButtonColumn78.Name = "dataGridViewButtonColumn78";
            this.dataGridViewButtonColumn78.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn78.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn78.Text = "下载";
            this.dataGridViewButtonColumn78.ToolTipText = "下载";
            this.dataGridViewButtonColumn78.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn79
            // 
            this.dataGridViewTextBoxColumn79.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn79.HeaderText = "名称";
            this.dataGridViewTextBoxColumn79.Name = "dataGridViewTextBoxColumn79";
            // 
            // dataGridViewTextBoxColumn80
            // 
            this.dataGridViewTextBoxColumn80.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn80.HeaderText = "信息";
            this.dataGridViewTextBoxColumn80.Name = "dataGridViewTextBoxColumn80";
            // 
            // dataGridViewButtonColumn79
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = "试听";
            this.dataGridViewButtonColumn79.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewButtonColumn79.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn79.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn79.HeaderText = "试听";
            this.dataGridViewButtonColumn79.Name = "dataGridViewButtonColumn79";
            this.dataGridViewButtonColumn79.Text = "试听";
            this.dataGridViewButtonColumn79.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn80
            // 
            this.dataGridViewButtonColumn80.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn80.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn80.HeaderText = "下载";
            this.dataGridViewButtonColumn80.Name = "dataGridViewButtonColumn80";
            this.dataGridViewButtonColumn80.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn80.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn80.Text = "下载";
            this.dataGridViewButtonColumn80.ToolTipText = "下载";
            this.dataGridViewButtonColumn80.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn81
            // 
            this.dataGridViewTextBoxColumn81.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn81.HeaderText = "名称";
            this.dataGridViewTextBoxColumn81.Name = "dataGridViewTextBoxColumn81";
            // 
            // dataGridViewTextBoxColumn82
            // 
            this.dataGridViewTextBoxColumn82.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn82.HeaderText = "信息";
            this.dataGridViewTextBoxColumn82.Name = "dataGridViewTextBoxColumn82";
            // 
            // dataGridViewButtonColumn81
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.NullValue = "试听";
            this.dataGridViewButtonColumn81.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewButtonColumn81.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn81.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn81.HeaderText = "试听";
            this.dataGridViewButtonColumn81.Name = "dataGridViewButtonColumn81";
            this.dataGridViewButtonColumn81.Text = "试听";
            this.dataGridViewButtonColumn81.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn82
            // 
            this.dataGridViewButtonColumn82.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn82.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn82.HeaderText = "下载";
            this.dataGridViewButtonColumn82.Name = "dataGridViewButtonColumn82";
            this.dataGridViewButtonColumn82.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn82.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn82.Text = "下载";
            this.dataGridViewButtonColumn82.ToolTipText = "下载";
            this.dataGridViewButtonColumn82.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn83
            // 
            this.dataGridViewTextBoxColumn83.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn83.HeaderText = "名称";
            this.dataGridViewTextBoxColumn83.Name = "dataGridViewTextBoxColumn83";
            // 
            // dataGridViewTextBoxColumn84
            // 
            this.dataGridViewTextBoxColumn84.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn84.HeaderText = "信息";
            this.dataGridViewTextBoxColumn84.Name = "dataGridViewTextBoxColumn84";
            // 
            // dataGridViewButtonColumn83
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.NullValue = "试听";
            this.dataGridViewButtonColumn83.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewButtonColumn83.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn83.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn83.HeaderText = "试听";
            this.dataGridViewButtonColumn83.Name = "dataGridViewButtonColumn83";
            this.dataGridViewButtonColumn83.Text = "试听";
            this.dataGridViewButtonColumn83.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn84
            // 
            this.dataGridViewButtonColumn84.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn84.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn84.HeaderText = "下载";
            this.dataGridViewButtonColumn84.Name = "dataGridViewButtonColumn84";
            this.dataGridViewButtonColumn84.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn84.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn84.Text = "下载";
            this.dataGridViewButtonColumn84.ToolTipText = "下载";
            this.dataGridViewButtonColumn84.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn85
            // 
            this.dataGridViewTextBoxColumn85.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn85.HeaderText = "名称";
            this.dataGridViewTextBoxColumn85.Name = "dataGridViewTextBoxColumn85";
            // 
            // dataGridViewTextBoxColumn86
            // 
            this.dataGridViewTextBoxColumn86.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn86.HeaderText = "信息";
            this.dataGridViewTextBoxColumn86.Name = "dataGridViewTextBoxColumn86";
            // 
            // dataGridViewButtonColumn85
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.NullValue = "试听";
            this.dataGridViewButtonColumn85.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewButtonColumn85.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn85.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn85.HeaderText = "试听";
            this.dataGridViewButtonColumn85.Name = "dataGridViewButtonColumn85";
            this.dataGridViewButtonColumn85.Text = "试听";
            this.dataGridViewButtonColumn85.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn86
            // 
            this.dataGridViewButtonColumn86.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn86.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn86.HeaderText = "下载";
            this.dataGridViewButtonColumn86.Name = "dataGridViewButtonColumn86";
            this.dataGridViewButtonColumn86.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn86.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn86.Text = "下载";
            this.dataGridViewButtonColumn86.ToolTipText = "下载";
            this.dataGridViewButtonColumn86.UseColumnTextForButtonValue = true;
            // 
            // resourcesP1
            // 
            this.resourcesP1.AutoArrange = false;
            this.resourcesP1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.resourcesP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resourcesP1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.resourcesP1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcesP1.FullRowSelect = true;
            this.resourcesP1.GridLines = true;
            this.resourcesP1.Location = new System.Drawing.Point(0, 0);
            this.resourcesP1.MultiSelect = false;
            this.resourcesP1.Name = "resourcesP1";
            this.resourcesP1.OwnerDraw = true;
            this.resourcesP1.Size = new System.Drawing.Size(571, 426);
            this.resourcesP1.TabIndex = 0;
            this.resourcesP1.UseCompatibleStateImageBehavior = false;
            this.resourcesP1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resourcesP1_MouseDown);
            // 
            // btnAll
            // 
            this.btnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAll.Location = new System.Drawing.Point(31, 382);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(118, 25);
            this.btnAll.TabIndex = 8;
            this.btnAll.Text = "批量下载";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // dataGridViewTextBoxColumn87
            // 
            this.dataGridViewTextBoxColumn87.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn87.HeaderText = "名称";
            this.dataGridViewTextBoxColumn87.Name = "dataGridViewTextBoxColumn87";
            // 
            // dataGridViewTextBoxColumn88
            // 
            this.dataGridViewTextBoxColumn88.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn88.HeaderText = "信息";
            this.dataGridViewTextBoxColumn88.Name = "dataGridViewTextBoxColumn88";
            // 
            // dataGridViewButtonColumn87
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.NullValue = "试听";
            this.dataGridViewButtonColumn87.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewButtonColumn87.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn87.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn87.HeaderText = "试听";
            this.dataGridViewButtonColumn87.Name = "dataGridViewButtonColumn87";
            this.dataGridViewButtonColumn87.Text = "试听";
            this.dataGridViewButtonColumn87.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn88
            // 
            this.dataGridViewButtonColumn88.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn88.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn88.HeaderText = "下载";
            this.dataGridViewButtonColumn88.Name = "dataGridViewButtonColumn88";
            this.dataGridViewButtonColumn88.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn88.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn88.Text = "下载";
            this.dataGridViewButtonColumn88.ToolTipText = "下载";
            this.dataGridViewButtonColumn88.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn89
            // 
            this.dataGridViewTextBoxColumn89.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn89.HeaderText = "名称";
            this.dataGridViewTextBoxColumn89.Name = "dataGridViewTextBoxColumn89";
            // 
            // dataGridViewTextBoxColumn90
            // 
            this.dataGridViewTextBoxColumn90.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn90.HeaderText = "信息";
            this.dataGridViewTextBoxColumn90.Name = "dataGridViewTextBoxColumn90";
            // 
            // dataGridViewButtonColumn89
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.NullValue = "试听";
            this.dataGridViewButtonColumn89.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewButtonColumn89.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn89.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn89.HeaderText = "试听";
            this.dataGridViewButtonColumn89.Name = "dataGridViewButtonColumn89";
            this.dataGridViewButtonColumn89.Text = "试听";
            this.dataGridViewButtonColumn89.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn90
            // 
            this.dataGridViewButtonColumn90.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn90.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn90.HeaderText = "下载";
            this.dataGridViewButtonColumn90.Name = "dataGridViewButtonColumn90";
            this.dataGridViewButtonColumn90.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn90.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn90.Text = "下载";
            this.dataGridViewButtonColumn90.ToolTipText = "下载";
            this.dataGridViewButtonColumn90.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn91
            // 
            this.dataGridViewTextBoxColumn91.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn91.HeaderText = "名称";
            this.dataGridViewTextBoxColumn91.Name = "dataGridViewTextBoxColumn91";
            // 
            // dataGridViewTextBoxColumn92
            // 
            this.dataGridViewTextBoxColumn92.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn92.HeaderText = "信息";
            this.dataGridViewTextBoxColumn92.Name = "dataGridViewTextBoxColumn92";
            // 
            // dataGridViewButtonColumn91
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.NullValue = "试听";
            this.dataGridViewButtonColumn91.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewButtonColumn91.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn91.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn91.HeaderText = "试听";
            this.dataGridViewButtonColumn91.Name = "dataGridViewButtonColumn91";
            this.dataGridViewButtonColumn91.Text = "试听";
            this.dataGridViewButtonColumn91.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn92
            // 
            this.dataGridViewButtonColumn92.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn92.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn92.HeaderText = "下载";
            this.dataGridViewButtonColumn92.Name = "dataGridViewButtonColumn92";
            this.dataGridViewButtonColumn92.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn92.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn92.Text = "下载";
            this.dataGridViewButtonColumn92.ToolTipText = "下载";
            this.dataGridViewButtonColumn92.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn93
            // 
            this.dataGridViewTextBoxColumn93.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn93.HeaderText = "名称";
            this.dataGridViewTextBoxColumn93.Name = "dataGridViewTextBoxColumn93";
            // 
            // dataGridViewTextBoxColumn94
            // 
            this.dataGridViewTextBoxColumn94.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn94.HeaderText = "信息";
            this.dataGridViewTextBoxColumn94.Name = "dataGridViewTextBoxColumn94";
            // 
            // dataGridViewButtonColumn93
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.NullValue = "试听";
            this.dataGridViewButtonColumn93.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewButtonColumn93.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn93.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn93.HeaderText = "试听";
            this.dataGridViewButtonColumn93.Name = "dataGridViewButtonColumn93";
            this.dataGridViewButtonColumn93.Text = "试听";
            this.dataGridViewButtonColumn93.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn94
            // 
            this.dataGridViewButtonColumn94.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn94.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn94.HeaderText = "下载";
            this.dataGridViewButtonColumn94.Name = "dataGridViewButtonColumn94";
            this.dataGridViewButtonColumn94.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn94.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn94.Text = "下载";
            this.dataGridViewButtonColumn94.ToolTipText = "下载";
            this.dataGridViewButtonColumn94.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn95
            // 
            this.dataGridViewTextBoxColumn95.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn95.HeaderText = "名称";
            this.dataGridViewTextBoxColumn95.Name = "dataGridViewTextBoxColumn95";
            // 
            // dataGridViewTextBoxColumn96
            // 
            this.dataGridViewTextBoxColumn96.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn96.HeaderText = "信息";
            this.dataGridViewTextBoxColumn96.Name = "dataGridViewTextBoxColumn96";
            // 
            // dataGridViewButtonColumn95
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.NullValue = "试听";
            this.dataGridViewButtonColumn95.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewButtonColumn95.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn95.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn95.HeaderText = "试听";
            this.dataGridViewButtonColumn95.Name = "dataGridViewButtonColumn95";
            this.dataGridViewButtonColumn95.Text = "试听";
            this.dataGridViewButtonColumn95.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn96
            // 
            this.dataGridViewButtonColumn96.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn96.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn96.HeaderText = "下载";
            this.dataGridViewButtonColumn96.Name = "dataGridViewButtonColumn96";
            this.dataGridViewButtonColumn96.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn96.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn96.Text = "下载";
            this.dataGridViewButtonColumn96.ToolTipText = "下载";
            this.dataGridViewButtonColumn96.UseColumnTextForButtonValue = true;
            // 
            // dataGridViewTextBoxColumn97
            // 
            this.dataGridViewTextBoxColumn97.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn97.HeaderText = "名称";
            this.dataGridViewTextBoxColumn97.Name = "dataGridViewTextBoxColumn97";
            // 
            // dataGridViewTextBoxColumn98
            // 
            this.dataGridViewTextBoxColumn98.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn98.HeaderText = "信息";
            this.dataGridViewTextBoxColumn98.Name = "dataGridViewTextBoxColumn98";
            // 
            // dataGridViewButtonColumn97
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.NullValue = "试听";
            this.dataGridViewButtonColumn97.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewButtonColumn97.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn97.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn97.HeaderText = "试听";
            this.dataGridViewButtonColumn97.Name = "dataGridViewButtonColumn97";
            this.dataGridViewButtonColumn97.Text = "试听";
            this.dataGridViewButtonColumn97.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn98
            // 
            this.dataGridViewButtonColumn98.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn98.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn98.HeaderText = "下载";
            this.dataGridViewButtonColumn98.Name = "dataGridViewButtonColumn98";
            this.dataGridViewButtonColumn98.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn98.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn98.Text = "下载";
            this.dataGridViewButtonColumn98.ToolTipText = "下载";
            this.dataGridViewButtonColumn98.UseColumnTextForButtonValue = true;
            // 
            // resourcesM1
            // 
            this.resourcesM1.AllowUserToAddRows = false;
            this.resourcesM1.AllowUserToDeleteRows = false;
            this.resourcesM1.AllowUserToResizeColumns = false;
            this.resourcesM1.AllowUserToResizeRows = false;
            this.resourcesM1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resourcesM1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.resourcesM1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resourcesM1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.resourcesM1.ColumnHeadersVisible = false;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.resourcesM1.DefaultCellStyle = dataGridViewCellStyle29;
            this.resourcesM1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourcesM1.Location = new System.Drawing.Point(0, 0);
            this.resourcesM1.MultiSelect = false;
            this.resourcesM1.Name = "resourcesM1";
            this.resourcesM1.ReadOnly = true;
            this.resourcesM1.RowHeadersVisible = false;
            this.resourcesM1.RowTemplate.Height = 23;
            this.resourcesM1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resourcesM1.Size = new System.Drawing.Size(571, 426);
            this.resourcesM1.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn99
            // 
            this.dataGridViewTextBoxColumn99.FillWeight = 144.5975F;
            this.dataGridViewTextBoxColumn99.HeaderText = "名称";
            this.dataGridViewTextBoxColumn99.Name = "dataGridViewTextBoxColumn99";
            // 
            // dataGridViewTextBoxColumn100
            // 
            this.dataGridViewTextBoxColumn100.FillWeight = 214.65F;
            this.dataGridViewTextBoxColumn100.HeaderText = "信息";
            this.dataGridViewTextBoxColumn100.Name = "dataGridViewTextBoxColumn100";
            // 
            // dataGridViewButtonColumn99
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.NullValue = "试听";
            this.dataGridViewButtonColumn99.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewButtonColumn99.FillWeight = 20.44796F;
            this.dataGridViewButtonColumn99.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn99.HeaderText = "试听";
            this.dataGridViewButtonColumn99.Name = "dataGridViewButtonColumn99";
            this.dataGridViewButtonColumn99.Text = "试听";
            this.dataGridViewButtonColumn99.ToolTipText = "试听";
            // 
            // dataGridViewButtonColumn100
            // 
            this.dataGridViewButtonColumn100.FillWeight = 20.30457F;
            this.dataGridViewButtonColumn100.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dataGridViewButtonColumn100.HeaderText = "下载";
            this.dataGridViewButtonColumn100.Name = "dataGridViewButtonColumn100";
            this.dataGridViewButtonColumn100.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn100.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn100.Text = "下载";
            this.dataGridViewButtonColumn100.ToolTipText = "下载";
            this.dataGridViewButtonColumn100.UseColumnTextForButtonValue = true;
            // 
            // ResourcePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Name = "ResourcePanel";
            this.Size = new System.Drawing.Size(787, 432);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPre)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourcesM1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn5;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn7;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn9;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn11;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn13;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn15;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn17;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn19;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn21;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn23;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn25;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn27;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn29;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn31;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn33;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn35;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn37;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn39;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn41;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn42;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn43;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn44;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn45;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn47;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn48;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn49;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn51;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn52;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn53;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn54;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn55;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn56;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn57;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn58;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn59;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn60;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn61;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn62;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn63;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn64;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn65;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn66;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn67;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn68;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn69;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn70;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn69;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn70;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn71;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn72;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn71;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn72;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn73;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn74;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn73;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn74;
        public ResourcesP resourcesP1;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public ResourcesM resourcesM1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.PictureBox picPre;
        public System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblCount;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn75;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn75;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn76;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn77;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn78;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn79;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn80;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn81;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn82;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn83;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn84;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn85;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn86;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn85;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn86;
        public System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn87;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn88;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn87;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn88;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn89;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn90;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn89;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn90;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn91;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn92;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn91;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn92;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn93;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn94;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn93;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn94;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn95;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn96;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn95;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn96;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn97;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn98;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn97;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn98;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn99;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn100;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn99;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn100;
    }
}
