using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace fennera
{
	partial class renlavik : System.Windows.Forms.Form
	{
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(renlavik));
			this.btExit = new System.Windows.Forms.Button();
			this.lblNumDevices = new System.Windows.Forms.Label();
			this.lblNumDevicesText = new System.Windows.Forms.Label();
			this.btLogClear = new System.Windows.Forms.Button();
			this.btActiveAltSetChange = new System.Windows.Forms.Button();
			this.lbLog = new System.Windows.Forms.Label();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.tabDevices = new System.Windows.Forms.TabControl();
			this.btPipeWrite = new System.Windows.Forms.Button();
			this.btPipeRead = new System.Windows.Forms.Button();
			this.btPipeListen = new System.Windows.Forms.Button();
			this.btPipeReset = new System.Windows.Forms.Button();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.Step1_Label7 = new System.Windows.Forms.Label();
			this.Step1_Label6 = new System.Windows.Forms.Label();
			this.Step1_Label_Item = new System.Windows.Forms.Label();
			this.Step2_Label_Item = new System.Windows.Forms.Label();
			this.Step3_Label_Item = new System.Windows.Forms.Label();
			this.Step4_Label_Item = new System.Windows.Forms.Label();
			this.Step5_Label_Item = new System.Windows.Forms.Label();
			this.Step2_Label_Item1 = new System.Windows.Forms.Label();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Button4 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button1 = new System.Windows.Forms.Button();
			this.Found_Panel2 = new System.Windows.Forms.Panel();
			this.Found_Label2 = new System.Windows.Forms.Label();
			this.Found_Label1 = new System.Windows.Forms.Label();
			this.Found_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.NotFound_Label9 = new System.Windows.Forms.Label();
			this.Step3_Label_Item1 = new System.Windows.Forms.Label();
			this.Step4_Label_Item1 = new System.Windows.Forms.Label();
			this.Step6_Label_Item = new System.Windows.Forms.Label();
			this.Step1_Label5 = new System.Windows.Forms.Label();
			this.Step1_Label4 = new System.Windows.Forms.Label();
			this.Step1_Label8 = new System.Windows.Forms.Label();
			this.Step1_Label3 = new System.Windows.Forms.Label();
			this.Step1_Label2 = new System.Windows.Forms.Label();
			this.Step1_Label1 = new System.Windows.Forms.Label();
			this.Step2_Label1 = new System.Windows.Forms.Label();
			this.Step2_Label2 = new System.Windows.Forms.Label();
			this.Step2_Label3 = new System.Windows.Forms.Label();
			this.Step2_Label4 = new System.Windows.Forms.Label();
			this.Step2_Label5 = new System.Windows.Forms.Label();
			this.Step3_Label1 = new System.Windows.Forms.Label();
			this.Step3_Label2 = new System.Windows.Forms.Label();
			this.Step3_Label3 = new System.Windows.Forms.Label();
			this.Step3_Label4 = new System.Windows.Forms.Label();
			this.Step3_Label5 = new System.Windows.Forms.Label();
			this.Step4_Label1 = new System.Windows.Forms.Label();
			this.Step4_Label2 = new System.Windows.Forms.Label();
			this.Step4_Label3 = new System.Windows.Forms.Label();
			this.Step4_Label4 = new System.Windows.Forms.Label();
			this.Step4_Label5 = new System.Windows.Forms.Label();
			this.Step4_Label6 = new System.Windows.Forms.Label();
			this.Step4_Label7 = new System.Windows.Forms.Label();
			this.Step5_Label1 = new System.Windows.Forms.Label();
			this.Step5_Label2 = new System.Windows.Forms.Label();
			this.Step5_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.Step5_Progress_Info = new System.Windows.Forms.Label();
			this.Step4_Label8 = new System.Windows.Forms.Label();
			this.Step5_Status_info = new System.Windows.Forms.Label();
			this.Step5_Label3 = new System.Windows.Forms.Label();
			this.Step5_Label4 = new System.Windows.Forms.Label();
			this.Step5_Label5 = new System.Windows.Forms.Label();
			this.Step5_Label6 = new System.Windows.Forms.Label();
			this.Step6_Label1 = new System.Windows.Forms.Label();
			this.Step6_Label2 = new System.Windows.Forms.Label();
			this.Step6_Label3 = new System.Windows.Forms.Label();
			this.Step6_Label4 = new System.Windows.Forms.Label();
			this.Step6_Label5 = new System.Windows.Forms.Label();
			this.Step6_Label6 = new System.Windows.Forms.Label();
			this.Step6_Label7 = new System.Windows.Forms.Label();
			this.NotFound_Label1 = new System.Windows.Forms.Label();
			this.NotFound_Label2 = new System.Windows.Forms.Label();
			this.NotFound_Label3 = new System.Windows.Forms.Label();
			this.NotFound_Label4 = new System.Windows.Forms.Label();
			this.NotFound_Label5 = new System.Windows.Forms.Label();
			this.NotFound_Label6 = new System.Windows.Forms.Label();
			this.NotFound_Label7 = new System.Windows.Forms.Label();
			this.NotFound_Label8 = new System.Windows.Forms.Label();
			this.NotFound_LinkLabel1 = new System.Windows.Forms.LinkLabel();
			this.NotFound_Label10 = new System.Windows.Forms.Label();
			this.NoCompatible_Label5 = new System.Windows.Forms.Label();
			this.NoCompatible_Label6 = new System.Windows.Forms.Label();
			this.NoCompatible_Label7 = new System.Windows.Forms.Label();
			this.NoCompatible_Label1 = new System.Windows.Forms.Label();
			this.NoCompatible_Label10 = new System.Windows.Forms.Label();
			this.NoCompatible_Label2 = new System.Windows.Forms.Label();
			this.NoCompatible_Label3 = new System.Windows.Forms.Label();
			this.NoCompatible_Label4 = new System.Windows.Forms.Label();
			this.NoCompatible_Label8 = new System.Windows.Forms.Label();
			this.NoCompatible_Label9 = new System.Windows.Forms.Label();
			this.NoCompatible_Label11 = new System.Windows.Forms.Label();
			this.NoCompatible_Label13 = new System.Windows.Forms.Label();
			this.NoCompatible_Label12 = new System.Windows.Forms.Label();
			this.NoCompatible_LinkLabel = new System.Windows.Forms.LinkLabel();
			this.Error_Label = new System.Windows.Forms.Label();
			this.Error_Label1 = new System.Windows.Forms.Label();
			this.Error_Label2 = new System.Windows.Forms.Label();
			this.Error_Label3 = new System.Windows.Forms.Label();
			this.Error_Label4 = new System.Windows.Forms.Label();
			this.Error_Label5 = new System.Windows.Forms.Label();
			this.Error_Label6 = new System.Windows.Forms.Label();
			this.Error_Label7 = new System.Windows.Forms.Label();
			this.Error_Label8 = new System.Windows.Forms.Label();
			this.Error_Label9 = new System.Windows.Forms.Label();
			this.Error_Label10 = new System.Windows.Forms.Label();
			this.Error_Label11 = new System.Windows.Forms.Label();
			this.Error_LinkLabel = new System.Windows.Forms.LinkLabel();
			this.Step2_3_PictureBox = new System.Windows.Forms.PictureBox();
			this.Step6_PictureBox = new System.Windows.Forms.PictureBox();
			this.Step5_PictureBox = new System.Windows.Forms.PictureBox();
			this.Step4_PictureBox = new System.Windows.Forms.PictureBox();
			this.Step3_PictureBox = new System.Windows.Forms.PictureBox();
			this.Step2_PictureBox = new System.Windows.Forms.PictureBox();
			this.Step1_PictureBox = new System.Windows.Forms.PictureBox();
			this.PictureBox_logo = new System.Windows.Forms.PictureBox();
			this.Step4_Label9 = new System.Windows.Forms.Label();
			this.Step5_Label7 = new System.Windows.Forms.Label();
			this.Panel1.SuspendLayout();
			this.Found_Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.Step2_3_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.Step6_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.Step5_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.Step4_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.Step3_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.Step2_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.Step1_PictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.PictureBox_logo)).BeginInit();
			this.SuspendLayout();
			// 
			// btExit
			// 
			this.btExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btExit.Location = new System.Drawing.Point(688, 618);
			this.btExit.Name = "btExit";
			this.btExit.Size = new System.Drawing.Size(88, 47);
			this.btExit.TabIndex = 35;
			this.btExit.Text = "&Exit";
			// 
			// lblNumDevices
			// 
			this.lblNumDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lblNumDevices.Location = new System.Drawing.Point(808, 37);
			this.lblNumDevices.Name = "lblNumDevices";
			this.lblNumDevices.Size = new System.Drawing.Size(16, 18);
			this.lblNumDevices.TabIndex = 25;
			this.lblNumDevices.Text = "0";
			this.lblNumDevices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNumDevicesText
			// 
			this.lblNumDevicesText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblNumDevicesText.Location = new System.Drawing.Point(748, 124);
			this.lblNumDevicesText.Name = "lblNumDevicesText";
			this.lblNumDevicesText.Size = new System.Drawing.Size(152, 37);
			this.lblNumDevicesText.TabIndex = 24;
			this.lblNumDevicesText.Text = "Number of attached devices:";
			this.lblNumDevicesText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btLogClear
			// 
			this.btLogClear.Location = new System.Drawing.Point(821, 433);
			this.btLogClear.Name = "btLogClear";
			this.btLogClear.Size = new System.Drawing.Size(88, 46);
			this.btLogClear.TabIndex = 32;
			this.btLogClear.Text = "Clear Log";
			// 
			// btActiveAltSetChange
			// 
			this.btActiveAltSetChange.Location = new System.Drawing.Point(812, 154);
			this.btActiveAltSetChange.Name = "btActiveAltSetChange";
			this.btActiveAltSetChange.Size = new System.Drawing.Size(88, 55);
			this.btActiveAltSetChange.TabIndex = 31;
			this.btActiveAltSetChange.Text = "Change active alternate setting";
			// 
			// lbLog
			// 
			this.lbLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lbLog.Location = new System.Drawing.Point(792, 433);
			this.lbLog.Name = "lbLog";
			this.lbLog.Size = new System.Drawing.Size(72, 19);
			this.lbLog.TabIndex = 33;
			this.lbLog.Text = "Log";
			// 
			// txtLog
			// 
			this.txtLog.Location = new System.Drawing.Point(811, 343);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLog.Size = new System.Drawing.Size(104, 10);
			this.txtLog.TabIndex = 34;
			// 
			// tabDevices
			// 
			this.tabDevices.ItemSize = new System.Drawing.Size(350, 18);
			this.tabDevices.Location = new System.Drawing.Point(821, 47);
			this.tabDevices.Name = "tabDevices";
			this.tabDevices.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabDevices.SelectedIndex = 0;
			this.tabDevices.Size = new System.Drawing.Size(43, 34);
			this.tabDevices.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabDevices.TabIndex = 26;
			// 
			// btPipeWrite
			// 
			this.btPipeWrite.Location = new System.Drawing.Point(812, 239);
			this.btPipeWrite.Name = "btPipeWrite";
			this.btPipeWrite.Size = new System.Drawing.Size(88, 46);
			this.btPipeWrite.TabIndex = 28;
			this.btPipeWrite.Text = "Write To Pipe";
			// 
			// btPipeRead
			// 
			this.btPipeRead.Location = new System.Drawing.Point(811, 361);
			this.btPipeRead.Name = "btPipeRead";
			this.btPipeRead.Size = new System.Drawing.Size(88, 46);
			this.btPipeRead.TabIndex = 27;
			this.btPipeRead.Text = "Read From Pipe";
			// 
			// btPipeListen
			// 
			this.btPipeListen.Location = new System.Drawing.Point(821, 282);
			this.btPipeListen.Name = "btPipeListen";
			this.btPipeListen.Size = new System.Drawing.Size(88, 55);
			this.btPipeListen.TabIndex = 29;
			this.btPipeListen.Text = "Listen To Pipe";
			// 
			// btPipeReset
			// 
			this.btPipeReset.Location = new System.Drawing.Point(833, 187);
			this.btPipeReset.Name = "btPipeReset";
			this.btPipeReset.Size = new System.Drawing.Size(88, 56);
			this.btPipeReset.TabIndex = 30;
			this.btPipeReset.Text = "Reset Pipe";
			// 
			// Timer1
			// 
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 1;
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.InitialDirectory = "c:\\";
			// 
			// Step1_Label7
			// 
			this.Step1_Label7.AutoSize = true;
			this.Step1_Label7.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label7.Location = new System.Drawing.Point(251, 22);
			this.Step1_Label7.Name = "Step1_Label7";
			this.Step1_Label7.Size = new System.Drawing.Size(359, 24);
			this.Step1_Label7.TabIndex = 37;
			this.Step1_Label7.Text = "Welcome to the RenlaVik Firmware ";
			// 
			// Step1_Label6
			// 
			this.Step1_Label6.AutoSize = true;
			this.Step1_Label6.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label6.Location = new System.Drawing.Point(251, 57);
			this.Step1_Label6.Name = "Step1_Label6";
			this.Step1_Label6.Size = new System.Drawing.Size(157, 24);
			this.Step1_Label6.TabIndex = 39;
			this.Step1_Label6.Text = "Update Wizard";
			// 
			// Step1_Label_Item
			// 
			this.Step1_Label_Item.AutoSize = true;
			this.Step1_Label_Item.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label_Item.Location = new System.Drawing.Point(59, 154);
			this.Step1_Label_Item.Name = "Step1_Label_Item";
			this.Step1_Label_Item.Size = new System.Drawing.Size(63, 16);
			this.Step1_Label_Item.TabIndex = 42;
			this.Step1_Label_Item.Text = "Welcome";
			// 
			// Step2_Label_Item
			// 
			this.Step2_Label_Item.AutoSize = true;
			this.Step2_Label_Item.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label_Item.Location = new System.Drawing.Point(59, 249);
			this.Step2_Label_Item.Name = "Step2_Label_Item";
			this.Step2_Label_Item.Size = new System.Drawing.Size(110, 16);
			this.Step2_Label_Item.TabIndex = 45;
			this.Step2_Label_Item.Text = "Connect projector";
			// 
			// Step3_Label_Item
			// 
			this.Step3_Label_Item.AutoSize = true;
			this.Step3_Label_Item.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label_Item.Location = new System.Drawing.Point(56, 187);
			this.Step3_Label_Item.Name = "Step3_Label_Item";
			this.Step3_Label_Item.Size = new System.Drawing.Size(110, 16);
			this.Step3_Label_Item.TabIndex = 47;
			this.Step3_Label_Item.Text = "Connect projector";
			// 
			// Step4_Label_Item
			// 
			this.Step4_Label_Item.AutoSize = true;
			this.Step4_Label_Item.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label_Item.Location = new System.Drawing.Point(59, 303);
			this.Step4_Label_Item.Name = "Step4_Label_Item";
			this.Step4_Label_Item.Size = new System.Drawing.Size(107, 16);
			this.Step4_Label_Item.TabIndex = 49;
			this.Step4_Label_Item.Text = "Ready to update ";
			// 
			// Step5_Label_Item
			// 
			this.Step5_Label_Item.AutoSize = true;
			this.Step5_Label_Item.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label_Item.Location = new System.Drawing.Point(59, 354);
			this.Step5_Label_Item.Name = "Step5_Label_Item";
			this.Step5_Label_Item.Size = new System.Drawing.Size(113, 16);
			this.Step5_Label_Item.TabIndex = 51;
			this.Step5_Label_Item.Text = "Updating projector";
			// 
			// Step2_Label_Item1
			// 
			this.Step2_Label_Item1.AutoSize = true;
			this.Step2_Label_Item1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label_Item1.Location = new System.Drawing.Point(59, 265);
			this.Step2_Label_Item1.Name = "Step2_Label_Item1";
			this.Step2_Label_Item1.Size = new System.Drawing.Size(102, 16);
			this.Step2_Label_Item1.TabIndex = 53;
			this.Step2_Label_Item1.Text = "to this computer";
			// 
			// Panel1
			// 
			this.Panel1.BackColor = System.Drawing.Color.LightGray;
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.Button4);
			this.Panel1.Controls.Add(this.Button3);
			this.Panel1.Controls.Add(this.Button2);
			this.Panel1.Controls.Add(this.Button1);
			this.Panel1.Location = new System.Drawing.Point(-4, 467);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(752, 85);
			this.Panel1.TabIndex = 54;
			// 
			// Button4
			// 
			this.Button4.BackColor = System.Drawing.SystemColors.Control;
			this.Button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button4.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Button4.Location = new System.Drawing.Point(603, 16);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(134, 47);
			this.Button4.TabIndex = 3;
			this.Button4.Text = "Cancel";
			this.Button4.UseVisualStyleBackColor = false;
			// 
			// Button3
			// 
			this.Button3.BackColor = System.Drawing.SystemColors.Control;
			this.Button3.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Button3.Location = new System.Drawing.Point(456, 16);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(134, 47);
			this.Button3.TabIndex = 2;
			this.Button3.Text = "&Next >";
			this.Button3.UseVisualStyleBackColor = false;
			// 
			// Button2
			// 
			this.Button2.BackColor = System.Drawing.SystemColors.Control;
			this.Button2.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Button2.Location = new System.Drawing.Point(316, 16);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(134, 47);
			this.Button2.TabIndex = 1;
			this.Button2.Text = "< &Back";
			this.Button2.UseVisualStyleBackColor = false;
			// 
			// Button1
			// 
			this.Button1.AllowDrop = true;
			this.Button1.BackColor = System.Drawing.SystemColors.Control;
			this.Button1.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Button1.Location = new System.Drawing.Point(27, 16);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(134, 47);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "&About…";
			this.Button1.UseVisualStyleBackColor = false;
			// 
			// Found_Panel2
			// 
			this.Found_Panel2.BackColor = System.Drawing.Color.LightGray;
			this.Found_Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Found_Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Found_Panel2.Controls.Add(this.Found_Label2);
			this.Found_Panel2.Controls.Add(this.Found_Label1);
			this.Found_Panel2.Controls.Add(this.Found_ProgressBar);
			this.Found_Panel2.Location = new System.Drawing.Point(148, 219);
			this.Found_Panel2.Name = "Found_Panel2";
			this.Found_Panel2.Size = new System.Drawing.Size(467, 100);
			this.Found_Panel2.TabIndex = 112;
			// 
			// Found_Label2
			// 
			this.Found_Label2.AutoSize = true;
			this.Found_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Found_Label2.Location = new System.Drawing.Point(9, 70);
			this.Found_Label2.Name = "Found_Label2";
			this.Found_Label2.Size = new System.Drawing.Size(63, 16);
			this.Found_Label2.TabIndex = 113;
			this.Found_Label2.Text = "Found : 0";
			// 
			// Found_Label1
			// 
			this.Found_Label1.AutoSize = true;
			this.Found_Label1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Found_Label1.Location = new System.Drawing.Point(9, 9);
			this.Found_Label1.Name = "Found_Label1";
			this.Found_Label1.Size = new System.Drawing.Size(212, 16);
			this.Found_Label1.TabIndex = 112;
			this.Found_Label1.Text = "Looking for compatible projectors…";
			// 
			// Found_ProgressBar
			// 
			this.Found_ProgressBar.ForeColor = System.Drawing.Color.LightGreen;
			this.Found_ProgressBar.Location = new System.Drawing.Point(12, 35);
			this.Found_ProgressBar.Name = "Found_ProgressBar";
			this.Found_ProgressBar.Size = new System.Drawing.Size(436, 23);
			this.Found_ProgressBar.TabIndex = 111;
			// 
			// NotFound_Label9
			// 
			this.NotFound_Label9.AutoSize = true;
			this.NotFound_Label9.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label9.Location = new System.Drawing.Point(254, 309);
			this.NotFound_Label9.Name = "NotFound_Label9";
			this.NotFound_Label9.Size = new System.Drawing.Size(480, 16);
			this.NotFound_Label9.TabIndex = 108;
			this.NotFound_Label9.Text = "For more help, and to download other firmware updates, visit our support web site ";
			// 
			// Step3_Label_Item1
			// 
			this.Step3_Label_Item1.AutoSize = true;
			this.Step3_Label_Item1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label_Item1.Location = new System.Drawing.Point(59, 203);
			this.Step3_Label_Item1.Name = "Step3_Label_Item1";
			this.Step3_Label_Item1.Size = new System.Drawing.Size(57, 16);
			this.Step3_Label_Item1.TabIndex = 55;
			this.Step3_Label_Item1.Text = "to power";
			// 
			// Step4_Label_Item1
			// 
			this.Step4_Label_Item1.AutoSize = true;
			this.Step4_Label_Item1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label_Item1.Location = new System.Drawing.Point(59, 319);
			this.Step4_Label_Item1.Name = "Step4_Label_Item1";
			this.Step4_Label_Item1.Size = new System.Drawing.Size(58, 16);
			this.Step4_Label_Item1.TabIndex = 56;
			this.Step4_Label_Item1.Text = "projector";
			// 
			// Step6_Label_Item
			// 
			this.Step6_Label_Item.AutoSize = true;
			this.Step6_Label_Item.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label_Item.Location = new System.Drawing.Point(59, 397);
			this.Step6_Label_Item.Name = "Step6_Label_Item";
			this.Step6_Label_Item.Size = new System.Drawing.Size(52, 16);
			this.Step6_Label_Item.TabIndex = 57;
			this.Step6_Label_Item.Text = "Results";
			// 
			// Step1_Label5
			// 
			this.Step1_Label5.AutoSize = true;
			this.Step1_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label5.Location = new System.Drawing.Point(252, 154);
			this.Step1_Label5.Name = "Step1_Label5";
			this.Step1_Label5.Size = new System.Drawing.Size(146, 16);
			this.Step1_Label5.TabIndex = 59;
			this.Step1_Label5.Text = "Compatible projector(s):";
			// 
			// Step1_Label4
			// 
			this.Step1_Label4.AutoSize = true;
			this.Step1_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label4.Location = new System.Drawing.Point(252, 187);
			this.Step1_Label4.Name = "Step1_Label4";
			this.Step1_Label4.Size = new System.Drawing.Size(112, 16);
			this.Step1_Label4.TabIndex = 60;
			this.Step1_Label4.Text = "Renlavik <Model>";
			// 
			// Step1_Label8
			// 
			this.Step1_Label8.AutoSize = true;
			this.Step1_Label8.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label8.Location = new System.Drawing.Point(252, 249);
			this.Step1_Label8.Name = "Step1_Label8";
			this.Step1_Label8.Size = new System.Drawing.Size(328, 16);
			this.Step1_Label8.TabIndex = 61;
			this.Step1_Label8.Text = "This wizard will update the firmware of your projector to:";
			// 
			// Step1_Label3
			// 
			this.Step1_Label3.AutoSize = true;
			this.Step1_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label3.Location = new System.Drawing.Point(252, 293);
			this.Step1_Label3.Name = "Step1_Label3";
			this.Step1_Label3.Size = new System.Drawing.Size(304, 16);
			this.Step1_Label3.TabIndex = 62;
			this.Step1_Label3.Text = "Firmware version <version> - Released <date>";
			// 
			// Step1_Label2
			// 
			this.Step1_Label2.AutoSize = true;
			this.Step1_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label2.Location = new System.Drawing.Point(252, 309);
			this.Step1_Label2.Name = "Step1_Label2";
			this.Step1_Label2.Size = new System.Drawing.Size(329, 16);
			this.Step1_Label2.TabIndex = 63;
			this.Step1_Label2.Text = "Configuration version <version> - Released <date>";
			// 
			// Step1_Label1
			// 
			this.Step1_Label1.AutoSize = true;
			this.Step1_Label1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step1_Label1.Location = new System.Drawing.Point(252, 354);
			this.Step1_Label1.Name = "Step1_Label1";
			this.Step1_Label1.Size = new System.Drawing.Size(140, 16);
			this.Step1_Label1.TabIndex = 64;
			this.Step1_Label1.Text = "Click Next to continue.";
			// 
			// Step2_Label1
			// 
			this.Step2_Label1.AutoSize = true;
			this.Step2_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label1.Location = new System.Drawing.Point(251, 22);
			this.Step2_Label1.Name = "Step2_Label1";
			this.Step2_Label1.Size = new System.Drawing.Size(364, 24);
			this.Step2_Label1.TabIndex = 66;
			this.Step2_Label1.Text = "Connect projector to this computer";
			// 
			// Step2_Label2
			// 
			this.Step2_Label2.AutoSize = true;
			this.Step2_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label2.Location = new System.Drawing.Point(252, 293);
			this.Step2_Label2.Name = "Step2_Label2";
			this.Step2_Label2.Size = new System.Drawing.Size(78, 16);
			this.Step2_Label2.TabIndex = 67;
			this.Step2_Label2.Text = "Cable type: ";
			// 
			// Step2_Label3
			// 
			this.Step2_Label3.AutoSize = true;
			this.Step2_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label3.Location = new System.Drawing.Point(252, 325);
			this.Step2_Label3.Name = "Step2_Label3";
			this.Step2_Label3.Size = new System.Drawing.Size(379, 48);
			this.Step2_Label3.TabIndex = 68;
			this.Step2_Label3.Text = "Connect the type B small end of the usb cable to the projector . \r\nthe connect typ" +
			"e A large end of the usb cable to one of the \r\ncomputer\'s USB ports.";
			// 
			// Step2_Label4
			// 
			this.Step2_Label4.AutoSize = true;
			this.Step2_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label4.Location = new System.Drawing.Point(325, 293);
			this.Step2_Label4.Name = "Step2_Label4";
			this.Step2_Label4.Size = new System.Drawing.Size(183, 16);
			this.Step2_Label4.TabIndex = 69;
			this.Step2_Label4.Text = "TYPE A to TYPE B MINI USB";
			// 
			// Step2_Label5
			// 
			this.Step2_Label5.AutoSize = true;
			this.Step2_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step2_Label5.Location = new System.Drawing.Point(252, 397);
			this.Step2_Label5.Name = "Step2_Label5";
			this.Step2_Label5.Size = new System.Drawing.Size(140, 16);
			this.Step2_Label5.TabIndex = 70;
			this.Step2_Label5.Text = "Click Next to continue.";
			// 
			// Step3_Label1
			// 
			this.Step3_Label1.AutoSize = true;
			this.Step3_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label1.Location = new System.Drawing.Point(251, 22);
			this.Step3_Label1.Name = "Step3_Label1";
			this.Step3_Label1.Size = new System.Drawing.Size(459, 24);
			this.Step3_Label1.TabIndex = 71;
			this.Step3_Label1.Text = "Connect projector to power, then power it on";
			// 
			// Step3_Label2
			// 
			this.Step3_Label2.AutoSize = true;
			this.Step3_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label2.Location = new System.Drawing.Point(252, 285);
			this.Step3_Label2.Name = "Step3_Label2";
			this.Step3_Label2.Size = new System.Drawing.Size(470, 16);
			this.Step3_Label2.TabIndex = 72;
			this.Step3_Label2.Text = "If the projector isn’t plugged in, connect the power cord to the projector and to" +
			" a ";
			// 
			// Step3_Label3
			// 
			this.Step3_Label3.AutoSize = true;
			this.Step3_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label3.Location = new System.Drawing.Point(252, 300);
			this.Step3_Label3.Name = "Step3_Label3";
			this.Step3_Label3.Size = new System.Drawing.Size(122, 16);
			this.Step3_Label3.TabIndex = 73;
			this.Step3_Label3.Text = "live electrical outlet.";
			// 
			// Step3_Label4
			// 
			this.Step3_Label4.AutoSize = true;
			this.Step3_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label4.Location = new System.Drawing.Point(252, 320);
			this.Step3_Label4.Name = "Step3_Label4";
			this.Step3_Label4.Size = new System.Drawing.Size(172, 80);
			this.Step3_Label4.TabIndex = 74;
			this.Step3_Label4.Text = "Then power the projector on.\r\n\r\n\r\n\r\nClick Next to continue.";
			this.Step3_Label4.UseMnemonic = false;
			// 
			// Step3_Label5
			// 
			this.Step3_Label5.AutoSize = true;
			this.Step3_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step3_Label5.Location = new System.Drawing.Point(252, 397);
			this.Step3_Label5.Name = "Step3_Label5";
			this.Step3_Label5.Size = new System.Drawing.Size(0, 16);
			this.Step3_Label5.TabIndex = 75;
			// 
			// Step4_Label1
			// 
			this.Step4_Label1.AutoSize = true;
			this.Step4_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label1.Location = new System.Drawing.Point(251, 22);
			this.Step4_Label1.Name = "Step4_Label1";
			this.Step4_Label1.Size = new System.Drawing.Size(272, 24);
			this.Step4_Label1.TabIndex = 76;
			this.Step4_Label1.Text = "Ready to update projector";
			// 
			// Step4_Label2
			// 
			this.Step4_Label2.AutoSize = true;
			this.Step4_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label2.Location = new System.Drawing.Point(252, 81);
			this.Step4_Label2.Name = "Step4_Label2";
			this.Step4_Label2.Size = new System.Drawing.Size(320, 16);
			this.Step4_Label2.TabIndex = 77;
			this.Step4_Label2.Text = "The wizard is ready to update the projector’s firmware.";
			// 
			// Step4_Label3
			// 
			this.Step4_Label3.AutoSize = true;
			this.Step4_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label3.Location = new System.Drawing.Point(252, 248);
			this.Step4_Label3.Name = "Step4_Label3";
			this.Step4_Label3.Size = new System.Drawing.Size(114, 16);
			this.Step4_Label3.TabIndex = 79;
			this.Step4_Label3.Text = "During the update:";
			// 
			// Step4_Label4
			// 
			this.Step4_Label4.AutoSize = true;
			this.Step4_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label4.Location = new System.Drawing.Point(252, 265);
			this.Step4_Label4.Name = "Step4_Label4";
			this.Step4_Label4.Size = new System.Drawing.Size(297, 16);
			this.Step4_Label4.TabIndex = 80;
			this.Step4_Label4.Text = "- Don’t start or exit any programs on the computer";
			// 
			// Step4_Label5
			// 
			this.Step4_Label5.AutoSize = true;
			this.Step4_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label5.Location = new System.Drawing.Point(252, 285);
			this.Step4_Label5.Name = "Step4_Label5";
			this.Step4_Label5.Size = new System.Drawing.Size(238, 16);
			this.Step4_Label5.TabIndex = 81;
			this.Step4_Label5.Text = "- Don’t turn off the projector or computer";
			// 
			// Step4_Label6
			// 
			this.Step4_Label6.AutoSize = true;
			this.Step4_Label6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label6.Location = new System.Drawing.Point(252, 301);
			this.Step4_Label6.Name = "Step4_Label6";
			this.Step4_Label6.Size = new System.Drawing.Size(334, 16);
			this.Step4_Label6.TabIndex = 82;
			this.Step4_Label6.Text = "- Don’t connect or disconnect any cables or power cords";
			// 
			// Step4_Label7
			// 
			this.Step4_Label7.AutoSize = true;
			this.Step4_Label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label7.Location = new System.Drawing.Point(252, 361);
			this.Step4_Label7.Name = "Step4_Label7";
			this.Step4_Label7.Size = new System.Drawing.Size(182, 16);
			this.Step4_Label7.TabIndex = 83;
			this.Step4_Label7.Text = "Click Next to start the update.";
			// 
			// Step5_Label1
			// 
			this.Step5_Label1.AutoSize = true;
			this.Step5_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label1.Location = new System.Drawing.Point(251, 22);
			this.Step5_Label1.Name = "Step5_Label1";
			this.Step5_Label1.Size = new System.Drawing.Size(218, 24);
			this.Step5_Label1.TabIndex = 84;
			this.Step5_Label1.Text = "Updating projector…";
			// 
			// Step5_Label2
			// 
			this.Step5_Label2.AutoSize = true;
			this.Step5_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label2.Location = new System.Drawing.Point(252, 56);
			this.Step5_Label2.Name = "Step5_Label2";
			this.Step5_Label2.Size = new System.Drawing.Size(437, 16);
			this.Step5_Label2.TabIndex = 85;
			this.Step5_Label2.Text = "Installing firmware to projector [<model> - Serial number <s/n> on <port>].";
			// 
			// Step5_ProgressBar
			// 
			this.Step5_ProgressBar.ForeColor = System.Drawing.Color.LightGreen;
			this.Step5_ProgressBar.Location = new System.Drawing.Point(255, 147);
			this.Step5_ProgressBar.Name = "Step5_ProgressBar";
			this.Step5_ProgressBar.Size = new System.Drawing.Size(463, 23);
			this.Step5_ProgressBar.Step = 1;
			this.Step5_ProgressBar.TabIndex = 0;
			// 
			// Step5_Progress_Info
			// 
			this.Step5_Progress_Info.AutoSize = true;
			this.Step5_Progress_Info.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Progress_Info.Location = new System.Drawing.Point(252, 187);
			this.Step5_Progress_Info.Name = "Step5_Progress_Info";
			this.Step5_Progress_Info.Size = new System.Drawing.Size(151, 16);
			this.Step5_Progress_Info.TabIndex = 86;
			this.Step5_Progress_Info.Text = "Progress info : 0 % done";
			// 
			// Step4_Label8
			// 
			this.Step4_Label8.AutoSize = true;
			this.Step4_Label8.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label8.Location = new System.Drawing.Point(252, 117);
			this.Step4_Label8.Name = "Step4_Label8";
			this.Step4_Label8.Size = new System.Drawing.Size(161, 16);
			this.Step4_Label8.TabIndex = 87;
			this.Step4_Label8.Text = "Ready to update projector:";
			// 
			// Step5_Status_info
			// 
			this.Step5_Status_info.AutoSize = true;
			this.Step5_Status_info.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Status_info.Location = new System.Drawing.Point(252, 117);
			this.Step5_Status_info.Name = "Step5_Status_info";
			this.Step5_Status_info.Size = new System.Drawing.Size(82, 16);
			this.Step5_Status_info.TabIndex = 88;
			this.Step5_Status_info.Text = "Status info : ";
			// 
			// Step5_Label3
			// 
			this.Step5_Label3.AutoSize = true;
			this.Step5_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label3.Location = new System.Drawing.Point(252, 249);
			this.Step5_Label3.Name = "Step5_Label3";
			this.Step5_Label3.Size = new System.Drawing.Size(114, 16);
			this.Step5_Label3.TabIndex = 89;
			this.Step5_Label3.Text = "During the update:";
			// 
			// Step5_Label4
			// 
			this.Step5_Label4.AutoSize = true;
			this.Step5_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label4.Location = new System.Drawing.Point(252, 265);
			this.Step5_Label4.Name = "Step5_Label4";
			this.Step5_Label4.Size = new System.Drawing.Size(297, 16);
			this.Step5_Label4.TabIndex = 90;
			this.Step5_Label4.Text = "- Don’t start or exit any programs on the computer";
			// 
			// Step5_Label5
			// 
			this.Step5_Label5.AutoSize = true;
			this.Step5_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label5.Location = new System.Drawing.Point(252, 281);
			this.Step5_Label5.Name = "Step5_Label5";
			this.Step5_Label5.Size = new System.Drawing.Size(238, 16);
			this.Step5_Label5.TabIndex = 91;
			this.Step5_Label5.Text = "- Don’t turn off the projector or computer";
			// 
			// Step5_Label6
			// 
			this.Step5_Label6.AutoSize = true;
			this.Step5_Label6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label6.Location = new System.Drawing.Point(252, 297);
			this.Step5_Label6.Name = "Step5_Label6";
			this.Step5_Label6.Size = new System.Drawing.Size(398, 16);
			this.Step5_Label6.TabIndex = 92;
			this.Step5_Label6.Text = "- Don’t connect or disconnect anything on the computer or projector";
			// 
			// Step6_Label1
			// 
			this.Step6_Label1.AutoSize = true;
			this.Step6_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label1.Location = new System.Drawing.Point(251, 22);
			this.Step6_Label1.Name = "Step6_Label1";
			this.Step6_Label1.Size = new System.Drawing.Size(272, 24);
			this.Step6_Label1.TabIndex = 93;
			this.Step6_Label1.Text = "Ready to update projector";
			// 
			// Step6_Label2
			// 
			this.Step6_Label2.AutoSize = true;
			this.Step6_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label2.Location = new System.Drawing.Point(252, 81);
			this.Step6_Label2.Name = "Step6_Label2";
			this.Step6_Label2.Size = new System.Drawing.Size(215, 16);
			this.Step6_Label2.TabIndex = 94;
			this.Step6_Label2.Text = "Your projector has been updated to:";
			// 
			// Step6_Label3
			// 
			this.Step6_Label3.AutoSize = true;
			this.Step6_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label3.Location = new System.Drawing.Point(253, 128);
			this.Step6_Label3.Name = "Step6_Label3";
			this.Step6_Label3.Size = new System.Drawing.Size(304, 16);
			this.Step6_Label3.TabIndex = 95;
			this.Step6_Label3.Text = "Firmware version <version> - Released <date>";
			// 
			// Step6_Label4
			// 
			this.Step6_Label4.AutoSize = true;
			this.Step6_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label4.Location = new System.Drawing.Point(253, 144);
			this.Step6_Label4.Name = "Step6_Label4";
			this.Step6_Label4.Size = new System.Drawing.Size(329, 16);
			this.Step6_Label4.TabIndex = 96;
			this.Step6_Label4.Text = "Configuration version <version> - Released <date>";
			// 
			// Step6_Label5
			// 
			this.Step6_Label5.AutoSize = true;
			this.Step6_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label5.Location = new System.Drawing.Point(253, 216);
			this.Step6_Label5.Name = "Step6_Label5";
			this.Step6_Label5.Size = new System.Drawing.Size(460, 16);
			this.Step6_Label5.TabIndex = 97;
			this.Step6_Label5.Text = "Please disconnect the USB cable from the projector. You can also unplug the ";
			// 
			// Step6_Label6
			// 
			this.Step6_Label6.AutoSize = true;
			this.Step6_Label6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label6.Location = new System.Drawing.Point(254, 232);
			this.Step6_Label6.Name = "Step6_Label6";
			this.Step6_Label6.Size = new System.Drawing.Size(213, 16);
			this.Step6_Label6.TabIndex = 98;
			this.Step6_Label6.Text = "projector’s power cord if necessary.";
			// 
			// Step6_Label7
			// 
			this.Step6_Label7.AutoSize = true;
			this.Step6_Label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step6_Label7.Location = new System.Drawing.Point(252, 281);
			this.Step6_Label7.Name = "Step6_Label7";
			this.Step6_Label7.Size = new System.Drawing.Size(174, 16);
			this.Step6_Label7.TabIndex = 99;
			this.Step6_Label7.Text = "Click Exit to exit this wizard.";
			// 
			// NotFound_Label1
			// 
			this.NotFound_Label1.AutoSize = true;
			this.NotFound_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label1.Location = new System.Drawing.Point(253, 22);
			this.NotFound_Label1.Name = "NotFound_Label1";
			this.NotFound_Label1.Size = new System.Drawing.Size(206, 24);
			this.NotFound_Label1.TabIndex = 100;
			this.NotFound_Label1.Text = "Projector not found";
			// 
			// NotFound_Label2
			// 
			this.NotFound_Label2.AutoSize = true;
			this.NotFound_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label2.Location = new System.Drawing.Point(254, 97);
			this.NotFound_Label2.Name = "NotFound_Label2";
			this.NotFound_Label2.Size = new System.Drawing.Size(343, 16);
			this.NotFound_Label2.TabIndex = 101;
			this.NotFound_Label2.Text = "The wizard didn’t find any connected updatable projectors.";
			// 
			// NotFound_Label3
			// 
			this.NotFound_Label3.AutoSize = true;
			this.NotFound_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label3.Location = new System.Drawing.Point(255, 128);
			this.NotFound_Label3.Name = "NotFound_Label3";
			this.NotFound_Label3.Size = new System.Drawing.Size(148, 16);
			this.NotFound_Label3.TabIndex = 102;
			this.NotFound_Label3.Text = "To solve this problem:";
			// 
			// NotFound_Label4
			// 
			this.NotFound_Label4.AutoSize = true;
			this.NotFound_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label4.Location = new System.Drawing.Point(255, 160);
			this.NotFound_Label4.Name = "NotFound_Label4";
			this.NotFound_Label4.Size = new System.Drawing.Size(441, 16);
			this.NotFound_Label4.TabIndex = 103;
			this.NotFound_Label4.Text = "- Make sure that cables are correctly and securely connected between the ";
			// 
			// NotFound_Label5
			// 
			this.NotFound_Label5.AutoSize = true;
			this.NotFound_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label5.Location = new System.Drawing.Point(264, 176);
			this.NotFound_Label5.Name = "NotFound_Label5";
			this.NotFound_Label5.Size = new System.Drawing.Size(170, 16);
			this.NotFound_Label5.TabIndex = 104;
			this.NotFound_Label5.Text = "projector and this computer.";
			// 
			// NotFound_Label6
			// 
			this.NotFound_Label6.AutoSize = true;
			this.NotFound_Label6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label6.Location = new System.Drawing.Point(255, 203);
			this.NotFound_Label6.Name = "NotFound_Label6";
			this.NotFound_Label6.Size = new System.Drawing.Size(471, 16);
			this.NotFound_Label6.TabIndex = 105;
			this.NotFound_Label6.Text = "- Make sure the projector’s power cord is plugged into the projector and to a liv" +
			"e ";
			// 
			// NotFound_Label7
			// 
			this.NotFound_Label7.AutoSize = true;
			this.NotFound_Label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label7.Location = new System.Drawing.Point(266, 219);
			this.NotFound_Label7.Name = "NotFound_Label7";
			this.NotFound_Label7.Size = new System.Drawing.Size(100, 16);
			this.NotFound_Label7.TabIndex = 106;
			this.NotFound_Label7.Text = "electrical outlet.";
			// 
			// NotFound_Label8
			// 
			this.NotFound_Label8.AutoSize = true;
			this.NotFound_Label8.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label8.Location = new System.Drawing.Point(252, 265);
			this.NotFound_Label8.Name = "NotFound_Label8";
			this.NotFound_Label8.Size = new System.Drawing.Size(368, 16);
			this.NotFound_Label8.TabIndex = 107;
			this.NotFound_Label8.Text = "Click Back to retry the update, or click Exit to exit this wizard.";
			// 
			// NotFound_LinkLabel1
			// 
			this.NotFound_LinkLabel1.AutoSize = true;
			this.NotFound_LinkLabel1.Location = new System.Drawing.Point(278, 326);
			this.NotFound_LinkLabel1.Name = "NotFound_LinkLabel1";
			this.NotFound_LinkLabel1.Size = new System.Drawing.Size(149, 15);
			this.NotFound_LinkLabel1.TabIndex = 108;
			this.NotFound_LinkLabel1.TabStop = true;
			this.NotFound_LinkLabel1.Text = "www.projector-support.example/support";
			// 
			// NotFound_Label10
			// 
			this.NotFound_Label10.AutoSize = true;
			this.NotFound_Label10.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NotFound_Label10.Location = new System.Drawing.Point(255, 325);
			this.NotFound_Label10.Name = "NotFound_Label10";
			this.NotFound_Label10.Size = new System.Drawing.Size(27, 16);
			this.NotFound_Label10.TabIndex = 109;
			this.NotFound_Label10.Text = "at: ";
			// 
			// NoCompatible_Label5
			// 
			this.NoCompatible_Label5.AutoSize = true;
			this.NoCompatible_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label5.Location = new System.Drawing.Point(252, 216);
			this.NoCompatible_Label5.Name = "NoCompatible_Label5";
			this.NoCompatible_Label5.Size = new System.Drawing.Size(299, 16);
			this.NoCompatible_Label5.TabIndex = 119;
			this.NoCompatible_Label5.Text = "bottom of the projector, or in its Service Info menu.";
			// 
			// NoCompatible_Label6
			// 
			this.NoCompatible_Label6.AutoSize = true;
			this.NoCompatible_Label6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label6.Location = new System.Drawing.Point(252, 253);
			this.NoCompatible_Label6.Name = "NoCompatible_Label6";
			this.NoCompatible_Label6.Size = new System.Drawing.Size(464, 16);
			this.NoCompatible_Label6.TabIndex = 120;
			this.NoCompatible_Label6.Text = "• For more help, and to download other firmware updates, visit our support web ";
			// 
			// NoCompatible_Label7
			// 
			this.NoCompatible_Label7.AutoSize = true;
			this.NoCompatible_Label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label7.Location = new System.Drawing.Point(252, 269);
			this.NoCompatible_Label7.Name = "NoCompatible_Label7";
			this.NoCompatible_Label7.Size = new System.Drawing.Size(52, 16);
			this.NoCompatible_Label7.TabIndex = 121;
			this.NoCompatible_Label7.Text = "site at: ";
			// 
			// NoCompatible_Label1
			// 
			this.NoCompatible_Label1.AutoSize = true;
			this.NoCompatible_Label1.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label1.Location = new System.Drawing.Point(256, 22);
			this.NoCompatible_Label1.Name = "NoCompatible_Label1";
			this.NoCompatible_Label1.Size = new System.Drawing.Size(316, 24);
			this.NoCompatible_Label1.TabIndex = 114;
			this.NoCompatible_Label1.Text = "No compatible projector found";
			// 
			// NoCompatible_Label10
			// 
			this.NoCompatible_Label10.AutoSize = true;
			this.NoCompatible_Label10.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label10.Location = new System.Drawing.Point(252, 97);
			this.NoCompatible_Label10.Name = "NoCompatible_Label10";
			this.NoCompatible_Label10.Size = new System.Drawing.Size(452, 16);
			this.NoCompatible_Label10.TabIndex = 115;
			this.NoCompatible_Label10.Text = "A projector was found, but it’s not compatible with this firmware update. This ";
			// 
			// NoCompatible_Label2
			// 
			this.NoCompatible_Label2.AutoSize = true;
			this.NoCompatible_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label2.Location = new System.Drawing.Point(252, 112);
			this.NoCompatible_Label2.Name = "NoCompatible_Label2";
			this.NoCompatible_Label2.Size = new System.Drawing.Size(277, 16);
			this.NoCompatible_Label2.TabIndex = 116;
			this.NoCompatible_Label2.Text = "update is for <OEM> <model> projectors only.";
			// 
			// NoCompatible_Label3
			// 
			this.NoCompatible_Label3.AutoSize = true;
			this.NoCompatible_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label3.Location = new System.Drawing.Point(252, 160);
			this.NoCompatible_Label3.Name = "NoCompatible_Label3";
			this.NoCompatible_Label3.Size = new System.Drawing.Size(148, 16);
			this.NoCompatible_Label3.TabIndex = 117;
			this.NoCompatible_Label3.Text = "To solve this problem:";
			// 
			// NoCompatible_Label4
			// 
			this.NoCompatible_Label4.AutoSize = true;
			this.NoCompatible_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label4.Location = new System.Drawing.Point(252, 203);
			this.NoCompatible_Label4.Name = "NoCompatible_Label4";
			this.NoCompatible_Label4.Size = new System.Drawing.Size(447, 16);
			this.NoCompatible_Label4.TabIndex = 118;
			this.NoCompatible_Label4.Text = "• To find out what model projector you have, look at the label on the back or ";
			// 
			// NoCompatible_Label8
			// 
			this.NoCompatible_Label8.AutoSize = true;
			this.NoCompatible_Label8.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label8.Location = new System.Drawing.Point(252, 313);
			this.NoCompatible_Label8.Name = "NoCompatible_Label8";
			this.NoCompatible_Label8.Size = new System.Drawing.Size(489, 16);
			this.NoCompatible_Label8.TabIndex = 122;
			this.NoCompatible_Label8.Text = "• If more than one projector is connected to this computer, make sure the project" +
			"or ";
			// 
			// NoCompatible_Label9
			// 
			this.NoCompatible_Label9.AutoSize = true;
			this.NoCompatible_Label9.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label9.Location = new System.Drawing.Point(252, 329);
			this.NoCompatible_Label9.Name = "NoCompatible_Label9";
			this.NoCompatible_Label9.Size = new System.Drawing.Size(443, 16);
			this.NoCompatible_Label9.TabIndex = 123;
			this.NoCompatible_Label9.Text = "you want to update has its cables correctly and securely connected to this ";
			// 
			// NoCompatible_Label11
			// 
			this.NoCompatible_Label11.AutoSize = true;
			this.NoCompatible_Label11.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label11.Location = new System.Drawing.Point(252, 345);
			this.NoCompatible_Label11.Name = "NoCompatible_Label11";
			this.NoCompatible_Label11.Size = new System.Drawing.Size(481, 16);
			this.NoCompatible_Label11.TabIndex = 124;
			this.NoCompatible_Label11.Text = "computer, and make sure that its power cord is connected and plugged into a live" +
			" ";
			// 
			// NoCompatible_Label13
			// 
			this.NoCompatible_Label13.AutoSize = true;
			this.NoCompatible_Label13.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label13.Location = new System.Drawing.Point(252, 361);
			this.NoCompatible_Label13.Name = "NoCompatible_Label13";
			this.NoCompatible_Label13.Size = new System.Drawing.Size(104, 16);
			this.NoCompatible_Label13.TabIndex = 125;
			this.NoCompatible_Label13.Text = "electrical outlet. ";
			// 
			// NoCompatible_Label12
			// 
			this.NoCompatible_Label12.AutoSize = true;
			this.NoCompatible_Label12.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NoCompatible_Label12.Location = new System.Drawing.Point(252, 416);
			this.NoCompatible_Label12.Name = "NoCompatible_Label12";
			this.NoCompatible_Label12.Size = new System.Drawing.Size(368, 16);
			this.NoCompatible_Label12.TabIndex = 126;
			this.NoCompatible_Label12.Text = "Click Back to retry the update, or click Exit to exit this wizard.\r\n";
			// 
			// NoCompatible_LinkLabel
			// 
			this.NoCompatible_LinkLabel.AutoSize = true;
			this.NoCompatible_LinkLabel.Location = new System.Drawing.Point(302, 270);
			this.NoCompatible_LinkLabel.Name = "NoCompatible_LinkLabel";
			this.NoCompatible_LinkLabel.Size = new System.Drawing.Size(149, 15);
			this.NoCompatible_LinkLabel.TabIndex = 122;
			this.NoCompatible_LinkLabel.TabStop = true;
			this.NoCompatible_LinkLabel.Text = "www.projector-support.example/support";
			// 
			// Error_Label
			// 
			this.Error_Label.AutoSize = true;
			this.Error_Label.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label.Location = new System.Drawing.Point(254, 22);
			this.Error_Label.Name = "Error_Label";
			this.Error_Label.Size = new System.Drawing.Size(208, 24);
			this.Error_Label.TabIndex = 127;
			this.Error_Label.Text = "Error during update";
			// 
			// Error_Label1
			// 
			this.Error_Label1.AutoSize = true;
			this.Error_Label1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label1.Location = new System.Drawing.Point(253, 81);
			this.Error_Label1.Name = "Error_Label1";
			this.Error_Label1.Size = new System.Drawing.Size(447, 16);
			this.Error_Label1.TabIndex = 128;
			this.Error_Label1.Text = "A problem occurred during the update; the update may be incomplete. Your ";
			// 
			// Error_Label2
			// 
			this.Error_Label2.AutoSize = true;
			this.Error_Label2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label2.Location = new System.Drawing.Point(254, 97);
			this.Error_Label2.Name = "Error_Label2";
			this.Error_Label2.Size = new System.Drawing.Size(469, 16);
			this.Error_Label2.TabIndex = 129;
			this.Error_Label2.Text = "projector may not operate correctly until you successfully complete the update. ";
			// 
			// Error_Label3
			// 
			this.Error_Label3.AutoSize = true;
			this.Error_Label3.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label3.ForeColor = System.Drawing.Color.Red;
			this.Error_Label3.Location = new System.Drawing.Point(252, 149);
			this.Error_Label3.Name = "Error_Label3";
			this.Error_Label3.Size = new System.Drawing.Size(425, 16);
			this.Error_Label3.TabIndex = 130;
			this.Error_Label3.Text = "IMPORTANT! You must reset the projector now before you try again. To ";
			// 
			// Error_Label4
			// 
			this.Error_Label4.AutoSize = true;
			this.Error_Label4.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label4.ForeColor = System.Drawing.Color.Red;
			this.Error_Label4.Location = new System.Drawing.Point(252, 165);
			this.Error_Label4.Name = "Error_Label4";
			this.Error_Label4.Size = new System.Drawing.Size(378, 16);
			this.Error_Label4.TabIndex = 131;
			this.Error_Label4.Text = "reset, unplug the projector\'s power cord and then plug it back in.";
			// 
			// Error_Label5
			// 
			this.Error_Label5.AutoSize = true;
			this.Error_Label5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label5.Location = new System.Drawing.Point(253, 203);
			this.Error_Label5.Name = "Error_Label5";
			this.Error_Label5.Size = new System.Drawing.Size(364, 16);
			this.Error_Label5.TabIndex = 132;
			this.Error_Label5.Text = "Other steps you may need to take to solve this problem: ";
			// 
			// Error_Label6
			// 
			this.Error_Label6.AutoSize = true;
			this.Error_Label6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label6.Location = new System.Drawing.Point(252, 249);
			this.Error_Label6.Name = "Error_Label6";
			this.Error_Label6.Size = new System.Drawing.Size(442, 16);
			this.Error_Label6.TabIndex = 133;
			this.Error_Label6.Text = "• Make sure that cables are correctly and securely connected between the ";
			// 
			// Error_Label7
			// 
			this.Error_Label7.AutoSize = true;
			this.Error_Label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label7.Location = new System.Drawing.Point(252, 265);
			this.Error_Label7.Name = "Error_Label7";
			this.Error_Label7.Size = new System.Drawing.Size(174, 16);
			this.Error_Label7.TabIndex = 134;
			this.Error_Label7.Text = "projector and this computer. ";
			// 
			// Error_Label8
			// 
			this.Error_Label8.AutoSize = true;
			this.Error_Label8.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label8.Location = new System.Drawing.Point(252, 309);
			this.Error_Label8.Name = "Error_Label8";
			this.Error_Label8.Size = new System.Drawing.Size(452, 16);
			this.Error_Label8.TabIndex = 135;
			this.Error_Label8.Text = "• Make sure the projector’s power cord is plugged into a live electrical outlet. ";
			// 
			// Error_Label9
			// 
			this.Error_Label9.AutoSize = true;
			this.Error_Label9.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label9.Location = new System.Drawing.Point(252, 354);
			this.Error_Label9.Name = "Error_Label9";
			this.Error_Label9.Size = new System.Drawing.Size(368, 16);
			this.Error_Label9.TabIndex = 136;
			this.Error_Label9.Text = "Click Back to retry the update, or click Exit to exit this wizard.";
			// 
			// Error_Label10
			// 
			this.Error_Label10.AutoSize = true;
			this.Error_Label10.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label10.Location = new System.Drawing.Point(252, 397);
			this.Error_Label10.Name = "Error_Label10";
			this.Error_Label10.Size = new System.Drawing.Size(480, 16);
			this.Error_Label10.TabIndex = 137;
			this.Error_Label10.Text = "For more help, and to download other firmware updates, visit our support web site" +
			" ";
			// 
			// Error_Label11
			// 
			this.Error_Label11.AutoSize = true;
			this.Error_Label11.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Error_Label11.Location = new System.Drawing.Point(252, 417);
			this.Error_Label11.Name = "Error_Label11";
			this.Error_Label11.Size = new System.Drawing.Size(27, 16);
			this.Error_Label11.TabIndex = 138;
			this.Error_Label11.Text = "at: ";
			// 
			// Error_LinkLabel
			// 
			this.Error_LinkLabel.AutoSize = true;
			this.Error_LinkLabel.Location = new System.Drawing.Point(277, 418);
			this.Error_LinkLabel.Name = "Error_LinkLabel";
			this.Error_LinkLabel.Size = new System.Drawing.Size(149, 15);
			this.Error_LinkLabel.TabIndex = 139;
			this.Error_LinkLabel.TabStop = true;
			this.Error_LinkLabel.Text = "www.projector-support.example/support";
			// 
			// Step2_3_PictureBox
			// 
			this.Step2_3_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Step2_3_PictureBox.Image = global::fennera.My.Resources.Resources.ConnectToPower1;
			this.Step2_3_PictureBox.Location = new System.Drawing.Point(255, 57);
			this.Step2_3_PictureBox.Name = "Step2_3_PictureBox";
			this.Step2_3_PictureBox.Size = new System.Drawing.Size(443, 224);
			this.Step2_3_PictureBox.TabIndex = 65;
			this.Step2_3_PictureBox.TabStop = false;
			// 
			// Step6_PictureBox
			// 
			this.Step6_PictureBox.Image = (System.Drawing.Image) resources.GetObject("Step6_PictureBox.Image");
			this.Step6_PictureBox.Location = new System.Drawing.Point(27, 397);
			this.Step6_PictureBox.Name = "Step6_PictureBox";
			this.Step6_PictureBox.Size = new System.Drawing.Size(25, 16);
			this.Step6_PictureBox.TabIndex = 58;
			this.Step6_PictureBox.TabStop = false;
			// 
			// Step5_PictureBox
			// 
			this.Step5_PictureBox.Image = (System.Drawing.Image) resources.GetObject("Step5_PictureBox.Image");
			this.Step5_PictureBox.Location = new System.Drawing.Point(27, 354);
			this.Step5_PictureBox.Name = "Step5_PictureBox";
			this.Step5_PictureBox.Size = new System.Drawing.Size(25, 16);
			this.Step5_PictureBox.TabIndex = 52;
			this.Step5_PictureBox.TabStop = false;
			// 
			// Step4_PictureBox
			// 
			this.Step4_PictureBox.Image = (System.Drawing.Image) resources.GetObject("Step4_PictureBox.Image");
			this.Step4_PictureBox.Location = new System.Drawing.Point(27, 303);
			this.Step4_PictureBox.Name = "Step4_PictureBox";
			this.Step4_PictureBox.Size = new System.Drawing.Size(25, 16);
			this.Step4_PictureBox.TabIndex = 50;
			this.Step4_PictureBox.TabStop = false;
			// 
			// Step3_PictureBox
			// 
			this.Step3_PictureBox.Image = (System.Drawing.Image) resources.GetObject("Step3_PictureBox.Image");
			this.Step3_PictureBox.Location = new System.Drawing.Point(27, 187);
			this.Step3_PictureBox.Name = "Step3_PictureBox";
			this.Step3_PictureBox.Size = new System.Drawing.Size(25, 16);
			this.Step3_PictureBox.TabIndex = 48;
			this.Step3_PictureBox.TabStop = false;
			// 
			// Step2_PictureBox
			// 
			this.Step2_PictureBox.Image = (System.Drawing.Image) resources.GetObject("Step2_PictureBox.Image");
			this.Step2_PictureBox.Location = new System.Drawing.Point(27, 249);
			this.Step2_PictureBox.Name = "Step2_PictureBox";
			this.Step2_PictureBox.Size = new System.Drawing.Size(25, 16);
			this.Step2_PictureBox.TabIndex = 46;
			this.Step2_PictureBox.TabStop = false;
			// 
			// Step1_PictureBox
			// 
			this.Step1_PictureBox.Image = (System.Drawing.Image) resources.GetObject("Step1_PictureBox.Image");
			this.Step1_PictureBox.Location = new System.Drawing.Point(27, 154);
			this.Step1_PictureBox.Name = "Step1_PictureBox";
			this.Step1_PictureBox.Size = new System.Drawing.Size(25, 16);
			this.Step1_PictureBox.TabIndex = 44;
			this.Step1_PictureBox.TabStop = false;
			// 
			// PictureBox_logo
			// 
			this.PictureBox_logo.Image = (System.Drawing.Image) resources.GetObject("PictureBox_logo.Image");
			this.PictureBox_logo.Location = new System.Drawing.Point(27, 12);
			this.PictureBox_logo.Name = "PictureBox_logo";
			this.PictureBox_logo.Size = new System.Drawing.Size(198, 91);
			this.PictureBox_logo.TabIndex = 43;
			this.PictureBox_logo.TabStop = false;
			// 
			// Step4_Label9
			// 
			this.Step4_Label9.AutoSize = true;
			this.Step4_Label9.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step4_Label9.Location = new System.Drawing.Point(252, 154);
			this.Step4_Label9.Name = "Step4_Label9";
			this.Step4_Label9.Size = new System.Drawing.Size(51, 16);
			this.Step4_Label9.TabIndex = 140;
			this.Step4_Label9.Text = "Label1";
			// 
			// Step5_Label7
			// 
			this.Step5_Label7.AutoSize = true;
			this.Step5_Label7.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Step5_Label7.Location = new System.Drawing.Point(252, 81);
			this.Step5_Label7.Name = "Step5_Label7";
			this.Step5_Label7.Size = new System.Drawing.Size(270, 16);
			this.Step5_Label7.TabIndex = 141;
			this.Step5_Label7.Text = "This may take several minutes, please wait…";
			// 
			// renlavik
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.Button4;
			this.ClientSize = new System.Drawing.Size(745, 552);
			this.Controls.Add(this.Step5_Label7);
			this.Controls.Add(this.Step4_Label9);
			this.Controls.Add(this.Error_LinkLabel);
			this.Controls.Add(this.Error_Label11);
			this.Controls.Add(this.Error_Label10);
			this.Controls.Add(this.Error_Label9);
			this.Controls.Add(this.Found_Panel2);
			this.Controls.Add(this.Error_Label8);
			this.Controls.Add(this.Error_Label7);
			this.Controls.Add(this.Error_Label6);
			this.Controls.Add(this.Error_Label5);
			this.Controls.Add(this.Error_Label4);
			this.Controls.Add(this.Error_Label3);
			this.Controls.Add(this.Error_Label2);
			this.Controls.Add(this.Error_Label1);
			this.Controls.Add(this.Error_Label);
			this.Controls.Add(this.NoCompatible_LinkLabel);
			this.Controls.Add(this.NoCompatible_Label12);
			this.Controls.Add(this.NoCompatible_Label13);
			this.Controls.Add(this.NoCompatible_Label5);
			this.Controls.Add(this.NoCompatible_Label11);
			this.Controls.Add(this.NoCompatible_Label6);
			this.Controls.Add(this.NoCompatible_Label9);
			this.Controls.Add(this.NoCompatible_Label8);
			this.Controls.Add(this.NoCompatible_Label4);
			this.Controls.Add(this.NoCompatible_Label7);
			this.Controls.Add(this.NoCompatible_Label3);
			this.Controls.Add(this.NoCompatible_Label2);
			this.Controls.Add(this.NoCompatible_Label10);
			this.Controls.Add(this.NoCompatible_Label1);
			this.Controls.Add(this.NotFound_Label9);
			this.Controls.Add(this.NotFound_Label10);
			this.Controls.Add(this.NotFound_LinkLabel1);
			this.Controls.Add(this.NotFound_Label8);
			this.Controls.Add(this.NotFound_Label7);
			this.Controls.Add(this.NotFound_Label6);
			this.Controls.Add(this.NotFound_Label5);
			this.Controls.Add(this.NotFound_Label4);
			this.Controls.Add(this.NotFound_Label3);
			this.Controls.Add(this.NotFound_Label2);
			this.Controls.Add(this.NotFound_Label1);
			this.Controls.Add(this.Step6_Label7);
			this.Controls.Add(this.Step6_Label6);
			this.Controls.Add(this.Step6_Label5);
			this.Controls.Add(this.Step6_Label4);
			this.Controls.Add(this.Step6_Label3);
			this.Controls.Add(this.Step6_Label2);
			this.Controls.Add(this.Step6_Label1);
			this.Controls.Add(this.Step5_Label6);
			this.Controls.Add(this.Step5_Label5);
			this.Controls.Add(this.Step5_Label4);
			this.Controls.Add(this.Step5_Label3);
			this.Controls.Add(this.Step5_Status_info);
			this.Controls.Add(this.Step4_Label8);
			this.Controls.Add(this.Step5_ProgressBar);
			this.Controls.Add(this.Step5_Progress_Info);
			this.Controls.Add(this.Step5_Label2);
			this.Controls.Add(this.Step5_Label1);
			this.Controls.Add(this.Step4_Label7);
			this.Controls.Add(this.Step4_Label6);
			this.Controls.Add(this.Step4_Label5);
			this.Controls.Add(this.Step4_Label4);
			this.Controls.Add(this.Step4_Label3);
			this.Controls.Add(this.Step4_Label2);
			this.Controls.Add(this.Step4_Label1);
			this.Controls.Add(this.Step3_Label5);
			this.Controls.Add(this.Step3_Label4);
			this.Controls.Add(this.Step3_Label3);
			this.Controls.Add(this.Step3_Label2);
			this.Controls.Add(this.Step3_Label1);
			this.Controls.Add(this.Step2_Label5);
			this.Controls.Add(this.Step2_Label4);
			this.Controls.Add(this.Step2_Label3);
			this.Controls.Add(this.Step2_Label2);
			this.Controls.Add(this.Step2_Label1);
			this.Controls.Add(this.Step2_3_PictureBox);
			this.Controls.Add(this.Step1_Label1);
			this.Controls.Add(this.Step1_Label2);
			this.Controls.Add(this.Step1_Label3);
			this.Controls.Add(this.Step1_Label8);
			this.Controls.Add(this.Step1_Label4);
			this.Controls.Add(this.Step1_Label5);
			this.Controls.Add(this.Step6_PictureBox);
			this.Controls.Add(this.Step6_Label_Item);
			this.Controls.Add(this.Step4_Label_Item1);
			this.Controls.Add(this.Step3_Label_Item1);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Step2_Label_Item1);
			this.Controls.Add(this.Step5_PictureBox);
			this.Controls.Add(this.Step5_Label_Item);
			this.Controls.Add(this.Step4_PictureBox);
			this.Controls.Add(this.Step4_Label_Item);
			this.Controls.Add(this.Step3_PictureBox);
			this.Controls.Add(this.Step3_Label_Item);
			this.Controls.Add(this.Step2_PictureBox);
			this.Controls.Add(this.Step2_Label_Item);
			this.Controls.Add(this.Step1_PictureBox);
			this.Controls.Add(this.PictureBox_logo);
			this.Controls.Add(this.Step1_Label_Item);
			this.Controls.Add(this.Step1_Label6);
			this.Controls.Add(this.Step1_Label7);
			this.Controls.Add(this.btExit);
			this.Controls.Add(this.lblNumDevices);
			this.Controls.Add(this.lblNumDevicesText);
			this.Controls.Add(this.btLogClear);
			this.Controls.Add(this.btActiveAltSetChange);
			this.Controls.Add(this.lbLog);
			this.Controls.Add(this.txtLog);
			this.Controls.Add(this.tabDevices);
			this.Controls.Add(this.btPipeWrite);
			this.Controls.Add(this.btPipeRead);
			this.Controls.Add(this.btPipeListen);
			this.Controls.Add(this.btPipeReset);
			this.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
			this.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(753, 586);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(753, 586);
			this.Name = "renlavik";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RenlaVik Firmware Update Wizard";
			this.Panel1.ResumeLayout(false);
			this.Found_Panel2.ResumeLayout(false);
			this.Found_Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.Step2_3_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.Step6_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.Step5_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.Step4_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.Step3_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.Step2_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.Step1_PictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.PictureBox_logo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
