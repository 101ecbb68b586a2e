using Lumenera.USB;
namespace BlankCamera
{
    partial class BlankCameraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlankCameraForm));
            this.connectionBtn = new System.Windows.Forms.Button();
            this.wbBtn = new System.Windows.Forms.Button();
            this.AutoExposureBtn = new System.Windows.Forms.Button();
            this.aboutBtn = new System.Windows.Forms.Button();
            this.snapBtn = new System.Windows.Forms.Button();
            this.prevBtn = new System.Windows.Forms.Button();
            this.captureBtn = new System.Windows.Forms.Button();
            this.gainTxt = new System.Windows.Forms.TextBox();
            this.ExposureTxt = new System.Windows.Forms.TextBox();
            this.gainLbl = new System.Windows.Forms.Label();
            this.ExposureLbl = new System.Windows.Forms.Label();
            this.abtn = new System.Windows.Forms.Button();
            this.AutoEBtn = new System.Windows.Forms.Button();
            this.whiteBalanceBtn = new System.Windows.Forms.Button();
            this.refBtn = new System.Windows.Forms.Button();
            this.upDateBtn = new System.Windows.Forms.Button();
            this.capBtn = new System.Windows.Forms.Button();
            this.previewBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lastActionTs = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarTS = new System.Windows.Forms.ToolStripProgressBar();
            this.CameraSelectionCB = new System.Windows.Forms.ComboBox();
            this.interfaceGB = new System.Windows.Forms.GroupBox();
            this.gigeRB = new System.Windows.Forms.RadioButton();
            this.usb2RB = new System.Windows.Forms.RadioButton();
            this.Properties_GB = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Gain_TB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.Exposure_TB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.Update_Btn = new System.Windows.Forms.Button();
            this.Refresh_Btn = new System.Windows.Forms.Button();
            this.Bit16_RB = new System.Windows.Forms.RadioButton();
            this.Bit8_RB = new System.Windows.Forms.RadioButton();
            this.Binned_CB = new System.Windows.Forms.CheckBox();
            this.SubY_TB = new System.Windows.Forms.TextBox();
            this.YOffset_TB = new System.Windows.Forms.TextBox();
            this.Heigth_TB = new System.Windows.Forms.TextBox();
            this.SubX_TB = new System.Windows.Forms.TextBox();
            this.XOffset_TB = new System.Windows.Forms.TextBox();
            this.Width_TB = new System.Windows.Forms.TextBox();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.interfaceGB.SuspendLayout();
            this.Properties_GB.SuspendLayout();
            this.SuspendLayout();
            // 
            // connectionBtn
            // 
            this.connectionBtn.Location = new System.Drawing.Point(283, 13);
            this.connectionBtn.Name = "connectionBtn";
            this.connectionBtn.Size = new System.Drawing.Size(75, 23);
            this.connectionBtn.TabIndex = 1;
            this.connectionBtn.Text = "Connect";
            this.connectionBtn.UseVisualStyleBackColor = true;
            this.connectionBtn.Click += new System.EventHandler(this.connectionBtn_Click);
            // 
            // wbBtn
            // 
            this.wbBtn.Location = new System.Drawing.Point(385, 128);
            this.wbBtn.Name = "wbBtn";
            this.wbBtn.Size = new System.Drawing.Size(75, 23);
            this.wbBtn.TabIndex = 8;
            this.wbBtn.Text = "WB";
            this.wbBtn.UseVisualStyleBackColor = true;
            this.wbBtn.Click += new System.EventHandler(this.wbBtn_Click);
            // 
            // AutoExposureBtn
            // 
            this.AutoExposureBtn.Location = new System.Drawing.Point(385, 103);
            this.AutoExposureBtn.Name = "AutoExposureBtn";
            this.AutoExposureBtn.Size = new System.Drawing.Size(75, 23);
            this.AutoExposureBtn.TabIndex = 7;
            this.AutoExposureBtn.Text = "AE";
            this.AutoExposureBtn.UseVisualStyleBackColor = true;
            this.AutoExposureBtn.Click += new System.EventHandler(this.AutoExposureBtn_Click);
            // 
            // aboutBtn
            // 
            this.aboutBtn.Location = new System.Drawing.Point(385, 25);
            this.aboutBtn.Name = "aboutBtn";
            this.aboutBtn.Size = new System.Drawing.Size(75, 23);
            this.aboutBtn.TabIndex = 11;
            this.aboutBtn.Text = "About";
            this.aboutBtn.UseVisualStyleBackColor = true;
            this.aboutBtn.Click += new System.EventHandler(this.aboutBtn_Click);
            // 
            // snapBtn
            // 
            this.snapBtn.Location = new System.Drawing.Point(385, 178);
            this.snapBtn.Name = "snapBtn";
            this.snapBtn.Size = new System.Drawing.Size(75, 23);
            this.snapBtn.TabIndex = 6;
            this.snapBtn.Text = "SnapShot";
            this.snapBtn.UseVisualStyleBackColor = true;
            this.snapBtn.Click += new System.EventHandler(this.snapBtn_Click);
            // 
            // prevBtn
            // 
            this.prevBtn.Location = new System.Drawing.Point(385, 78);
            this.prevBtn.Name = "prevBtn";
            this.prevBtn.Size = new System.Drawing.Size(75, 23);
            this.prevBtn.TabIndex = 4;
            this.prevBtn.Text = "Preview";
            this.prevBtn.UseVisualStyleBackColor = true;
            this.prevBtn.Click += new System.EventHandler(this.prevBtn_Click);
            // 
            // captureBtn
            // 
            this.captureBtn.Location = new System.Drawing.Point(385, 153);
            this.captureBtn.Name = "captureBtn";
            this.captureBtn.Size = new System.Drawing.Size(75, 23);
            this.captureBtn.TabIndex = 5;
            this.captureBtn.Text = "Capture";
            this.captureBtn.UseVisualStyleBackColor = true;
            this.captureBtn.Click += new System.EventHandler(this.captureBtn_Click);
            // 
            // gainTxt
            // 
            this.gainTxt.Location = new System.Drawing.Point(82, 43);
            this.gainTxt.Name = "gainTxt";
            this.gainTxt.Size = new System.Drawing.Size(36, 20);
            this.gainTxt.TabIndex = 3;
            // 
            // ExposureTxt
            // 
            this.ExposureTxt.Location = new System.Drawing.Point(82, 18);
            this.ExposureTxt.Name = "ExposureTxt";
            this.ExposureTxt.Size = new System.Drawing.Size(36, 20);
            this.ExposureTxt.TabIndex = 2;
            // 
            // gainLbl
            // 
            this.gainLbl.AutoSize = true;
            this.gainLbl.Location = new System.Drawing.Point(6, 46);
            this.gainLbl.Name = "gainLbl";
            this.gainLbl.Size = new System.Drawing.Size(29, 13);
            this.gainLbl.TabIndex = 1;
            this.gainLbl.Text = "Gain";
            // 
            // ExposureLbl
            // 
            this.ExposureLbl.AutoSize = true;
            this.ExposureLbl.Location = new System.Drawing.Point(6, 21);
            this.ExposureLbl.Name = "ExposureLbl";
            this.ExposureLbl.Size = new System.Drawing.Size(70, 13);
            this.ExposureLbl.TabIndex = 0;
            this.ExposureLbl.Text = "Exposure(ms)";
            // 
            // abtn
            // 
            this.abtn.Location = new System.Drawing.Point(475, 13);
            this.abtn.Name = "abtn";
            this.abtn.Size = new System.Drawing.Size(75, 23);
            this.abtn.TabIndex = 4;
            this.abtn.Text = "About";
            this.abtn.UseVisualStyleBackColor = true;
            // 
            // AutoEBtn
            // 
            this.AutoEBtn.Location = new System.Drawing.Point(475, 42);
            this.AutoEBtn.Name = "AutoEBtn";
            this.AutoEBtn.Size = new System.Drawing.Size(75, 23);
            this.AutoEBtn.TabIndex = 3;
            this.AutoEBtn.Text = "AE";
            this.AutoEBtn.UseVisualStyleBackColor = true;
            // 
            // whiteBalanceBtn
            // 
            this.whiteBalanceBtn.Location = new System.Drawing.Point(421, 87);
            this.whiteBalanceBtn.Name = "whiteBalanceBtn";
            this.whiteBalanceBtn.Size = new System.Drawing.Size(75, 23);
            this.whiteBalanceBtn.TabIndex = 2;
            this.whiteBalanceBtn.Text = "WB";
            this.whiteBalanceBtn.UseVisualStyleBackColor = true;
            // 
            // refBtn
            // 
            this.refBtn.Location = new System.Drawing.Point(421, 113);
            this.refBtn.Name = "refBtn";
            this.refBtn.Size = new System.Drawing.Size(75, 23);
            this.refBtn.TabIndex = 6;
            this.refBtn.Text = "Refresh";
            this.refBtn.UseVisualStyleBackColor = true;
            // 
            // upDateBtn
            // 
            this.upDateBtn.Location = new System.Drawing.Point(421, 139);
            this.upDateBtn.Name = "upDateBtn";
            this.upDateBtn.Size = new System.Drawing.Size(75, 23);
            this.upDateBtn.TabIndex = 5;
            this.upDateBtn.Text = "Update";
            this.upDateBtn.UseVisualStyleBackColor = true;
            // 
            // capBtn
            // 
            this.capBtn.Location = new System.Drawing.Point(340, 166);
            this.capBtn.Name = "capBtn";
            this.capBtn.Size = new System.Drawing.Size(75, 23);
            this.capBtn.TabIndex = 9;
            this.capBtn.Text = "Capture";
            this.capBtn.UseVisualStyleBackColor = true;
            // 
            // previewBtn
            // 
            this.previewBtn.Location = new System.Drawing.Point(249, 166);
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Size = new System.Drawing.Size(75, 23);
            this.previewBtn.TabIndex = 8;
            this.previewBtn.Text = "Preview";
            this.previewBtn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Gain";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(168, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Height";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(213, 60);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(43, 20);
            this.textBox8.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(133, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Sub Sample Y";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(86, 37);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(41, 20);
            this.textBox4.TabIndex = 1;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(86, 64);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(41, 20);
            this.textBox5.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gainTxt);
            this.groupBox2.Controls.Add(this.ExposureTxt);
            this.groupBox2.Controls.Add(this.gainLbl);
            this.groupBox2.Controls.Add(this.ExposureLbl);
            this.groupBox2.Location = new System.Drawing.Point(289, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(126, 114);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Properties";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lastActionTs,
            this.toolStripStatusLabel1,
            this.progressBarTS});
            this.statusStrip1.Location = new System.Drawing.Point(0, 210);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(468, 22);
            this.statusStrip1.TabIndex = 12;
            // 
            // lastActionTs
            // 
            this.lastActionTs.Name = "lastActionTs";
            this.lastActionTs.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // progressBarTS
            // 
            this.progressBarTS.Enabled = false;
            this.progressBarTS.Name = "progressBarTS";
            this.progressBarTS.Size = new System.Drawing.Size(100, 16);
            this.progressBarTS.Visible = false;
            // 
            // CameraSelectionCB
            // 
            this.CameraSelectionCB.FormattingEnabled = true;
            this.CameraSelectionCB.Location = new System.Drawing.Point(132, 15);
            this.CameraSelectionCB.Name = "CameraSelectionCB";
            this.CameraSelectionCB.Size = new System.Drawing.Size(143, 21);
            this.CameraSelectionCB.TabIndex = 0;
            this.CameraSelectionCB.DropDown += new System.EventHandler(this.CameraSelectionCB_DropDown);
            // 
            // interfaceGB
            // 
            this.interfaceGB.Controls.Add(this.gigeRB);
            this.interfaceGB.Controls.Add(this.CameraSelectionCB);
            this.interfaceGB.Controls.Add(this.usb2RB);
            this.interfaceGB.Controls.Add(this.connectionBtn);
            this.interfaceGB.Location = new System.Drawing.Point(8, 12);
            this.interfaceGB.Name = "interfaceGB";
            this.interfaceGB.Size = new System.Drawing.Size(371, 48);
            this.interfaceGB.TabIndex = 13;
            this.interfaceGB.TabStop = false;
            this.interfaceGB.Text = "Connection Interface";
            // 
            // gigeRB
            // 
            this.gigeRB.AutoSize = true;
            this.gigeRB.Location = new System.Drawing.Point(78, 16);
            this.gigeRB.Name = "gigeRB";
            this.gigeRB.Size = new System.Drawing.Size(48, 17);
            this.gigeRB.TabIndex = 2;
            this.gigeRB.Text = "GigE";
            this.gigeRB.UseVisualStyleBackColor = true;
            this.gigeRB.CheckedChanged += new System.EventHandler(this.usb2RB_CheckedChanged);
            // 
            // usb2RB
            // 
            this.usb2RB.AutoSize = true;
            this.usb2RB.Checked = true;
            this.usb2RB.Location = new System.Drawing.Point(7, 16);
            this.usb2RB.Name = "usb2RB";
            this.usb2RB.Size = new System.Drawing.Size(47, 17);
            this.usb2RB.TabIndex = 1;
            this.usb2RB.TabStop = true;
            this.usb2RB.Text = "USB";
            this.usb2RB.UseVisualStyleBackColor = true;
            this.usb2RB.CheckedChanged += new System.EventHandler(this.usb2RB_CheckedChanged);
            // 
            // Properties_GB
            // 
            this.Properties_GB.Controls.Add(this.label4);
            this.Properties_GB.Controls.Add(this.label5);
            this.Properties_GB.Controls.Add(this.Gain_TB);
            this.Properties_GB.Controls.Add(this.label6);
            this.Properties_GB.Controls.Add(this.label10);
            this.Properties_GB.Controls.Add(this.label11);
            this.Properties_GB.Controls.Add(this.Exposure_TB);
            this.Properties_GB.Controls.Add(this.label12);
            this.Properties_GB.Controls.Add(this.label13);
            this.Properties_GB.Controls.Add(this.label14);
            this.Properties_GB.Controls.Add(this.label15);
            this.Properties_GB.Controls.Add(this.Update_Btn);
            this.Properties_GB.Controls.Add(this.Refresh_Btn);
            this.Properties_GB.Controls.Add(this.Bit16_RB);
            this.Properties_GB.Controls.Add(this.Bit8_RB);
            this.Properties_GB.Controls.Add(this.Binned_CB);
            this.Properties_GB.Controls.Add(this.SubY_TB);
            this.Properties_GB.Controls.Add(this.YOffset_TB);
            this.Properties_GB.Controls.Add(this.Heigth_TB);
            this.Properties_GB.Controls.Add(this.SubX_TB);
            this.Properties_GB.Controls.Add(this.XOffset_TB);
            this.Properties_GB.Controls.Add(this.Width_TB);
            this.Properties_GB.Location = new System.Drawing.Point(9, 66);
            this.Properties_GB.Name = "Properties_GB";
            this.Properties_GB.Size = new System.Drawing.Size(370, 135);
            this.Properties_GB.TabIndex = 2;
            this.Properties_GB.TabStop = false;
            this.Properties_GB.Text = "Properties";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(145, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Gain";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(145, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Height";
            // 
            // Gain_TB
            // 
            this.Gain_TB.Location = new System.Drawing.Point(220, 14);
            this.Gain_TB.Name = "Gain_TB";
            this.Gain_TB.Size = new System.Drawing.Size(55, 20);
            this.Gain_TB.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Exposure (ms)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(145, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Y Offset";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(145, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Sub Sample Y";
            // 
            // Exposure_TB
            // 
            this.Exposure_TB.Location = new System.Drawing.Point(86, 15);
            this.Exposure_TB.Name = "Exposure_TB";
            this.Exposure_TB.Size = new System.Drawing.Size(55, 20);
            this.Exposure_TB.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Sub Sample X";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "X Offset";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Width";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 116);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Pixel Format";
            // 
            // Update_Btn
            // 
            this.Update_Btn.Location = new System.Drawing.Point(283, 42);
            this.Update_Btn.Name = "Update_Btn";
            this.Update_Btn.Size = new System.Drawing.Size(75, 23);
            this.Update_Btn.TabIndex = 10;
            this.Update_Btn.Text = "Update";
            this.Update_Btn.UseVisualStyleBackColor = true;
            this.Update_Btn.Click += new System.EventHandler(this.Update_Btn_Click);
            // 
            // Refresh_Btn
            // 
            this.Refresh_Btn.Location = new System.Drawing.Point(283, 15);
            this.Refresh_Btn.Name = "Refresh_Btn";
            this.Refresh_Btn.Size = new System.Drawing.Size(75, 23);
            this.Refresh_Btn.TabIndex = 9;
            this.Refresh_Btn.Text = "Refresh";
            this.Refresh_Btn.UseVisualStyleBackColor = true;
            this.Refresh_Btn.Click += new System.EventHandler(this.Refresh_Btn_Click);
            // 
            // Bit16_RB
            // 
            this.Bit16_RB.AutoSize = true;
            this.Bit16_RB.Location = new System.Drawing.Point(150, 114);
            this.Bit16_RB.Name = "Bit16_RB";
            this.Bit16_RB.Size = new System.Drawing.Size(57, 17);
            this.Bit16_RB.TabIndex = 7;
            this.Bit16_RB.TabStop = true;
            this.Bit16_RB.Text = "16-Bits";
            this.Bit16_RB.UseVisualStyleBackColor = true;
            // 
            // Bit8_RB
            // 
            this.Bit8_RB.AutoSize = true;
            this.Bit8_RB.Location = new System.Drawing.Point(90, 114);
            this.Bit8_RB.Name = "Bit8_RB";
            this.Bit8_RB.Size = new System.Drawing.Size(51, 17);
            this.Bit8_RB.TabIndex = 6;
            this.Bit8_RB.TabStop = true;
            this.Bit8_RB.Text = "8-Bits";
            this.Bit8_RB.UseVisualStyleBackColor = true;
            // 
            // Binned_CB
            // 
            this.Binned_CB.AutoSize = true;
            this.Binned_CB.Location = new System.Drawing.Point(283, 97);
            this.Binned_CB.Name = "Binned_CB";
            this.Binned_CB.Size = new System.Drawing.Size(59, 17);
            this.Binned_CB.TabIndex = 8;
            this.Binned_CB.Text = "Binned";
            this.Binned_CB.UseVisualStyleBackColor = true;
            this.Binned_CB.CheckedChanged += new System.EventHandler(this.Update_Btn_Click);
            // 
            // SubY_TB
            // 
            this.SubY_TB.Location = new System.Drawing.Point(220, 89);
            this.SubY_TB.Name = "SubY_TB";
            this.SubY_TB.Size = new System.Drawing.Size(55, 20);
            this.SubY_TB.TabIndex = 5;
            // 
            // YOffset_TB
            // 
            this.YOffset_TB.Location = new System.Drawing.Point(220, 64);
            this.YOffset_TB.Name = "YOffset_TB";
            this.YOffset_TB.Size = new System.Drawing.Size(55, 20);
            this.YOffset_TB.TabIndex = 3;
            // 
            // Heigth_TB
            // 
            this.Heigth_TB.Location = new System.Drawing.Point(220, 39);
            this.Heigth_TB.Name = "Heigth_TB";
            this.Heigth_TB.Size = new System.Drawing.Size(55, 20);
            this.Heigth_TB.TabIndex = 1;
            // 
            // SubX_TB
            // 
            this.SubX_TB.Location = new System.Drawing.Point(87, 90);
            this.SubX_TB.Name = "SubX_TB";
            this.SubX_TB.Size = new System.Drawing.Size(55, 20);
            this.SubX_TB.TabIndex = 4;
            // 
            // XOffset_TB
            // 
            this.XOffset_TB.Location = new System.Drawing.Point(87, 65);
            this.XOffset_TB.Name = "XOffset_TB";
            this.XOffset_TB.Size = new System.Drawing.Size(55, 20);
            this.XOffset_TB.TabIndex = 2;
            // 
            // Width_TB
            // 
            this.Width_TB.Location = new System.Drawing.Point(86, 40);
            this.Width_TB.Name = "Width_TB";
            this.Width_TB.Size = new System.Drawing.Size(55, 20);
            this.Width_TB.TabIndex = 0;
            // 
            // BlankCameraForm
            // 
            this.AcceptButton = this.Update_Btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 232);
            this.Controls.Add(this.interfaceGB);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Properties_GB);
            this.Controls.Add(this.captureBtn);
            this.Controls.Add(this.prevBtn);
            this.Controls.Add(this.snapBtn);
            this.Controls.Add(this.aboutBtn);
            this.Controls.Add(this.AutoExposureBtn);
            this.Controls.Add(this.wbBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BlankCameraForm";
            this.Text = "Blank Camera";
            this.Load += new System.EventHandler(this.BlankCameraForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.interfaceGB.ResumeLayout(false);
            this.interfaceGB.PerformLayout();
            this.Properties_GB.ResumeLayout(false);
            this.Properties_GB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button connectionBtn;
        private System.Windows.Forms.Button wbBtn;
        private System.Windows.Forms.Button AutoExposureBtn;
        private System.Windows.Forms.Button aboutBtn;
        private System.Windows.Forms.Button snapBtn;
        private System.Windows.Forms.Button prevBtn;
        private System.Windows.Forms.Button captureBtn;
        private System.Windows.Forms.TextBox gainTxt;
        private System.Windows.Forms.TextBox ExposureTxt;
        private System.Windows.Forms.Label gainLbl;
        private System.Windows.Forms.Label ExposureLbl;
        private System.Windows.Forms.Button abtn;
        private System.Windows.Forms.Button AutoEBtn;
        private System.Windows.Forms.Button whiteBalanceBtn;
        private System.Windows.Forms.Button refBtn;
        private System.Windows.Forms.Button upDateBtn;
        private System.Windows.Forms.Button capBtn;
        private System.Windows.Forms.Button previewBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lastActionTs;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ComboBox CameraSelectionCB;
        private System.Windows.Forms.ToolStripProgressBar progressBarTS;
        private System.Windows.Forms.GroupBox interfaceGB;
        private System.Windows.Forms.RadioButton gigeRB;
        private System.Windows.Forms.RadioButton usb2RB;
        private System.Windows.Forms.GroupBox Properties_GB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Gain_TB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Exposure_TB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button Update_Btn;
        private System.Windows.Forms.Button Refresh_Btn;
        private System.Windows.Forms.RadioButton Bit16_RB;
        private System.Windows.Forms.RadioButton Bit8_RB;
        private System.Windows.Forms.CheckBox Binned_CB;
        private System.Windows.Forms.TextBox SubY_TB;
        private System.Windows.Forms.TextBox YOffset_TB;
        private System.Windows.Forms.TextBox Heigth_TB;
        private System.Windows.Forms.TextBox SubX_TB;
        private System.Windows.Forms.TextBox XOffset_TB;
        private System.Windows.Forms.TextBox Width_TB;
    }
}
