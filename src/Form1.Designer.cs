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
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.numericUpDown30 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown29 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown28 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown27 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown26 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown25 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown24 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown23 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown22 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown21 = new System.Windows.Forms.NumericUpDown();
            this.richTextBox5 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown21)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 121);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(442, 211);
            this.richTextBox1.TabIndex = 14;
            this.richTextBox1.Text = "";
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "中文[简体]",
            "English",
            "русский",
            "中文[繁體]"});
            this.comboBox5.Location = new System.Drawing.Point(71, 523);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(95, 20);
            this.comboBox5.TabIndex = 1018;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDown += new System.EventHandler(this.comboBox4_DropDown);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(251, 523);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(201, 20);
            this.comboBox4.TabIndex = 1020;
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "普通协议",
            "高压协议"});
            this.comboBox8.Location = new System.Drawing.Point(172, 523);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(73, 20);
            this.comboBox8.TabIndex = 1019;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(671, 529);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(201, 20);
            this.comboBox2.TabIndex = 1023;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "中文[简体]",
            "English",
            "русский",
            "中文[繁體]"});
            this.comboBox3.Location = new System.Drawing.Point(517, 529);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(149, 20);
            this.comboBox3.TabIndex = 1022;
            // 
            // comboBox10
            // 
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            "0A",
            "0B",
            "0C",
            "0D",
            "0E",
            "0F",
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
            "1A",
            "1B",
            "1C",
            "1D",
            "1E",
            "1F",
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
            "2A",
            "2B",
            "2C",
            "2D",
            "2E",
            "2F",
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
            "3A",
            "3B",
            "3C",
            "3D"});
            this.comboBox10.Location = new System.Drawing.Point(891, 529);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(181, 20);
            this.comboBox10.TabIndex = 1031;
            this.comboBox10.Text = "0A";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(943, 496);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(0, 12);
            this.label52.TabIndex = 1034;
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = System.Drawing.Color.Black;
            this.richTextBox3.ForeColor = System.Drawing.Color.Lime;
            this.richTextBox3.Location = new System.Drawing.Point(476, 121);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new System.Drawing.Size(789, 234);
            this.richTextBox3.TabIndex = 1036;
            this.richTextBox3.Text = "";
            // 
            // numericUpDown30
            // 
            this.numericUpDown30.Location = new System.Drawing.Point(693, 464);
            this.numericUpDown30.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown30.Name = "numericUpDown30";
            this.numericUpDown30.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown30.TabIndex = 1051;
            // 
            // numericUpDown29
            // 
            this.numericUpDown29.Location = new System.Drawing.Point(693, 439);
            this.numericUpDown29.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown29.Name = "numericUpDown29";
            this.numericUpDown29.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown29.TabIndex = 1050;
            // 
            // numericUpDown28
            // 
            this.numericUpDown28.DecimalPlaces = 1;
            this.numericUpDown28.Location = new System.Drawing.Point(693, 414);
            this.numericUpDown28.Maximum = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown28.Name = "numericUpDown28";
            this.numericUpDown28.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown28.TabIndex = 1049;
            // 
            // numericUpDown27
            // 
            this.numericUpDown27.DecimalPlaces = 1;
            this.numericUpDown27.Location = new System.Drawing.Point(693, 383);
            this.numericUpDown27.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown27.Name = "numericUpDown27";
            this.numericUpDown27.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown27.TabIndex = 1048;
            // 
            // numericUpDown26
            // 
            this.numericUpDown26.DecimalPlaces = 1;
            this.numericUpDown26.Location = new System.Drawing.Point(416, 464);
            this.numericUpDown26.Maximum = new decimal(new int[] {
            6500,
            0,
            0,
            0});
            this.numericUpDown26.Name = "numericUpDown26";
            this.numericUpDown26.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown26.TabIndex = 1047;
            // 
            // numericUpDown25
            // 
            this.numericUpDown25.Location = new System.Drawing.Point(416, 439);
            this.numericUpDown25.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown25.Name = "numericUpDown25";
            this.numericUpDown25.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown25.TabIndex = 1046;
            // 
            // numericUpDown24
            // 
            this.numericUpDown24.Location = new System.Drawing.Point(416, 414);
            this.numericUpDown24.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDown24.Name = "numericUpDown24";
            this.numericUpDown24.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown24.TabIndex = 1045;
            // 
            // numericUpDown23
            // 
            this.numericUpDown23.Location = new System.Drawing.Point(416, 389);
            this.numericUpDown23.Maximum = new decimal(new int[] {
            16384,
            0,
            0,
            0});
            this.numericUpDown23.Name = "numericUpDown23";
            this.numericUpDown23.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown23.TabIndex = 1044;
            // 
            // numericUpDown22
            // 
            this.numericUpDown22.Location = new System.Drawing.Point(416, 364);
            this.numericUpDown22.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.numericUpDown22.Name = "numericUpDown22";
            this.numericUpDown22.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown22.TabIndex = 1043;
            // 
            // numericUpDown21
            // 
            this.numericUpDown21.Location = new System.Drawing.Point(416, 339);
            this.numericUpDown21.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.numericUpDown21.Name = "numericUpDown21";
            this.numericUpDown21.Size = new System.Drawing.Size(70, 26);
            this.numericUpDown21.TabIndex = 1042;
            // 
            // richTextBox5
            // 
            this.richTextBox5.BackColor = System.Drawing.Color.Black;
            this.richTextBox5.ForeColor = System.Drawing.Color.Lime;
            this.richTextBox5.Location = new System.Drawing.Point(476, 361);
            this.richTextBox5.Name = "richTextBox5";
            this.richTextBox5.Size = new System.Drawing.Size(789, 156);
            this.richTextBox5.TabIndex = 1061;
            this.richTextBox5.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1269, 556);
            this.Controls.Add(this.richTextBox5);
            this.Controls.Add(this.numericUpDown30);
            this.Controls.Add(this.numericUpDown29);
            this.Controls.Add(this.numericUpDown28);
            this.Controls.Add(this.numericUpDown27);
            this.Controls.Add(this.numericUpDown26);
            this.Controls.Add(this.numericUpDown25);
            this.Controls.Add(this.numericUpDown24);
            this.Controls.Add(this.numericUpDown23);
            this.Controls.Add(this.numericUpDown22);
            this.Controls.Add(this.numericUpDown21);
            this.Controls.Add(this.richTextBox3);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.comboBox10);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox8);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Form1";
            this.Text = "家储锂电池管理系统V1.1.635-15";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown21)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown30;
        private System.Windows.Forms.NumericUpDown numericUpDown29;
        private System.Windows.Forms.NumericUpDown numericUpDown28;
        private System.Windows.Forms.NumericUpDown numericUpDown27;
        private System.Windows.Forms.NumericUpDown numericUpDown26;
        private System.Windows.Forms.NumericUpDown numericUpDown25;
        private System.Windows.Forms.NumericUpDown numericUpDown24;
        private System.Windows.Forms.NumericUpDown numericUpDown23;
        private System.Windows.Forms.NumericUpDown numericUpDown22;
        private System.Windows.Forms.NumericUpDown numericUpDown21;
        private System.Windows.Forms.RichTextBox richTextBox5;
    }
}
