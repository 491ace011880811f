namespace fennera
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.Windows.Forms;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Restart : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            Button1 = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(527, 30);
            Label1.TabIndex = 0;
            Label1.Text = "Projector Manager has been temporary disabled during flash firmware.  It can be restart via " + "\r\n" + "Start Menu -> All Programs -> RenlaVik -> Projector Manager -> Restart Projector Manager." + "\r\n";
            // 
            // Button1
            // 
            Button1.Location = new Point(248, 193);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 33);
            Button1.TabIndex = 1;
            Button1.Text = "OK";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Restart
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(579, 238);
            Controls.Add(Button1);
            Controls.Add(Label1);
            Font = new Font("Arial", 9.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            Location = new Point(547, 272);
            Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MaximumSize = new Size(587, 272);
            MinimizeBox = false;
            Name = "Restart";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Restart Projector Manager";
            ResumeLayout(false);
            PerformLayout();
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private Label _Label1;

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private Button _Button1;

        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= eventHandler;
                }
                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }
    }
}
