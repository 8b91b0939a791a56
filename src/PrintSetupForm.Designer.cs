namespace Alvono.CommonPlugCenter.LayoutDisplayPluginLib
{
    partial class PrintSetupForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintSetupForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.ComboBoxPaperSource = new System.Windows.Forms.ComboBox();
            this.ComboBoxPaperSize = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PaperVertical = new System.Windows.Forms.RadioButton();
            this.PaperHorizontal = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnProperties = new System.Windows.Forms.Button();
            this.cmbPrinters = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkPrinterSetting = new System.Windows.Forms.CheckBox();
            this.grpPageSize = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.radioButtonHor = new System.Windows.Forms.RadioButton();
            this.radioButtonVer = new System.Windows.Forms.RadioButton();
            this.comboBoxPageSize = new System.Windows.Forms.ComboBox();
            this.comboBoxWidthUnit = new System.Windows.Forms.ComboBox();
            this.comboBoxHeightUnit = new System.Windows.Forms.ComboBox();
            this.lblUsePaperSize = new System.Windows.Forms.Label();
            this.lblStandardSize = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPrinterType = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkIsPrintBoundaryVisible = new System.Windows.Forms.CheckBox();
            this.chkStretchGraphicsWithPage = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.headerLabel1 = new Alvono.Core.Control.HeaderLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpPageSize.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(473, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 27);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ComboBoxPaperSource
            // 
            this.ComboBoxPaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPaperSource.FormattingEnabled = true;
            this.ComboBoxPaperSource.Location = new System.Drawing.Point(104, 51);
            this.ComboBoxPaperSource.Name = "ComboBoxPaperSource";
            this.ComboBoxPaperSource.Size = new System.Drawing.Size(212, 22);
            this.ComboBoxPaperSource.TabIndex = 6;
            // 
            // ComboBoxPaperSize
            // 
            this.ComboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPaperSize.FormattingEnabled = true;
            this.ComboBoxPaperSize.Location = new System.Drawing.Point(104, 21);
            this.ComboBoxPaperSize.Name = "ComboBoxPaperSize";
            this.ComboBoxPaperSize.Size = new System.Drawing.Size(212, 22);
            this.ComboBoxPaperSize.TabIndex = 5;
            this.ComboBoxPaperSize.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPaperSize_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ComboBoxPaperSource);
            this.groupBox2.Controls.Add(this.ComboBoxPaperSize);
            this.groupBox2.Controls.Add(this.PaperVertical);
            this.groupBox2.Controls.Add(this.PaperHorizontal);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(26, 148);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 104);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "纸张";
            // 
            // PaperVertical
            // 
            this.PaperVertical.AutoSize = true;
            this.PaperVertical.Location = new System.Drawing.Point(128, 78);
            this.PaperVertical.Name = "PaperVertical";
            this.PaperVertical.Size = new System.Drawing.Size(49, 18);
            this.PaperVertical.TabIndex = 4;
            this.PaperVertical.TabStop = true;
            this.PaperVertical.Text = "纵向";
            this.PaperVertical.UseVisualStyleBackColor = true;
            this.PaperVertical.CheckedChanged += new System.EventHandler(this.PaperVertical_CheckedChanged);
            // 
            // PaperHorizontal
            // 
            this.PaperHorizontal.AutoSize = true;
            this.PaperHorizontal.Location = new System.Drawing.Point(211, 78);
            this.PaperHorizontal.Name = "PaperHorizontal";
            this.PaperHorizontal.Size = new System.Drawing.Size(49, 18);
            this.PaperHorizontal.TabIndex = 3;
            this.PaperHorizontal.TabStop = true;
            this.PaperHorizontal.Text = "横向";
            this.PaperHorizontal.UseVisualStyleBackColor = true;
            this.PaperHorizontal.CheckedChanged += new System.EventHandler(this.PaperHorizontal_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "方向：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "来源：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "大小：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称：";
            // 
            // btnProperties
            // 
            this.btnProperties.Location = new System.Drawing.Point(515, 20);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(55, 27);
            this.btnProperties.TabIndex = 9;
            this.btnProperties.Text = "属性...";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // cmbPrinters
            // 
            this.cmbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinters.FormattingEnabled = true;
            this.cmbPrinters.Location = new System.Drawing.Point(56, 22);
            this.cmbPrinters.Name = "cmbPrinters";
            this.cmbPrinters.Size = new System.Drawing.Size(453, 22);
            this.cmbPrinters.TabIndex = 5;
            this.cmbPrinters.SelectedIndexChanged += new System.EventHandler(this.cmbPrinters_SelectedIndexChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(387, 550);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(81, 27);
            this.buttonOk.TabIndex = 19;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkPrinterSetting);
            this.groupBox3.Controls.Add(this.grpPageSize);
            this.groupBox3.Location = new System.Drawing.Point(26, 259);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(369, 239);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "地图页面";
            // 
            // chkPrinterSetting
            // 
            this.chkPrinterSetting.AutoSize = true;
            this.chkPrinterSetting.Location = new System.Drawing.Point(27, 23);
            this.chkPrinterSetting.Name = "chkPrinterSetting";
            this.chkPrinterSetting.Size = new System.Drawing.Size(146, 18);
            this.chkPrinterSetting.TabIndex = 15;
            this.chkPrinterSetting.Text = "使用打印机的纸张设置";
            this.chkPrinterSetting.UseVisualStyleBackColor = true;
            this.chkPrinterSetting.CheckedChanged += new System.EventHandler(this.chkPrinterSetting_CheckedChanged);
            // 
            // grpPageSize
            // 
            this.grpPageSize.Controls.Add(this.label12);
            this.grpPageSize.Controls.Add(this.radioButtonHor);
            this.grpPageSize.Controls.Add(this.radioButtonVer);
            this.grpPageSize.Controls.Add(this.comboBoxPageSize);
            this.grpPageSize.Controls.Add(this.comboBoxWidthUnit);
            this.grpPageSize.Controls.Add(this.comboBoxHeightUnit);
            this.grpPageSize.Controls.Add(this.lblUsePaperSize);
            this.grpPageSize.Controls.Add(this.lblStandardSize);
            this.grpPageSize.Controls.Add(this.label10);
            this.grpPageSize.Controls.Add(this.textBoxWidth);
            this.grpPageSize.Controls.Add(this.textBoxHeight);
            this.grpPageSize.Controls.Add(this.label11);
            this.grpPageSize.Location = new System.Drawing.Point(22, 49);
            this.grpPageSize.Name = "grpPageSize";
            this.grpPageSize.Size = new System.Drawing.Size(339, 184);
            this.grpPageSize.TabIndex = 14;
            this.grpPageSize.TabStop = false;
            this.grpPageSize.Text = "尺寸";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 151);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 14);
            this.label12.TabIndex = 12;
            this.label12.Text = "方向：";
            // 
            // radioButtonHor
            // 
            this.radioButtonHor.AutoSize = true;
            this.radioButtonHor.Location = new System.Drawing.Point(169, 149);
            this.radioButtonHor.Name = "radioButtonHor";
            this.radioButtonHor.Size = new System.Drawing.Size(49, 18);
            this.radioButtonHor.TabIndex = 14;
            this.radioButtonHor.TabStop = true;
            this.radioButtonHor.Text = "横向";
            this.radioButtonHor.UseVisualStyleBackColor = true;
            this.radioButtonHor.CheckedChanged += new System.EventHandler(this.radioButtonHorizontal_CheckedChanged);
            // 
            // radioButtonVer
            // 
            this.radioButtonVer.AutoSize = true;
            this.radioButtonVer.Location = new System.Drawing.Point(86, 149);
            this.radioButtonVer.Name = "radioButtonVer";
            this.radioButtonVer.Size = new System.Drawing.Size(49, 18);
            this.radioButtonVer.TabIndex = 13;
            this.radioButtonVer.TabStop = true;
            this.radioButtonVer.Text = "纵向";
            this.radioButtonVer.UseVisualStyleBackColor = true;
            this.radioButtonVer.CheckedChanged += new System.EventHandler(this.radioButtonVertical_CheckedChanged);
            // 
            // comboBoxPageSize
            // 
            this.comboBoxPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPageSize.FormattingEnabled = true;
            this.comboBoxPageSize.Location = new System.Drawing.Point(82, 21);
            this.comboBoxPageSize.Name = "comboBoxPageSize";
            this.comboBoxPageSize.Size = new System.Drawing.Size(249, 22);
            this.comboBoxPageSize.TabIndex = 10;
            this.comboBoxPageSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxPageSize_SelectedIndexChanged);
            // 
            // comboBoxWidthUnit
            // 
            this.comboBoxWidthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWidthUnit.FormattingEnabled = true;
            this.comboBoxWidthUnit.Location = new System.Drawing.Point(241, 55);
            this.comboBoxWidthUnit.Name = "comboBoxWidthUnit";
            this.comboBoxWidthUnit.Size = new System.Drawing.Size(90, 22);
            this.comboBoxWidthUnit.TabIndex = 10;
            this.comboBoxWidthUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxWidthUnit_SelectedIndexChanged);
            // 
            // comboBoxHeightUnit
            // 
            this.comboBoxHeightUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeightUnit.FormattingEnabled = true;
            this.comboBoxHeightUnit.Location = new System.Drawing.Point(241, 104);
            this.comboBoxHeightUnit.Name = "comboBoxHeightUnit";
            this.comboBoxHeightUnit.Size = new System.Drawing.Size(90, 22);
            this.comboBoxHeightUnit.TabIndex = 10;
            this.comboBoxHeightUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeightUnit_SelectedIndexChanged);
            // 
            // lblUsePaperSize
            // 
            this.lblUsePaperSize.AutoSize = true;
            this.lblUsePaperSize.Location = new System.Drawing.Point(7, 23);
            this.lblUsePaperSize.Name = "lblUsePaperSize";
            this.lblUsePaperSize.Size = new System.Drawing.Size(211, 14);
            this.lblUsePaperSize.TabIndex = 1;
            this.lblUsePaperSize.Text = "使用与打印机纸张尺寸相同的页面尺寸";
            this.lblUsePaperSize.Visible = false;
            // 
            // lblStandardSize
            // 
            this.lblStandardSize.AutoSize = true;
            this.lblStandardSize.Location = new System.Drawing.Point(7, 24);
            this.lblStandardSize.Name = "lblStandardSize";
            this.lblStandardSize.Size = new System.Drawing.Size(67, 14);
            this.lblStandardSize.TabIndex = 1;
            this.lblStandardSize.Text = "标准尺寸：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "宽度：";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(82, 55);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(135, 22);
            this.textBoxWidth.TabIndex = 7;
            this.textBoxWidth.TextChanged += new System.EventHandler(this.textBoxWidth_TextChanged);
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(82, 104);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(135, 22);
            this.textBoxHeight.TabIndex = 8;
            this.textBoxHeight.TextChanged += new System.EventHandler(this.textBoxHeight_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 14);
            this.label11.TabIndex = 2;
            this.label11.Text = "高度：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAddress);
            this.groupBox1.Controls.Add(this.lblPrinterType);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnProperties);
            this.groupBox1.Controls.Add(this.cmbPrinters);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.groupBox1.Location = new System.Drawing.Point(27, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(591, 128);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印机设置";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(55, 103);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(86, 14);
            this.lblAddress.TabIndex = 15;
            this.lblAddress.Text = "IP_203.0.113.1";
            // 
            // lblPrinterType
            // 
            this.lblPrinterType.AutoSize = true;
            this.lblPrinterType.Location = new System.Drawing.Point(55, 77);
            this.lblPrinterType.Name = "lblPrinterType";
            this.lblPrinterType.Size = new System.Drawing.Size(22, 14);
            this.lblPrinterType.TabIndex = 14;
            this.lblPrinterType.Text = "HP";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(54, 51);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(55, 14);
            this.lblStatus.TabIndex = 13;
            this.lblStatus.Text = "已准备好";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "位置：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 14);
            this.label2.TabIndex = 10;
            this.label2.Text = "状态：";
            // 
            // chkIsPrintBoundaryVisible
            // 
            this.chkIsPrintBoundaryVisible.AutoSize = true;
            this.chkIsPrintBoundaryVisible.Location = new System.Drawing.Point(26, 504);
            this.chkIsPrintBoundaryVisible.Name = "chkIsPrintBoundaryVisible";
            this.chkIsPrintBoundaryVisible.Size = new System.Drawing.Size(146, 18);
            this.chkIsPrintBoundaryVisible.TabIndex = 21;
            this.chkIsPrintBoundaryVisible.Text = "在布局上显示打印边缘";
            this.chkIsPrintBoundaryVisible.UseVisualStyleBackColor = true;
            this.chkIsPrintBoundaryVisible.CheckedChanged += new System.EventHandler(this.chkIsPrintBoundaryVisible_CheckedChanged);
            // 
            // chkStretchGraphicsWithPage
            // 
            this.chkStretchGraphicsWithPage.AutoSize = true;
            this.chkStretchGraphicsWithPage.Location = new System.Drawing.Point(184, 504);
            this.chkStretchGraphicsWithPage.Name = "chkStretchGraphicsWithPage";
            this.chkStretchGraphicsWithPage.Size = new System.Drawing.Size(218, 18);
            this.chkStretchGraphicsWithPage.TabIndex = 22;
            this.chkStretchGraphicsWithPage.Text = "忽略页面范围内地图要素比例的变化";
            this.chkStretchGraphicsWithPage.UseVisualStyleBackColor = true;
            this.chkStretchGraphicsWithPage.CheckedChanged += new System.EventHandler(this.chkStretchGraphicsWithPage_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(401, 148);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(217, 350);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // headerLabel1
            // 
            this.headerLabel1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.headerLabel1.Location = new System.Drawing.Point(5, 528);
            this.headerLabel1.Name = "headerLabel1";
            this.headerLabel1.Size = new System.Drawing.Size(621, 16);
            this.headerLabel1.TabIndex = 23;
            this.headerLabel1.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(447, 159);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 14);
            this.label8.TabIndex = 25;
            this.label8.Text = "打印纸";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(448, 187);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 14);
            this.label13.TabIndex = 26;
            this.label13.Text = "打印机边缘";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(448, 235);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 14);
            this.label14.TabIndex = 27;
            this.label14.Text = "示例地图";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(448, 211);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 14);
            this.label15.TabIndex = 28;
            this.label15.Text = "地图页面(页面布局)";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(409, 157);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 102);
            this.pictureBox2.TabIndex = 29;
            this.pictureBox2.TabStop = false;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Location = new System.Drawing.Point(409, 265);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(198, 228);
            this.printPreviewControl1.TabIndex = 30;
            // 
            // PrintSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(630, 589);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.headerLabel1);
            this.Controls.Add(this.chkStretchGraphicsWithPage);
            this.Controls.Add(this.chkIsPrintBoundaryVisible);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "页面和打印设置";
            this.Load += new System.EventHandler(this.PrintSetupForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpPageSize.ResumeLayout(false);
            this.grpPageSize.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox ComboBoxPaperSource;
        private System.Windows.Forms.ComboBox ComboBoxPaperSize;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton PaperVertical;
        private System.Windows.Forms.RadioButton PaperHorizontal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnProperties;
        private System.Windows.Forms.ComboBox cmbPrinters;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox grpPageSize;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.RadioButton radioButtonHor;
        public System.Windows.Forms.RadioButton radioButtonVer;
        public System.Windows.Forms.ComboBox comboBoxHeightUnit;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox textBoxWidth;
        public System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPrinterType;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.CheckBox chkPrinterSetting;
        private System.Windows.Forms.CheckBox chkIsPrintBoundaryVisible;
        private System.Windows.Forms.CheckBox chkStretchGraphicsWithPage;
        private Alvono.Core.Control.HeaderLabel headerLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.ComboBox comboBoxWidthUnit;
        public System.Windows.Forms.ComboBox comboBoxPageSize;
        private System.Windows.Forms.Label lblUsePaperSize;
        private System.Windows.Forms.Label lblStandardSize;
        private System.Windows.Forms.PictureBox pictureBox2;
        private PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
    }
}
