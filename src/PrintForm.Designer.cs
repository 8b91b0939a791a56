namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    partial class PrintForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.groupBoxPrinter = new System.Windows.Forms.GroupBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblPrinterWhere = new System.Windows.Forms.Label();
            this.lblPrinterType = new System.Windows.Forms.Label();
            this.lblPrintStatus = new System.Windows.Forms.Label();
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblStatusCaption = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ToPaper = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FromPaper = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PrintPapers = new System.Windows.Forms.RadioButton();
            this.PrintAll = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPrintNumber = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ResampleRatio = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.trackBarRatio = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkPrintToFile = new System.Windows.Forms.CheckBox();
            this.headerLabel1 = new Alvono.Core.Control.HeaderLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.dropPrinterType = new System.Windows.Forms.ComboBox();
            this.btnPrinterProperties = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxPrinter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPrinter
            // 
            this.groupBoxPrinter.Controls.Add(this.btnSet);
            this.groupBoxPrinter.Controls.Add(this.lblPrinterWhere);
            this.groupBoxPrinter.Controls.Add(this.lblPrinterType);
            this.groupBoxPrinter.Controls.Add(this.lblPrintStatus);
            this.groupBoxPrinter.Controls.Add(this.lblPrinterName);
            this.groupBoxPrinter.Controls.Add(this.label21);
            this.groupBoxPrinter.Controls.Add(this.label22);
            this.groupBoxPrinter.Controls.Add(this.lblStatusCaption);
            this.groupBoxPrinter.Controls.Add(this.label24);
            this.groupBoxPrinter.Location = new System.Drawing.Point(31, 27);
            this.groupBoxPrinter.Name = "groupBoxPrinter";
            this.groupBoxPrinter.Size = new System.Drawing.Size(547, 117);
            this.groupBoxPrinter.TabIndex = 14;
            this.groupBoxPrinter.TabStop = false;
            this.groupBoxPrinter.Text = "打印机";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(390, 22);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(87, 27);
            this.btnSet.TabIndex = 8;
            this.btnSet.Text = "设置...";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblPrinterWhere
            // 
            this.lblPrinterWhere.AutoSize = true;
            this.lblPrinterWhere.Location = new System.Drawing.Point(54, 93);
            this.lblPrinterWhere.Name = "lblPrinterWhere";
            this.lblPrinterWhere.Size = new System.Drawing.Size(0, 14);
            this.lblPrinterWhere.TabIndex = 7;
            // 
            // lblPrinterType
            // 
            this.lblPrinterType.AutoSize = true;
            this.lblPrinterType.Location = new System.Drawing.Point(54, 70);
            this.lblPrinterType.Name = "lblPrinterType";
            this.lblPrinterType.Size = new System.Drawing.Size(0, 14);
            this.lblPrinterType.TabIndex = 6;
            // 
            // lblPrintStatus
            // 
            this.lblPrintStatus.AutoSize = true;
            this.lblPrintStatus.Location = new System.Drawing.Point(54, 45);
            this.lblPrintStatus.Name = "lblPrintStatus";
            this.lblPrintStatus.Size = new System.Drawing.Size(0, 14);
            this.lblPrintStatus.TabIndex = 5;
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.AutoSize = true;
            this.lblPrinterName.Location = new System.Drawing.Point(54, 22);
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.Size = new System.Drawing.Size(0, 14);
            this.lblPrinterName.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 93);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 14);
            this.label21.TabIndex = 3;
            this.label21.Text = "位置：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 70);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 14);
            this.label22.TabIndex = 2;
            this.label22.Text = "类型：";
            // 
            // lblStatusCaption
            // 
            this.lblStatusCaption.AutoSize = true;
            this.lblStatusCaption.Location = new System.Drawing.Point(8, 45);
            this.lblStatusCaption.Name = "lblStatusCaption";
            this.lblStatusCaption.Size = new System.Drawing.Size(43, 14);
            this.lblStatusCaption.TabIndex = 1;
            this.lblStatusCaption.Text = "状态：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 14);
            this.label24.TabIndex = 0;
            this.label24.Text = "名称：";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(441, 471);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 27);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ToPaper);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.FromPaper);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.PrintPapers);
            this.groupBox1.Controls.Add(this.PrintAll);
            this.groupBox1.Location = new System.Drawing.Point(28, 321);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 84);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印";
            // 
            // ToPaper
            // 
            this.ToPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ToPaper.FormattingEnabled = true;
            this.ToPaper.Location = new System.Drawing.Point(233, 49);
            this.ToPaper.Name = "ToPaper";
            this.ToPaper.Size = new System.Drawing.Size(49, 22);
            this.ToPaper.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(206, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "到";
            // 
            // FromPaper
            // 
            this.FromPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FromPaper.FormattingEnabled = true;
            this.FromPaper.Location = new System.Drawing.Point(149, 48);
            this.FromPaper.Name = "FromPaper";
            this.FromPaper.Size = new System.Drawing.Size(49, 22);
            this.FromPaper.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(122, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "从";
            // 
            // PrintPapers
            // 
            this.PrintPapers.AutoSize = true;
            this.PrintPapers.Location = new System.Drawing.Point(19, 49);
            this.PrintPapers.Name = "PrintPapers";
            this.PrintPapers.Size = new System.Drawing.Size(85, 18);
            this.PrintPapers.TabIndex = 1;
            this.PrintPapers.TabStop = true;
            this.PrintPapers.Text = "打印指定页";
            this.PrintPapers.UseVisualStyleBackColor = true;
            this.PrintPapers.CheckedChanged += new System.EventHandler(this.PrintPapers_CheckedChanged);
            // 
            // PrintAll
            // 
            this.PrintAll.AutoSize = true;
            this.PrintAll.Checked = true;
            this.PrintAll.Location = new System.Drawing.Point(19, 23);
            this.PrintAll.Name = "PrintAll";
            this.PrintAll.Size = new System.Drawing.Size(85, 18);
            this.PrintAll.TabIndex = 0;
            this.PrintAll.TabStop = true;
            this.PrintAll.Text = "打印全部页";
            this.PrintAll.UseVisualStyleBackColor = true;
            this.PrintAll.CheckedChanged += new System.EventHandler(this.PrintAll_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(126, 99);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 14);
            this.label8.TabIndex = 9;
            this.label8.Text = "1：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 14);
            this.label7.TabIndex = 8;
            this.label7.Text = "快";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(355, 471);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(80, 27);
            this.buttonPrint.TabIndex = 12;
            this.buttonPrint.Text = "打印";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(163, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "好";
            // 
            // textBoxPrintNumber
            // 
            this.textBoxPrintNumber.Location = new System.Drawing.Point(97, 427);
            this.textBoxPrintNumber.Name = "textBoxPrintNumber";
            this.textBoxPrintNumber.Size = new System.Drawing.Size(59, 22);
            this.textBoxPrintNumber.TabIndex = 10;
            this.textBoxPrintNumber.Text = "1";
            this.textBoxPrintNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ResampleRatio);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.trackBarRatio);
            this.groupBox2.Location = new System.Drawing.Point(28, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(321, 121);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "输出图像质量";
            // 
            // ResampleRatio
            // 
            this.ResampleRatio.Location = new System.Drawing.Point(149, 96);
            this.ResampleRatio.Name = "ResampleRatio";
            this.ResampleRatio.Size = new System.Drawing.Size(43, 22);
            this.ResampleRatio.TabIndex = 12;
            this.ResampleRatio.TextChanged += new System.EventHandler(this.ResampleRatio_TextChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(198, 34);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 70);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(86, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "正常";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "比率：";
            // 
            // trackBarRatio
            // 
            this.trackBarRatio.Location = new System.Drawing.Point(7, 20);
            this.trackBarRatio.Maximum = 5;
            this.trackBarRatio.Minimum = 1;
            this.trackBarRatio.Name = "trackBarRatio";
            this.trackBarRatio.Size = new System.Drawing.Size(185, 45);
            this.trackBarRatio.TabIndex = 4;
            this.trackBarRatio.Value = 3;
            this.trackBarRatio.Scroll += new System.EventHandler(this.trackBarRatio_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 430);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "打印份数：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(355, 161);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(223, 282);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // chkPrintToFile
            // 
            this.chkPrintToFile.AutoSize = true;
            this.chkPrintToFile.Location = new System.Drawing.Point(172, 432);
            this.chkPrintToFile.Name = "chkPrintToFile";
            this.chkPrintToFile.Size = new System.Drawing.Size(86, 18);
            this.chkPrintToFile.TabIndex = 16;
            this.chkPrintToFile.Text = "打印到文件";
            this.chkPrintToFile.UseVisualStyleBackColor = true;
            this.chkPrintToFile.Visible = false;
            // 
            // headerLabel1
            // 
            this.headerLabel1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.headerLabel1.Location = new System.Drawing.Point(12, 452);
            this.headerLabel1.Name = "headerLabel1";
            this.headerLabel1.Size = new System.Drawing.Size(584, 16);
            this.headerLabel1.TabIndex = 17;
            this.headerLabel1.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(34, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 14);
            this.label9.TabIndex = 18;
            this.label9.Text = "打印机类型：";
            // 
            // dropPrinterType
            // 
            this.dropPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropPrinterType.FormattingEnabled = true;
            this.dropPrinterType.Items.AddRange(new object[] {
            "Windows打印机"});
            this.dropPrinterType.Location = new System.Drawing.Point(122, 162);
            this.dropPrinterType.Name = "dropPrinterType";
            this.dropPrinterType.Size = new System.Drawing.Size(140, 22);
            this.dropPrinterType.TabIndex = 19;
            // 
            // btnPrinterProperties
            // 
            this.btnPrinterProperties.Location = new System.Drawing.Point(271, 161);
            this.btnPrinterProperties.Name = "btnPrinterProperties";
            this.btnPrinterProperties.Size = new System.Drawing.Size(77, 27);
            this.btnPrinterProperties.TabIndex = 20;
            this.btnPrinterProperties.Text = "属性...";
            this.btnPrinterProperties.UseVisualStyleBackColor = true;
            this.btnPrinterProperties.Click += new System.EventHandler(this.btnPrinterProperties_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(400, 169);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 14);
            this.label10.TabIndex = 26;
            this.label10.Text = "打印纸张";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(400, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 27;
            this.label11.Text = "打印机边缘";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(400, 221);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(113, 14);
            this.label12.TabIndex = 28;
            this.label12.Text = "地图页面(页面布局)";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(359, 167);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(35, 102);
            this.pictureBox3.TabIndex = 30;
            this.pictureBox3.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(400, 245);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 14);
            this.label13.TabIndex = 28;
            this.label13.Text = "示例地图";
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Location = new System.Drawing.Point(363, 275);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(205, 153);
            this.printPreviewControl1.TabIndex = 31;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1.bmp");
            this.imageList1.Images.SetKeyName(1, "2.bmp");
            this.imageList1.Images.SetKeyName(2, "3.bmp");
            this.imageList1.Images.SetKeyName(3, "4.bmp");
            this.imageList1.Images.SetKeyName(4, "5.bmp");
            // 
            // PrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(597, 516);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnPrinterProperties);
            this.Controls.Add(this.dropPrinterType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.headerLabel1);
            this.Controls.Add(this.chkPrintToFile);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxPrinter);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.textBoxPrintNumber);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印";
            this.Load += new System.EventHandler(this.PrintForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintForm_FormClosing);
            this.groupBoxPrinter.ResumeLayout(false);
            this.groupBoxPrinter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPrinter;
        private System.Windows.Forms.Label lblPrinterWhere;
        private System.Windows.Forms.Label lblPrinterType;
        private System.Windows.Forms.Label lblPrintStatus;
        private System.Windows.Forms.Label lblPrinterName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblStatusCaption;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox ToPaper;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox FromPaper;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton PrintPapers;
        private System.Windows.Forms.RadioButton PrintAll;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPrintNumber;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar trackBarRatio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkPrintToFile;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Alvono.Core.Control.HeaderLabel headerLabel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox dropPrinterType;
        private System.Windows.Forms.Button btnPrinterProperties;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label13;
        private PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.TextBox ResampleRatio;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
