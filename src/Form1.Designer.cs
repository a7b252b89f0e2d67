namespace ObbeTix
{
    partial class Form1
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_OpenClosePort = new System.Windows.Forms.Button();
            this.label_PortStatus = new System.Windows.Forms.Label();
            this.comboBox_StopBit = new System.Windows.Forms.ComboBox();
            this.comboBox_Data = new System.Windows.Forms.ComboBox();
            this.comboBox_Check = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Baud = new System.Windows.Forms.ComboBox();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_SaveOutputFile = new System.Windows.Forms.Button();
            this.button_SaveCMDFile = new System.Windows.Forms.Button();
            this.button_OpenCMDFile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listBox_Status = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_EmptyStatus = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.button_EmptyOutputData = new System.Windows.Forms.Button();
            this.button_EmptyCMD = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDoubleClickActivation = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_send = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_CheckBeginBit = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_OutPutData = new System.Windows.Forms.TextBox();
            this.listViewEx1 = new ObbeTix.ListViewEx();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_OpenClosePort);
            this.groupBox1.Controls.Add(this.label_PortStatus);
            this.groupBox1.Controls.Add(this.comboBox_StopBit);
            this.groupBox1.Controls.Add(this.comboBox_Data);
            this.groupBox1.Controls.Add(this.comboBox_Check);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox_Baud);
            this.groupBox1.Controls.Add(this.comboBox_Port);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(179, 208);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "串口设置";
            // 
            // button_OpenClosePort
            // 
            this.button_OpenClosePort.Location = new System.Drawing.Point(71, 168);
            this.button_OpenClosePort.Name = "button_OpenClosePort";
            this.button_OpenClosePort.Size = new System.Drawing.Size(93, 26);
            this.button_OpenClosePort.TabIndex = 1;
            this.button_OpenClosePort.Text = "打开串口";
            this.button_OpenClosePort.UseVisualStyleBackColor = true;
            this.button_OpenClosePort.Click += new System.EventHandler(this.button_OpenClosePort_Click);
            // 
            // label_PortStatus
            // 
            this.label_PortStatus.AutoSize = true;
            this.label_PortStatus.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PortStatus.ForeColor = System.Drawing.Color.Red;
            this.label_PortStatus.Location = new System.Drawing.Point(1, 170);
            this.label_PortStatus.Name = "label_PortStatus";
            this.label_PortStatus.Size = new System.Drawing.Size(60, 24);
            this.label_PortStatus.TabIndex = 9;
            this.label_PortStatus.Text = "关闭";
            // 
            // comboBox_StopBit
            // 
            this.comboBox_StopBit.FormattingEnabled = true;
            this.comboBox_StopBit.Location = new System.Drawing.Point(63, 130);
            this.comboBox_StopBit.Name = "comboBox_StopBit";
            this.comboBox_StopBit.Size = new System.Drawing.Size(103, 20);
            this.comboBox_StopBit.TabIndex = 8;
            // 
            // comboBox_Data
            // 
            this.comboBox_Data.FormattingEnabled = true;
            this.comboBox_Data.Location = new System.Drawing.Point(63, 99);
            this.comboBox_Data.Name = "comboBox_Data";
            this.comboBox_Data.Size = new System.Drawing.Size(103, 20);
            this.comboBox_Data.TabIndex = 7;
            // 
            // comboBox_Check
            // 
            this.comboBox_Check.FormattingEnabled = true;
            this.comboBox_Check.Location = new System.Drawing.Point(63, 73);
            this.comboBox_Check.Name = "comboBox_Check";
            this.comboBox_Check.Size = new System.Drawing.Size(103, 20);
            this.comboBox_Check.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "停止位：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "数据位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "校验位：";
            // 
            // comboBox_Baud
            // 
            this.comboBox_Baud.FormattingEnabled = true;
            this.comboBox_Baud.Location = new System.Drawing.Point(63, 44);
            this.comboBox_Baud.Name = "comboBox_Baud";
            this.comboBox_Baud.Size = new System.Drawing.Size(103, 20);
            this.comboBox_Baud.TabIndex = 2;
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.FormattingEnabled = true;
            this.comboBox_Port.Location = new System.Drawing.Point(63, 18);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(103, 20);
            this.comboBox_Port.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "波特率：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "端口：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_SaveOutputFile);
            this.groupBox2.Controls.Add(this.button_SaveCMDFile);
            this.groupBox2.Controls.Add(this.button_OpenCMDFile);
            this.groupBox2.Location = new System.Drawing.Point(12, 226);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(179, 129);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文件操作";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // button_SaveOutputFile
            // 
            this.button_SaveOutputFile.Location = new System.Drawing.Point(17, 92);
            this.button_SaveOutputFile.Name = "button_SaveOutputFile";
            this.button_SaveOutputFile.Size = new System.Drawing.Size(146, 26);
            this.button_SaveOutputFile.TabIndex = 4;
            this.button_SaveOutputFile.Text = "保存结果文件";
            this.button_SaveOutputFile.UseVisualStyleBackColor = true;
            this.button_SaveOutputFile.Click += new System.EventHandler(this.button_SaveOutputFile_Click);
            // 
            // button_SaveCMDFile
            // 
            this.button_SaveCMDFile.Location = new System.Drawing.Point(17, 56);
            this.button_SaveCMDFile.Name = "button_SaveCMDFile";
            this.button_SaveCMDFile.Size = new System.Drawing.Size(146, 26);
            this.button_SaveCMDFile.TabIndex = 3;
            this.button_SaveCMDFile.Text = "保存命令文件";
            this.button_SaveCMDFile.UseVisualStyleBackColor = true;
            this.button_SaveCMDFile.Click += new System.EventHandler(this.button_SaveCMDFile_Click);
            // 
            // button_OpenCMDFile
            // 
            this.button_OpenCMDFile.Location = new System.Drawing.Point(18, 21);
            this.button_OpenCMDFile.Name = "button_OpenCMDFile";
            this.button_OpenCMDFile.Size = new System.Drawing.Size(146, 26);
            this.button_OpenCMDFile.TabIndex = 2;
            this.button_OpenCMDFile.Text = "打开命令文件";
            this.button_OpenCMDFile.UseVisualStyleBackColor = true;
            this.button_OpenCMDFile.Click += new System.EventHandler(this.button_OpenCMDFile_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBox_Status);
            this.groupBox3.Location = new System.Drawing.Point(12, 365);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(179, 163);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "状态栏";
            // 
            // listBox_Status
            // 
            this.listBox_Status.FormattingEnabled = true;
            this.listBox_Status.ItemHeight = 12;
            this.listBox_Status.Location = new System.Drawing.Point(12, 18);
            this.listBox_Status.Name = "listBox_Status";
            this.listBox_Status.Size = new System.Drawing.Size(157, 136);
            this.listBox_Status.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_EmptyStatus);
            this.groupBox4.Controls.Add(this.button_Exit);
            this.groupBox4.Controls.Add(this.button_EmptyOutputData);
            this.groupBox4.Controls.Add(this.button_EmptyCMD);
            this.groupBox4.Location = new System.Drawing.Point(10, 603);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(179, 162);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "其它命令";
            // 
            // button_EmptyStatus
            // 
            this.button_EmptyStatus.Location = new System.Drawing.Point(12, 91);
            this.button_EmptyStatus.Name = "button_EmptyStatus";
            this.button_EmptyStatus.Size = new System.Drawing.Size(146, 26);
            this.button_EmptyStatus.TabIndex = 11;
            this.button_EmptyStatus.Text = "清空状态栏";
            this.button_EmptyStatus.UseVisualStyleBackColor = true;
            this.button_EmptyStatus.Click += new System.EventHandler(this.button_EmptyStatus_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.Location = new System.Drawing.Point(12, 128);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(146, 26);
            this.button_Exit.TabIndex = 5;
            this.button_Exit.Text = "退出程序";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // button_EmptyOutputData
            // 
            this.button_EmptyOutputData.Location = new System.Drawing.Point(12, 56);
            this.button_EmptyOutputData.Name = "button_EmptyOutputData";
            this.button_EmptyOutputData.Size = new System.Drawing.Size(146, 26);
            this.button_EmptyOutputData.TabIndex = 4;
            this.button_EmptyOutputData.Text = "清空返回数据";
            this.button_EmptyOutputData.UseVisualStyleBackColor = true;
            this.button_EmptyOutputData.Click += new System.EventHandler(this.button_EmptyOutputData_Click);
            // 
            // button_EmptyCMD
            // 
            this.button_EmptyCMD.Location = new System.Drawing.Point(12, 17);
            this.button_EmptyCMD.Name = "button_EmptyCMD";
            this.button_EmptyCMD.Size = new System.Drawing.Size(146, 26);
            this.button_EmptyCMD.TabIndex = 3;
            this.button_EmptyCMD.Text = "清空命令数据";
            this.button_EmptyCMD.UseVisualStyleBackColor = true;
            this.button_EmptyCMD.Click += new System.EventHandler(this.button_EmptyCMD_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(38, 60);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(96, 21);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.Visible = false;
            // 
            // textBoxComment
            // 
            this.textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxComment.Location = new System.Drawing.Point(38, 112);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(96, 17);
            this.textBoxComment.TabIndex = 3;
            this.textBoxComment.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.ItemHeight = 12;
            this.comboBox1.Location = new System.Drawing.Point(38, 86);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(96, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.Visible = false;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.Location = new System.Drawing.Point(38, 138);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(96, 21);
            this.textBoxPassword.TabIndex = 4;
            this.textBoxPassword.Visible = false;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Location = new System.Drawing.Point(38, 164);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            230,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown1.Visible = false;
            // 
            // checkBoxDoubleClickActivation
            // 
            this.checkBoxDoubleClickActivation.Checked = true;
            this.checkBoxDoubleClickActivation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDoubleClickActivation.Location = new System.Drawing.Point(10, 9);
            this.checkBoxDoubleClickActivation.Name = "checkBoxDoubleClickActivation";
            this.checkBoxDoubleClickActivation.Size = new System.Drawing.Size(211, 17);
            this.checkBoxDoubleClickActivation.TabIndex = 6;
            this.checkBoxDoubleClickActivation.Text = "DoubleClickActivation";
            this.checkBoxDoubleClickActivation.Visible = false;
            this.checkBoxDoubleClickActivation.CheckedChanged += new System.EventHandler(this.checkBoxDoubleClickActivation_CheckedChanged);
            // 
            // button_send
            // 
            this.button_send.Location = new System.Drawing.Point(38, 112);
            this.button_send.Name = "button_send";
            this.button_send.Size = new System.Drawing.Size(96, 17);
            this.button_send.TabIndex = 3;
            this.button_send.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.comboBox_CheckBeginBit);
            this.groupBox5.Location = new System.Drawing.Point(12, 536);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(179, 59);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "校验起始位";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "校验起始位：";
            // 
            // comboBox_CheckBeginBit
            // 
            this.comboBox_CheckBeginBit.FormattingEnabled = true;
            this.comboBox_CheckBeginBit.Location = new System.Drawing.Point(86, 25);
            this.comboBox_CheckBeginBit.Name = "comboBox_CheckBeginBit";
            this.comboBox_CheckBeginBit.Size = new System.Drawing.Size(82, 20);
            this.comboBox_CheckBeginBit.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(200, 740);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 20);
            this.label7.TabIndex = 11;
            this.label7.Text = "输出数据：";
            // 
            // textBox_OutPutData
            // 
            this.textBox_OutPutData.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_OutPutData.ForeColor = System.Drawing.Color.Red;
            this.textBox_OutPutData.Location = new System.Drawing.Point(316, 735);
            this.textBox_OutPutData.Name = "textBox_OutPutData";
            this.textBox_OutPutData.Size = new System.Drawing.Size(801, 30);
            this.textBox_OutPutData.TabIndex = 12;
            // 
            // listViewEx1
            // 
            this.listViewEx1.AllowColumnReorder = true;
            this.listViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewEx1.DoubleClickActivation = false;
            this.listViewEx1.FullRowSelect = true;
            this.listViewEx1.GridLines = true;
            this.listViewEx1.Location = new System.Drawing.Point(210, 20);
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.Size = new System.Drawing.Size(907, 701);
            this.listViewEx1.TabIndex = 7;
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Details;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 780);
            this.Controls.Add(this.textBox_OutPutData);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxDoubleClickActivation);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.listViewEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "示例公司　调试助手V1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_Baud;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_StopBit;
        private System.Windows.Forms.ComboBox comboBox_Data;
        private System.Windows.Forms.ComboBox comboBox_Check;
        private System.Windows.Forms.Label label_PortStatus;
        private System.Windows.Forms.Button button_OpenClosePort;//新加
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_SaveOutputFile;//新加
        private System.Windows.Forms.Button button_SaveCMDFile;//新加
        private System.Windows.Forms.Button button_OpenCMDFile;//新加
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox listBox_Status;
        private System.Windows.Forms.GroupBox groupBox4;//新加
        private System.Windows.Forms.Button button_Exit;//新加
        private System.Windows.Forms.Button button_EmptyOutputData;//新加
        private System.Windows.Forms.Button button_EmptyCMD;//新加
        private ListViewEx listViewEx1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBoxDoubleClickActivation;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_send;
        private System.Windows.Forms.Control[] Editors;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_CheckBeginBit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_OutPutData;
        private System.Windows.Forms.Button button_EmptyStatus;
    }
}
