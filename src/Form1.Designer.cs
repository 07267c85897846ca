namespace dalrimex
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.bhcs_list = new System.Windows.Forms.ListView();
            this.gjcs_list = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button144 = new System.Windows.Forms.Button();
            this.button145 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button105 = new System.Windows.Forms.Button();
            this.button106 = new System.Windows.Forms.Button();
            this.button107 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.numericUpDown11 = new System.Windows.Forms.NumericUpDown();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.button17 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.button102 = new System.Windows.Forms.Button();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.button90 = new System.Windows.Forms.Button();
            this.button91 = new System.Windows.Forms.Button();
            this.button92 = new System.Windows.Forms.Button();
            this.button93 = new System.Windows.Forms.Button();
            this.button115 = new System.Windows.Forms.Button();
            this.button172 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.button88 = new System.Windows.Forms.Button();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.numericUpDown20 = new System.Windows.Forms.NumericUpDown();
            this.button29 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.numericUpDown21 = new System.Windows.Forms.NumericUpDown();
            this.button30 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.numericUpDown22 = new System.Windows.Forms.NumericUpDown();
            this.button31 = new System.Windows.Forms.Button();
            this.button42 = new System.Windows.Forms.Button();
            this.numericUpDown23 = new System.Windows.Forms.NumericUpDown();
            this.button32 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.numericUpDown24 = new System.Windows.Forms.NumericUpDown();
            this.button33 = new System.Windows.Forms.Button();
            this.button44 = new System.Windows.Forms.Button();
            this.numericUpDown25 = new System.Windows.Forms.NumericUpDown();
            this.button34 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.numericUpDown26 = new System.Windows.Forms.NumericUpDown();
            this.button35 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.numericUpDown27 = new System.Windows.Forms.NumericUpDown();
            this.button36 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.numericUpDown28 = new System.Windows.Forms.NumericUpDown();
            this.button37 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.numericUpDown29 = new System.Windows.Forms.NumericUpDown();
            this.button38 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.numericUpDown30 = new System.Windows.Forms.NumericUpDown();
            this.button39 = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.button99 = new System.Windows.Forms.Button();
            this.progressBar3 = new System.Windows.Forms.ProgressBar();
            this.label98 = new System.Windows.Forms.Label();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.richTextBox5 = new System.Windows.Forms.RichTextBox();
            this.timer_bccs = new System.Windows.Forms.Timer(this.components);
            this.timer_bms = new System.Windows.Forms.Timer(this.components);
            this.timer_cs = new System.Windows.Forms.Timer(this.components);
            this.timer_data = new System.Windows.Forms.Timer(this.components);
            this.timer_dx = new System.Windows.Forms.Timer(this.components);
            this.timer_english = new System.Windows.Forms.Timer(this.components);
            this.timer_mm = new System.Windows.Forms.Timer(this.components);
            this.timer_pcb = new System.Windows.Forms.Timer(this.components);
            this.timer_readbhcs = new System.Windows.Forms.Timer(this.components);
            this.timer_start = new System.Windows.Forms.Timer(this.components);
            this.timer_writebhcs = new System.Windows.Forms.Timer(this.components);
            this.rs232_njy = new System.IO.Ports.SerialPort(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl3.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown30)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Location = new System.Drawing.Point(12, 12);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Size = new System.Drawing.Size(520, 596);
            this.tabControl3.TabIndex = 1;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.bhcs_list);
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(512, 570);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "保护参数";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.gjcs_list);
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(512, 570);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "告警参数";
            // 
            // bhcs_list
            // 
            this.bhcs_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.bhcs_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bhcs_list.FullRowSelect = true;
            this.bhcs_list.GridLines = true;
            this.bhcs_list.HideSelection = false;
            this.bhcs_list.MultiSelect = false;
            this.bhcs_list.UseCompatibleStateImageBehavior = false;
            this.bhcs_list.View = System.Windows.Forms.View.Details;
            this.bhcs_list.SelectedIndexChanged += new System.EventHandler(this.cs_list_SelectedIndexChanged);
            this.bhcs_list.Location = new System.Drawing.Point(3, 3);
            this.bhcs_list.Name = "bhcs_list";
            this.bhcs_list.Size = new System.Drawing.Size(506, 564);
            this.bhcs_list.TabIndex = 0;
            // 
            // gjcs_list
            // 
            this.gjcs_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.gjcs_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gjcs_list.FullRowSelect = true;
            this.gjcs_list.GridLines = true;
            this.gjcs_list.HideSelection = false;
            this.gjcs_list.MultiSelect = false;
            this.gjcs_list.UseCompatibleStateImageBehavior = false;
            this.gjcs_list.View = System.Windows.Forms.View.Details;
            this.gjcs_list.SelectedIndexChanged += new System.EventHandler(this.cs_list_SelectedIndexChanged);
            this.gjcs_list.Location = new System.Drawing.Point(3, 3);
            this.gjcs_list.Name = "gjcs_list";
            this.gjcs_list.Size = new System.Drawing.Size(506, 564);
            this.gjcs_list.TabIndex = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Y/N";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "参数";
            this.columnHeader2.Width = 230;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "数值";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "单位";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Y/N";
            this.columnHeader5.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "参数";
            this.columnHeader6.Width = 230;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "数值";
            this.columnHeader7.Width = 120;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "单位";
            this.columnHeader8.Width = 80;
            // 
            // button20
            // 
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            this.button20.Location = new System.Drawing.Point(12, 616);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(98, 28);
            this.button20.TabIndex = 2;
            this.button20.Text = "读取参数";
            // 
            // button21
            // 
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            this.button21.Location = new System.Drawing.Point(116, 616);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(98, 28);
            this.button21.TabIndex = 3;
            this.button21.Text = "写入参数";
            // 
            // button144
            // 
            this.button144.UseVisualStyleBackColor = true;
            this.button144.Click += new System.EventHandler(this.button144_Click);
            this.button144.Location = new System.Drawing.Point(220, 616);
            this.button144.Name = "button144";
            this.button144.Size = new System.Drawing.Size(98, 28);
            this.button144.TabIndex = 4;
            this.button144.Text = "定时写入";
            // 
            // button145
            // 
            this.button145.UseVisualStyleBackColor = true;
            this.button145.Click += new System.EventHandler(this.button145_Click);
            this.button145.Location = new System.Drawing.Point(324, 616);
            this.button145.Name = "button145";
            this.button145.Size = new System.Drawing.Size(98, 28);
            this.button145.TabIndex = 5;
            this.button145.Text = "定时读取对比";
            // 
            // button19
            // 
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            this.button19.Location = new System.Drawing.Point(428, 616);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(98, 28);
            this.button19.TabIndex = 6;
            this.button19.Text = "刷新显示";
            // 
            // button105
            // 
            this.button105.UseVisualStyleBackColor = true;
            this.button105.Click += new System.EventHandler(this.button105_Click);
            this.button105.Location = new System.Drawing.Point(12, 650);
            this.button105.Name = "button105";
            this.button105.Size = new System.Drawing.Size(98, 28);
            this.button105.TabIndex = 7;
            this.button105.Text = "导入出厂参数";
            // 
            // button106
            // 
            this.button106.UseVisualStyleBackColor = true;
            this.button106.Click += new System.EventHandler(this.button106_Click);
            this.button106.Location = new System.Drawing.Point(116, 650);
            this.button106.Name = "button106";
            this.button106.Size = new System.Drawing.Size(98, 28);
            this.button106.TabIndex = 8;
            this.button106.Text = "导入参数";
            // 
            // button107
            // 
            this.button107.UseVisualStyleBackColor = true;
            this.button107.Click += new System.EventHandler(this.button107_Click);
            this.button107.Location = new System.Drawing.Point(220, 650);
            this.button107.Name = "button107";
            this.button107.Size = new System.Drawing.Size(98, 28);
            this.button107.TabIndex = 9;
            this.button107.Text = "载入参数";
            // 
            // button22
            // 
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Location = new System.Drawing.Point(324, 650);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(98, 28);
            this.button22.TabIndex = 10;
            this.button22.Text = "button22";
            // 
            // button23
            // 
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Location = new System.Drawing.Point(428, 650);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(98, 28);
            this.button23.TabIndex = 11;
            this.button23.Text = "button23";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(12, 690);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(300, 12);
            this.label53.TabIndex = 12;
            // 
            // numericUpDown11
            // 
            this.numericUpDown11.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown11.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown11.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown11.Location = new System.Drawing.Point(436, 686);
            this.numericUpDown11.Name = "numericUpDown11";
            this.numericUpDown11.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown11.TabIndex = 13;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(12, 716);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(416, 20);
            this.progressBar2.TabIndex = 14;
            // 
            // button17
            // 
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Location = new System.Drawing.Point(436, 712);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(96, 28);
            this.button17.TabIndex = 15;
            this.button17.Text = "button17";
            // 
            // groupBox8
            // 
            this.groupBox8.TabStop = false;
            this.groupBox8.Location = new System.Drawing.Point(12, 746);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(520, 64);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.Text = "工厂设置";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label52);
            this.groupBox10.Controls.Add(this.textBox49);
            this.groupBox10.Controls.Add(this.button102);
            this.groupBox10.TabStop = false;
            this.groupBox10.Location = new System.Drawing.Point(544, 12);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(360, 78);
            this.groupBox10.TabIndex = 17;
            this.groupBox10.Text = "单个参数";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 22);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(0, 12);
            this.label52.TabIndex = 1034;
            // 
            // textBox49
            // 
            this.textBox49.Location = new System.Drawing.Point(10, 44);
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new System.Drawing.Size(220, 21);
            this.textBox49.TabIndex = 0;
            // 
            // button102
            // 
            this.button102.UseVisualStyleBackColor = true;
            this.button102.Click += new System.EventHandler(this.button102_Click);
            this.button102.Location = new System.Drawing.Point(244, 42);
            this.button102.Name = "button102";
            this.button102.Size = new System.Drawing.Size(104, 26);
            this.button102.TabIndex = 1;
            this.button102.Text = "写入";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(544, 98);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(360, 300);
            this.richTextBox2.TabIndex = 18;
            this.richTextBox2.Text = "";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(544, 406);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(360, 110);
            this.richTextBox1.TabIndex = 14;
            this.richTextBox1.Text = "";
            // 
            // listBox1
            // 
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.Location = new System.Drawing.Point(544, 524);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(360, 208);
            this.listBox1.TabIndex = 19;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Location = new System.Drawing.Point(544, 740);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(84, 16);
            this.checkBox3.TabIndex = 20;
            this.checkBox3.Text = "通讯帧";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Location = new System.Drawing.Point(634, 740);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(84, 16);
            this.checkBox4.TabIndex = 21;
            this.checkBox4.Text = "读写帧";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.Location = new System.Drawing.Point(724, 740);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(84, 16);
            this.checkBox9.TabIndex = 22;
            this.checkBox9.Text = "checkBox9";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(814, 738);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(90, 21);
            this.textBox11.TabIndex = 23;
            // 
            // button90
            // 
            this.button90.UseVisualStyleBackColor = true;
            this.button90.Click += new System.EventHandler(this.button90_Click);
            this.button90.Location = new System.Drawing.Point(544, 764);
            this.button90.Name = "button90";
            this.button90.Size = new System.Drawing.Size(56, 26);
            this.button90.TabIndex = 24;
            this.button90.Text = "清除信息";
            // 
            // button91
            // 
            this.button91.UseVisualStyleBackColor = true;
            this.button91.Location = new System.Drawing.Point(604, 764);
            this.button91.Name = "button91";
            this.button91.Size = new System.Drawing.Size(56, 26);
            this.button91.TabIndex = 25;
            this.button91.Text = "button91";
            // 
            // button92
            // 
            this.button92.UseVisualStyleBackColor = true;
            this.button92.Location = new System.Drawing.Point(664, 764);
            this.button92.Name = "button92";
            this.button92.Size = new System.Drawing.Size(56, 26);
            this.button92.TabIndex = 26;
            this.button92.Text = "button92";
            // 
            // button93
            // 
            this.button93.UseVisualStyleBackColor = true;
            this.button93.Visible = false;
            this.button93.Location = new System.Drawing.Point(724, 764);
            this.button93.Name = "button93";
            this.button93.Size = new System.Drawing.Size(56, 26);
            this.button93.TabIndex = 27;
            this.button93.Text = "button93";
            // 
            // button115
            // 
            this.button115.UseVisualStyleBackColor = true;
            this.button115.Location = new System.Drawing.Point(784, 764);
            this.button115.Name = "button115";
            this.button115.Size = new System.Drawing.Size(56, 26);
            this.button115.TabIndex = 28;
            this.button115.Text = "button115";
            // 
            // button172
            // 
            this.button172.UseVisualStyleBackColor = true;
            this.button172.Location = new System.Drawing.Point(844, 764);
            this.button172.Name = "button172";
            this.button172.Size = new System.Drawing.Size(56, 26);
            this.button172.TabIndex = 29;
            this.button172.Text = "button172";
            // 
            // button2
            // 
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Location = new System.Drawing.Point(544, 794);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 22);
            this.button2.TabIndex = 30;
            this.button2.Text = "button2";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(604, 794);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(300, 21);
            this.textBox15.TabIndex = 31;
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "中文[简体]",
            "English",
            "русский",
            "中文[繁體]"});
            this.comboBox5.Location = new System.Drawing.Point(916, 12);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(110, 20);
            this.comboBox5.TabIndex = 1018;
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "普通协议",
            "高压协议"});
            this.comboBox8.Location = new System.Drawing.Point(1032, 12);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(90, 20);
            this.comboBox8.TabIndex = 1019;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDown += new System.EventHandler(this.comboBox4_DropDown);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(1128, 12);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(150, 20);
            this.comboBox4.TabIndex = 1020;
            // 
            // button1
            // 
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Location = new System.Drawing.Point(1284, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 24);
            this.button1.TabIndex = 32;
            this.button1.Text = "保存设置";
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "中文[简体]",
            "English",
            "русский",
            "中文[繁體]"});
            this.comboBox3.Location = new System.Drawing.Point(916, 42);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(110, 20);
            this.comboBox3.TabIndex = 1022;
            // 
            // comboBox10
            // 
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60",
            "61"});
            this.comboBox10.Location = new System.Drawing.Point(1032, 42);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(90, 20);
            this.comboBox10.TabIndex = 1031;
            this.comboBox10.SelectedIndexChanged += new System.EventHandler(this.comboBox10_SelectedIndexChanged);
            this.comboBox10.Text = "10";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1128, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 12);
            this.label15.TabIndex = 33;
            // 
            // button88
            // 
            this.button88.UseVisualStyleBackColor = true;
            this.button88.Click += new System.EventHandler(this.button88_Click);
            this.button88.Location = new System.Drawing.Point(1284, 40);
            this.button88.Name = "button88";
            this.button88.Size = new System.Drawing.Size(82, 24);
            this.button88.TabIndex = 34;
            this.button88.Text = "连接";
            // 
            // pictureBox16
            // 
            this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox16.TabStop = false;
            this.pictureBox16.Location = new System.Drawing.Point(916, 72);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(20, 20);
            this.pictureBox16.TabIndex = 35;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(942, 76);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 12);
            this.label36.TabIndex = 36;
            // 
            // textBox2
            // 
            this.textBox2.ReadOnly = true;
            this.textBox2.Location = new System.Drawing.Point(1032, 72);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(334, 21);
            this.textBox2.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(916, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 12);
            this.label4.TabIndex = 38;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(916, 120);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 20);
            this.comboBox2.TabIndex = 1023;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // textBox50
            // 
            this.textBox50.ReadOnly = true;
            this.textBox50.Location = new System.Drawing.Point(1072, 120);
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new System.Drawing.Size(294, 21);
            this.textBox50.TabIndex = 39;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(916, 150);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(108, 21);
            this.textBox1.TabIndex = 40;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(1030, 150);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(108, 21);
            this.textBox13.TabIndex = 41;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(1144, 150);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(108, 21);
            this.textBox14.TabIndex = 42;
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(1258, 150);
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(108, 21);
            this.textBox34.TabIndex = 43;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(916, 180);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(200, 12);
            this.label144.TabIndex = 44;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(1142, 180);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(200, 12);
            this.label140.TabIndex = 45;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(916, 200);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(200, 12);
            this.label141.TabIndex = 46;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(1142, 200);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(200, 12);
            this.label147.TabIndex = 47;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.numericUpDown20);
            this.groupBox13.Controls.Add(this.button29);
            this.groupBox13.Controls.Add(this.button40);
            this.groupBox13.Controls.Add(this.numericUpDown21);
            this.groupBox13.Controls.Add(this.button30);
            this.groupBox13.Controls.Add(this.button41);
            this.groupBox13.Controls.Add(this.numericUpDown22);
            this.groupBox13.Controls.Add(this.button31);
            this.groupBox13.Controls.Add(this.button42);
            this.groupBox13.Controls.Add(this.numericUpDown23);
            this.groupBox13.Controls.Add(this.button32);
            this.groupBox13.Controls.Add(this.button43);
            this.groupBox13.Controls.Add(this.numericUpDown24);
            this.groupBox13.Controls.Add(this.button33);
            this.groupBox13.Controls.Add(this.button44);
            this.groupBox13.Controls.Add(this.numericUpDown25);
            this.groupBox13.Controls.Add(this.button34);
            this.groupBox13.Controls.Add(this.button45);
            this.groupBox13.Controls.Add(this.numericUpDown26);
            this.groupBox13.Controls.Add(this.button35);
            this.groupBox13.Controls.Add(this.button46);
            this.groupBox13.Controls.Add(this.numericUpDown27);
            this.groupBox13.Controls.Add(this.button36);
            this.groupBox13.Controls.Add(this.button47);
            this.groupBox13.Controls.Add(this.numericUpDown28);
            this.groupBox13.Controls.Add(this.button37);
            this.groupBox13.Controls.Add(this.button48);
            this.groupBox13.Controls.Add(this.numericUpDown29);
            this.groupBox13.Controls.Add(this.button38);
            this.groupBox13.Controls.Add(this.button49);
            this.groupBox13.Controls.Add(this.numericUpDown30);
            this.groupBox13.Controls.Add(this.button39);
            this.groupBox13.Controls.Add(this.button50);
            this.groupBox13.Controls.Add(this.button52);
            this.groupBox13.Controls.Add(this.button53);
            this.groupBox13.Controls.Add(this.button99);
            this.groupBox13.Controls.Add(this.progressBar3);
            this.groupBox13.Controls.Add(this.label98);
            this.groupBox13.TabStop = false;
            this.groupBox13.Location = new System.Drawing.Point(916, 222);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(450, 410);
            this.groupBox13.TabIndex = 48;
            this.groupBox13.Text = "ND543";
            // 
            // numericUpDown20
            // 
            this.numericUpDown20.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.numericUpDown20.Location = new System.Drawing.Point(10, 20);
            this.numericUpDown20.Name = "numericUpDown20";
            this.numericUpDown20.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown20.TabIndex = 0;
            // 
            // button29
            // 
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            this.button29.Location = new System.Drawing.Point(106, 18);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(220, 26);
            this.button29.TabIndex = 1;
            this.button29.Text = "写入最低恢复电压";
            // 
            // button40
            // 
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            this.button40.Location = new System.Drawing.Point(332, 18);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(108, 26);
            this.button40.TabIndex = 2;
            this.button40.Text = "读取";
            // 
            // numericUpDown21
            // 
            this.numericUpDown21.Location = new System.Drawing.Point(10, 50);
            this.numericUpDown21.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.numericUpDown21.Name = "numericUpDown21";
            this.numericUpDown21.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown21.TabIndex = 1042;
            // 
            // button30
            // 
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            this.button30.Location = new System.Drawing.Point(106, 48);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(220, 26);
            this.button30.TabIndex = 4;
            this.button30.Text = "写入最高恢复电压";
            // 
            // button41
            // 
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.button41_Click);
            this.button41.Location = new System.Drawing.Point(332, 48);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(108, 26);
            this.button41.TabIndex = 5;
            this.button41.Text = "读取";
            // 
            // numericUpDown22
            // 
            this.numericUpDown22.Location = new System.Drawing.Point(10, 80);
            this.numericUpDown22.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.numericUpDown22.Name = "numericUpDown22";
            this.numericUpDown22.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown22.TabIndex = 1043;
            // 
            // button31
            // 
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            this.button31.Location = new System.Drawing.Point(106, 78);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(220, 26);
            this.button31.TabIndex = 7;
            this.button31.Text = "写入补电开始电压";
            // 
            // button42
            // 
            this.button42.UseVisualStyleBackColor = true;
            this.button42.Click += new System.EventHandler(this.button42_Click);
            this.button42.Location = new System.Drawing.Point(332, 78);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(108, 26);
            this.button42.TabIndex = 8;
            this.button42.Text = "读取";
            // 
            // numericUpDown23
            // 
            this.numericUpDown23.Location = new System.Drawing.Point(10, 110);
            this.numericUpDown23.Maximum = new decimal(new int[] {
            16384,
            0,
            0,
            0});
            this.numericUpDown23.Name = "numericUpDown23";
            this.numericUpDown23.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown23.TabIndex = 1044;
            // 
            // button32
            // 
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.button32_Click);
            this.button32.Location = new System.Drawing.Point(106, 108);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(220, 26);
            this.button32.TabIndex = 10;
            this.button32.Text = "写入补电停止电压";
            // 
            // button43
            // 
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            this.button43.Location = new System.Drawing.Point(332, 108);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(108, 26);
            this.button43.TabIndex = 11;
            this.button43.Text = "读取";
            // 
            // numericUpDown24
            // 
            this.numericUpDown24.Location = new System.Drawing.Point(10, 140);
            this.numericUpDown24.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown24.Name = "numericUpDown24";
            this.numericUpDown24.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown24.TabIndex = 1045;
            // 
            // button33
            // 
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            this.button33.Location = new System.Drawing.Point(106, 138);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(220, 26);
            this.button33.TabIndex = 13;
            this.button33.Text = "写入最长补电时间";
            // 
            // button44
            // 
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.button44_Click);
            this.button44.Location = new System.Drawing.Point(332, 138);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(108, 26);
            this.button44.TabIndex = 14;
            this.button44.Text = "读取";
            // 
            // numericUpDown25
            // 
            this.numericUpDown25.Location = new System.Drawing.Point(10, 170);
            this.numericUpDown25.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown25.Name = "numericUpDown25";
            this.numericUpDown25.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown25.TabIndex = 1046;
            // 
            // button34
            // 
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            this.button34.Location = new System.Drawing.Point(106, 168);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(220, 26);
            this.button34.TabIndex = 16;
            this.button34.Text = "写入最大均衡串数";
            // 
            // button45
            // 
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            this.button45.Location = new System.Drawing.Point(332, 168);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(108, 26);
            this.button45.TabIndex = 17;
            this.button45.Text = "读取";
            // 
            // numericUpDown26
            // 
            this.numericUpDown26.DecimalPlaces = 1;
            this.numericUpDown26.Location = new System.Drawing.Point(10, 200);
            this.numericUpDown26.Maximum = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown26.Name = "numericUpDown26";
            this.numericUpDown26.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown26.TabIndex = 1047;
            // 
            // button35
            // 
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            this.button35.Location = new System.Drawing.Point(106, 198);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(220, 26);
            this.button35.TabIndex = 19;
            this.button35.Text = "写入单体最低保护电压";
            // 
            // button46
            // 
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            this.button46.Location = new System.Drawing.Point(332, 198);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(108, 26);
            this.button46.TabIndex = 20;
            this.button46.Text = "读取";
            // 
            // numericUpDown27
            // 
            this.numericUpDown27.DecimalPlaces = 1;
            this.numericUpDown27.Location = new System.Drawing.Point(10, 230);
            this.numericUpDown27.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown27.Name = "numericUpDown27";
            this.numericUpDown27.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown27.TabIndex = 1048;
            // 
            // button36
            // 
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            this.button36.Location = new System.Drawing.Point(106, 228);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(220, 26);
            this.button36.TabIndex = 22;
            this.button36.Text = "写入总体最低保护电压";
            // 
            // button47
            // 
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            this.button47.Location = new System.Drawing.Point(332, 228);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(108, 26);
            this.button47.TabIndex = 23;
            this.button47.Text = "读取";
            // 
            // numericUpDown28
            // 
            this.numericUpDown28.DecimalPlaces = 1;
            this.numericUpDown28.Location = new System.Drawing.Point(10, 260);
            this.numericUpDown28.Maximum = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown28.Name = "numericUpDown28";
            this.numericUpDown28.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown28.TabIndex = 1049;
            // 
            // button37
            // 
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Click += new System.EventHandler(this.button37_Click);
            this.button37.Location = new System.Drawing.Point(106, 258);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(220, 26);
            this.button37.TabIndex = 25;
            this.button37.Text = "写入SOC告警2";
            // 
            // button48
            // 
            this.button48.UseVisualStyleBackColor = true;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            this.button48.Location = new System.Drawing.Point(332, 258);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(108, 26);
            this.button48.TabIndex = 26;
            this.button48.Text = "读取";
            // 
            // numericUpDown29
            // 
            this.numericUpDown29.Location = new System.Drawing.Point(10, 290);
            this.numericUpDown29.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown29.Name = "numericUpDown29";
            this.numericUpDown29.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown29.TabIndex = 1050;
            // 
            // button38
            // 
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            this.button38.Location = new System.Drawing.Point(106, 288);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(220, 26);
            this.button38.TabIndex = 28;
            this.button38.Text = "写入SOC保护";
            // 
            // button49
            // 
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            this.button49.Location = new System.Drawing.Point(332, 288);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(108, 26);
            this.button49.TabIndex = 29;
            this.button49.Text = "读取";
            // 
            // numericUpDown30
            // 
            this.numericUpDown30.Location = new System.Drawing.Point(10, 320);
            this.numericUpDown30.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown30.Name = "numericUpDown30";
            this.numericUpDown30.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown30.TabIndex = 1051;
            // 
            // button39
            // 
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            this.button39.Location = new System.Drawing.Point(106, 318);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(220, 26);
            this.button39.TabIndex = 31;
            this.button39.Text = "写入标称容量";
            // 
            // button50
            // 
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            this.button50.Location = new System.Drawing.Point(332, 318);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(108, 26);
            this.button50.TabIndex = 32;
            this.button50.Text = "读取";
            // 
            // button52
            // 
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            this.button52.Location = new System.Drawing.Point(10, 352);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(104, 26);
            this.button52.TabIndex = 40;
            this.button52.Text = "全部写入";
            // 
            // button53
            // 
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Click += new System.EventHandler(this.button53_Click);
            this.button53.Location = new System.Drawing.Point(120, 352);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(104, 26);
            this.button53.TabIndex = 41;
            this.button53.Text = "全部读取";
            // 
            // button99
            // 
            this.button99.UseVisualStyleBackColor = true;
            this.button99.Click += new System.EventHandler(this.button99_Click);
            this.button99.Location = new System.Drawing.Point(230, 352);
            this.button99.Name = "button99";
            this.button99.Size = new System.Drawing.Size(104, 26);
            this.button99.TabIndex = 42;
            this.button99.Text = "清除";
            // 
            // progressBar3
            // 
            this.progressBar3.Location = new System.Drawing.Point(10, 384);
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Size = new System.Drawing.Size(320, 16);
            this.progressBar3.TabIndex = 43;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(340, 386);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(60, 12);
            this.label98.TabIndex = 44;
            this.label98.Text = "ND543";
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage14);
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Location = new System.Drawing.Point(916, 640);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.Size = new System.Drawing.Size(450, 176);
            this.tabControl4.TabIndex = 49;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.richTextBox3);
            this.tabPage14.Controls.Add(this.richTextBox5);
            this.tabPage14.UseVisualStyleBackColor = true;
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(442, 150);
            this.tabPage14.TabIndex = 0;
            this.tabPage14.Text = "ND543";
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = System.Drawing.Color.Black;
            this.richTextBox3.ForeColor = System.Drawing.Color.Lime;
            this.richTextBox3.Location = new System.Drawing.Point(3, 3);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new System.Drawing.Size(216, 144);
            this.richTextBox3.TabIndex = 1036;
            this.richTextBox3.Text = "";
            // 
            // richTextBox5
            // 
            this.richTextBox5.BackColor = System.Drawing.Color.Black;
            this.richTextBox5.ForeColor = System.Drawing.Color.Lime;
            this.richTextBox5.Location = new System.Drawing.Point(223, 3);
            this.richTextBox5.Name = "richTextBox5";
            this.richTextBox5.Size = new System.Drawing.Size(216, 144);
            this.richTextBox5.TabIndex = 1061;
            this.richTextBox5.Text = "";
            // 
            // timer_bccs
            // 
            this.timer_bccs.Interval = 200;
            this.timer_bccs.Tick += new System.EventHandler(this.timer_bccs_Tick);
            // 
            // timer_bms
            // 
            this.timer_bms.Interval = 1000;
            // 
            // timer_cs
            // 
            this.timer_cs.Interval = 1000;
            this.timer_cs.Tick += new System.EventHandler(this.timer_cs_Tick);
            // 
            // timer_data
            // 
            this.timer_data.Interval = 1000;
            // 
            // timer_dx
            // 
            this.timer_dx.Interval = 1000;
            // 
            // timer_english
            // 
            this.timer_english.Interval = 1000;
            this.timer_english.Tick += new System.EventHandler(this.timer_english_Tick);
            // 
            // timer_mm
            // 
            this.timer_mm.Interval = 500;
            this.timer_mm.Tick += new System.EventHandler(this.timer_mm_Tick);
            // 
            // timer_pcb
            // 
            this.timer_pcb.Interval = 2000;
            this.timer_pcb.Tick += new System.EventHandler(this.timer_pcb_Tick);
            // 
            // timer_readbhcs
            // 
            this.timer_readbhcs.Interval = 300;
            this.timer_readbhcs.Tick += new System.EventHandler(this.timer_readbhcs_Tick);
            // 
            // timer_start
            // 
            this.timer_start.Interval = 3000;
            this.timer_start.Tick += new System.EventHandler(this.timer_start_Tick);
            // 
            // timer_writebhcs
            // 
            this.timer_writebhcs.Interval = 100;
            this.timer_writebhcs.Tick += new System.EventHandler(this.timer_writebhcs_Tick);
            // 
            // rs232_njy
            // 
            this.rs232_njy.ReadTimeout = 500;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1380, 824);
            this.Controls.Add(this.tabControl4);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.label147);
            this.Controls.Add(this.label141);
            this.Controls.Add(this.label140);
            this.Controls.Add(this.label144);
            this.Controls.Add(this.textBox34);
            this.Controls.Add(this.textBox14);
            this.Controls.Add(this.textBox13);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox50);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.pictureBox16);
            this.Controls.Add(this.button88);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.comboBox10);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox8);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.textBox15);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button172);
            this.Controls.Add(this.button115);
            this.Controls.Add(this.button93);
            this.Controls.Add(this.button92);
            this.Controls.Add(this.button91);
            this.Controls.Add(this.button90);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.checkBox9);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.button17);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.numericUpDown11);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.button23);
            this.Controls.Add(this.button22);
            this.Controls.Add(this.button107);
            this.Controls.Add(this.button106);
            this.Controls.Add(this.button105);
            this.Controls.Add(this.button19);
            this.Controls.Add(this.button145);
            this.Controls.Add(this.button144);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.button20);
            this.Controls.Add(this.tabControl3);
            this.Name = "Form1";
            this.Text = "家储锂电池管理系统V1.1.635-15";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown30)).EndInit();
            this.tabControl3.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ListView bhcs_list;
        private System.Windows.Forms.ListView gjcs_list;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button144;
        private System.Windows.Forms.Button button145;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button105;
        private System.Windows.Forms.Button button106;
        private System.Windows.Forms.Button button107;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.NumericUpDown numericUpDown11;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.Button button102;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Button button90;
        private System.Windows.Forms.Button button91;
        private System.Windows.Forms.Button button92;
        private System.Windows.Forms.Button button93;
        private System.Windows.Forms.Button button115;
        private System.Windows.Forms.Button button172;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button88;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.NumericUpDown numericUpDown20;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.NumericUpDown numericUpDown21;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.NumericUpDown numericUpDown22;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.NumericUpDown numericUpDown23;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.NumericUpDown numericUpDown24;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button44;
        private System.Windows.Forms.NumericUpDown numericUpDown25;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.NumericUpDown numericUpDown26;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.NumericUpDown numericUpDown27;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.NumericUpDown numericUpDown28;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.NumericUpDown numericUpDown29;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.NumericUpDown numericUpDown30;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Button button99;
        private System.Windows.Forms.ProgressBar progressBar3;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.RichTextBox richTextBox5;
        private System.Windows.Forms.Timer timer_bccs;
        private System.Windows.Forms.Timer timer_bms;
        private System.Windows.Forms.Timer timer_cs;
        private System.Windows.Forms.Timer timer_data;
        private System.Windows.Forms.Timer timer_dx;
        private System.Windows.Forms.Timer timer_english;
        private System.Windows.Forms.Timer timer_mm;
        private System.Windows.Forms.Timer timer_pcb;
        private System.Windows.Forms.Timer timer_readbhcs;
        private System.Windows.Forms.Timer timer_start;
        private System.Windows.Forms.Timer timer_writebhcs;
        private System.IO.Ports.SerialPort rs232_njy;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
