/*
 * Declares the form's controls and components as private fields and exposes each one through an
 * internal virtual property, so the rest of the partial class reaches them by property. Most
 * properties only store the value. For a control that raises events, the setter unhooks the named
 * handler from the control being replaced, stores the new control, and hooks the handler to it.
 * The result is that only the instance currently in the field is wired. Every setter runs under a
 * lock on the form instance, while getters read the field without locking.
 */
namespace fennera {
    using Microsoft.VisualBasic;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;


    public partial class renlavik : Form {

        /// <summary>
        /// Backing fields stay null until the matching property is assigned. Code that writes these
        /// fields directly skips the handler hookup done in the setters below.
        /// </summary>
        private Label _NotFound_Label1;
        private Label _NotFound_Label2;
        private Label _NotFound_Label9;
        private Label _NotFound_Label3;
        private Label _NotFound_Label4;
        private Label _NotFound_Label5;
        private Label _NotFound_Label6;
        private Label _NotFound_Label7;
        private Label _NotFound_Label8;
        private LinkLabel _NotFound_LinkLabel1;
        private Label _NotFound_Label10;
        /// <summary>
        /// _Found_ProgressBar, like _Step5_ProgressBar, has no event handler attached; its property
        /// is a plain store.
        /// </summary>
        private ProgressBar _Found_ProgressBar;
        /// <summary>
        /// _Found_Panel2 is the only field whose property is protected internal rather than
        /// internal.
        /// </summary>
        private Panel _Found_Panel2;
        private Label _Found_Label2;
        private Label _Found_Label1;
        private Label _NoCompatible_Label1;
        private Label _NoCompatible_Label10;
        private Label _NoCompatible_Label2;
        private Label _NoCompatible_Label3;
        private Label _NoCompatible_Label4;
        private Label _NoCompatible_Label5;
        private Label _NoCompatible_Label6;
        private Label _NoCompatible_Label7;
        private Label _NoCompatible_Label8;
        private Label _NoCompatible_Label9;
        private Label _NoCompatible_Label11;
        private Label _NoCompatible_Label13;
        private Label _NoCompatible_Label12;
        private LinkLabel _NoCompatible_LinkLabel;
        private Label _Error_Label;
        private Label _Error_Label1;
        private Label _Error_Label2;
        private Label _Error_Label3;
        private Label _Error_Label4;
        private Label _Error_Label5;
        private Label _Error_Label6;
        private Label _Error_Label7;
        private Label _Error_Label8;
        private Label _Error_Label9;
        private Label _Error_Label10;
        private Label _Error_Label11;
        private LinkLabel _Error_LinkLabel;
        private PictureBox _Step2_3_PictureBox;
        private Label _Step1_Label3;
        private Label _Step1_Label2;
        /// <summary>
        /// _Button1 to _Button4 get their click handlers only through their property setters.
        /// Replacing a button by writing the field directly would leave the old button wired and
        /// the new one with no handler.
        /// </summary>
        private Button _Button1;
        private Label _Step1_Label1;
        private Label _Step2_Label1;
        private Label _Step2_Label2;
        private Label _Step2_Label3;
        private Label _Step2_Label4;
        private Label _Step2_Label5;
        private Label _Step3_Label1;
        private Label _Step3_Label2;
        private Label _Step3_Label3;
        private Label _Step3_Label4;
        private Label _Step3_Label5;
        private Button _Button4;
        private Button _Button3;
        private Button _Button2;
        private Label _Step4_Label1;
        private Label _Step4_Label2;
        private Label _Step4_Label3;
        private Label _Step4_Label4;
        private Label _Step4_Label5;
        private Label _Step4_Label6;
        private Label _Step4_Label7;
        private Label _Step5_Label1;
        private ProgressBar _Step5_ProgressBar;
        private Label _Step5_Label2;
        private Label _Step5_Progress_Info;
        private Label _Step4_Label8;
        private Label _Step5_Status_info;
        private Label _Step5_Label3;
        private Label _Step5_Label4;
        private Label _Step5_Label5;
        private Label _Step5_Label6;
        private Label _Step4_Label9;
        private Label _Step5_Label7;
        private Label _Step6_Label1;
        private Label _Step6_Label2;
        private Label _Step6_Label3;
        private Label _Step6_Label4;
        private Label _Step6_Label5;
        private Label _Step6_Label6;
        private Label _Step6_Label7;
        /// <summary>
        /// _OpenFileDialog1 is a component, not a control, and its property wires no events.
        /// </summary>
        private OpenFileDialog _OpenFileDialog1;
        private Button _btExit;
        private Button _btLogClear;
        private Button _btActiveAltSetChange;
        private TabControl _tabDevices;
        private Button _btPipeWrite;
        private Button _btPipeRead;
        private Button _btPipeListen;
        private Button _btPipeReset;
        /// <summary>
        /// Declared with its full namespace so that Timer here means the Windows Forms timer.
        /// </summary>
        private System.Windows.Forms.Timer _Timer1;
        /// <summary>
        /// The getter returns the field without taking the lock, so a read does not wait for a
        /// setter running on another thread.
        /// </summary>
        internal virtual Label NotFound_Label1 {
            get {
                return this._NotFound_Label1;
            }
            // Synchronized on an instance setter locks the form instance itself for the length of
            // the setter. Two setters therefore never interleave, and any other code that locks on
            // this form blocks them too.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // Assigning a control here does not add it to the form's Controls collection or
                // remove the old one from it; the field and the visible control tree are kept
                // separately.
                this._NotFound_Label1 = value;
            }
        }
        internal virtual Label NotFound_Label2 {
            get {
                return this._NotFound_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label2 = value;
            }
        }
        internal virtual Label NotFound_Label9 {
            get {
                return this._NotFound_Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label9 = value;
            }
        }
        /// <summary>
        /// Like the other plain label properties, this setter accepts null and just clears the
        /// field; nothing else reacts to the change.
        /// </summary>
        internal virtual Label NotFound_Label3 {
            get {
                return this._NotFound_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label3 = value;
            }
        }
        internal virtual Label NotFound_Label4 {
            get {
                return this._NotFound_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label4 = value;
            }
        }
        internal virtual Label NotFound_Label5 {
            get {
                return this._NotFound_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label5 = value;
            }
        }
        internal virtual Label NotFound_Label6 {
            get {
                return this._NotFound_Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label6 = value;
            }
        }
        internal virtual Label NotFound_Label7 {
            get {
                return this._NotFound_Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label7 = value;
            }
        }
        internal virtual Label NotFound_Label8 {
            get {
                return this._NotFound_Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label8 = value;
            }
        }
        /// <summary>
        /// The setter keeps NotFound_LinkLabel1_LinkClicked attached to exactly one link label, the
        /// one currently stored. Example: assigning label A and then label B leaves A with no
        /// handler and B with one. Assigning B again removes and re-adds the handler, so B still
        /// has one.
        /// </summary>
        internal virtual LinkLabel NotFound_LinkLabel1 {
            get {
                return this._NotFound_LinkLabel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // A new delegate is built on each call. Removing it still detaches the one added
                // earlier, because delegates compare equal when they name the same method on the
                // same target.
                LinkLabelLinkClickedEventHandler value2 = new LinkLabelLinkClickedEventHandler(this.NotFound_LinkLabel1_LinkClicked);
                // Skipped on the first assignment, while the field is still null, since unhooking
                // from null would throw NullReferenceException.
                if (this._NotFound_LinkLabel1 != null) {
                    // Removing a delegate that was never added is ignored, so unhooking a label
                    // that never had the handler raises no error.
                    this._NotFound_LinkLabel1.LinkClicked -= value2;
                }
                // The field changes only after the old label is unhooked. Swapping these steps
                // would unhook from the new label and leave the old one still calling the handler.
                this._NotFound_LinkLabel1 = value;
                // When null is assigned, the setter ends here with the handler detached from the
                // previous label and attached to nothing.
                if (this._NotFound_LinkLabel1 != null) {
                    this._NotFound_LinkLabel1.LinkClicked += value2;
                }
            }
        }
        internal virtual Label NotFound_Label10 {
            get {
                return this._NotFound_Label10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NotFound_Label10 = value;
            }
        }
        internal virtual ProgressBar Found_ProgressBar {
            get {
                return this._Found_ProgressBar;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Found_ProgressBar = value;
            }
        }
        /// <summary>
        /// protected internal widens access beyond the other properties: besides code in this
        /// assembly, derived classes in any assembly can read or replace the panel.
        /// </summary>
        protected internal virtual Panel Found_Panel2 {
            get {
                return this._Found_Panel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Found_Panel2 = value;
            }
        }
        internal virtual Label Found_Label2 {
            get {
                return this._Found_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Found_Label2 = value;
            }
        }
        internal virtual Label Found_Label1 {
            get {
                return this._Found_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Found_Label1 = value;
            }
        }
        /// <summary>
        /// The NoCompatible labels, like the NotFound, Error and Step labels, are plain stores with
        /// no events attached.
        /// </summary>
        internal virtual Label NoCompatible_Label1 {
            get {
                return this._NoCompatible_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label1 = value;
            }
        }
        internal virtual Label NoCompatible_Label10 {
            get {
                return this._NoCompatible_Label10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label10 = value;
            }
        }
        internal virtual Label NoCompatible_Label2 {
            get {
                return this._NoCompatible_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label2 = value;
            }
        }
        internal virtual Label NoCompatible_Label3 {
            get {
                return this._NoCompatible_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label3 = value;
            }
        }
        internal virtual Label NoCompatible_Label4 {
            get {
                return this._NoCompatible_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label4 = value;
            }
        }
        internal virtual Label NoCompatible_Label5 {
            get {
                return this._NoCompatible_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label5 = value;
            }
        }
        internal virtual Label NoCompatible_Label6 {
            get {
                return this._NoCompatible_Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label6 = value;
            }
        }
        internal virtual Label NoCompatible_Label7 {
            get {
                return this._NoCompatible_Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label7 = value;
            }
        }
        internal virtual Label NoCompatible_Label8 {
            get {
                return this._NoCompatible_Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label8 = value;
            }
        }
        internal virtual Label NoCompatible_Label9 {
            get {
                return this._NoCompatible_Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label9 = value;
            }
        }
        internal virtual Label NoCompatible_Label11 {
            get {
                return this._NoCompatible_Label11;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label11 = value;
            }
        }
        internal virtual Label NoCompatible_Label13 {
            get {
                return this._NoCompatible_Label13;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label13 = value;
            }
        }
        internal virtual Label NoCompatible_Label12 {
            get {
                return this._NoCompatible_Label12;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._NoCompatible_Label12 = value;
            }
        }
        /// <summary>
        /// Uses the same unhook, store, hook order, but routes LinkClicked to
        /// NoCompatible_LinkLabel_LinkClicked. Each setter only unhooks from its own previous
        /// value. Assigning one LinkLabel instance to two of these properties would therefore
        /// attach both handlers to it.
        /// </summary>
        internal virtual LinkLabel NoCompatible_LinkLabel {
            get {
                return this._NoCompatible_LinkLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // The delegate is created before either null check, so the same instance serves
                // for both removal and addition.
                LinkLabelLinkClickedEventHandler value2 = new LinkLabelLinkClickedEventHandler(this.NoCompatible_LinkLabel_LinkClicked);
                if (this._NoCompatible_LinkLabel != null) {
                    this._NoCompatible_LinkLabel.LinkClicked -= value2;
                }
                this._NoCompatible_LinkLabel = value;
                if (this._NoCompatible_LinkLabel != null) {
                    this._NoCompatible_LinkLabel.LinkClicked += value2;
                }
            }
        }
        /// <summary>
        /// Error_Label has no number, while Error_Label1 to Error_Label11 do; all twelve are
        /// separate controls with plain setters.
        /// </summary>
        internal virtual Label Error_Label {
            get {
                return this._Error_Label;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label = value;
            }
        }
        internal virtual Label Error_Label1 {
            get {
                return this._Error_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label1 = value;
            }
        }
        internal virtual Label Error_Label2 {
            get {
                return this._Error_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label2 = value;
            }
        }
        internal virtual Label Error_Label3 {
            get {
                return this._Error_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label3 = value;
            }
        }
        internal virtual Label Error_Label4 {
            get {
                return this._Error_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label4 = value;
            }
        }
        internal virtual Label Error_Label5 {
            get {
                return this._Error_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label5 = value;
            }
        }
        internal virtual Label Error_Label6 {
            get {
                return this._Error_Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label6 = value;
            }
        }
        internal virtual Label Error_Label7 {
            get {
                return this._Error_Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label7 = value;
            }
        }
        internal virtual Label Error_Label8 {
            get {
                return this._Error_Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label8 = value;
            }
        }
        internal virtual Label Error_Label9 {
            get {
                return this._Error_Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label9 = value;
            }
        }
        internal virtual Label Error_Label10 {
            get {
                return this._Error_Label10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label10 = value;
            }
        }
        internal virtual Label Error_Label11 {
            get {
                return this._Error_Label11;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Error_Label11 = value;
            }
        }
        /// <summary>
        /// Routes LinkClicked to Error_LinkLabel_LinkClicked. A derived class that overrides this
        /// property replaces the whole setter, so the handler is attached only if the override
        /// calls the base setter.
        /// </summary>
        internal virtual LinkLabel Error_LinkLabel {
            get {
                return this._Error_LinkLabel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                LinkLabelLinkClickedEventHandler value2 = new LinkLabelLinkClickedEventHandler(this.Error_LinkLabel_LinkClicked);
                if (this._Error_LinkLabel != null) {
                    this._Error_LinkLabel.LinkClicked -= value2;
                }
                this._Error_LinkLabel = value;
                if (this._Error_LinkLabel != null) {
                    this._Error_LinkLabel.LinkClicked += value2;
                }
            }
        }
        /// <summary>
        /// A plain store for the picture box. A PictureBox raises Click like other controls, but no
        /// handler is attached to it here.
        /// </summary>
        internal virtual PictureBox Step2_3_PictureBox {
            get {
                return this._Step2_3_PictureBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step2_3_PictureBox = value;
            }
        }
        internal virtual Label Step1_Label3 {
            get {
                return this._Step1_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step1_Label3 = value;
            }
        }
        internal virtual Label Step1_Label2 {
            get {
                return this._Step1_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step1_Label2 = value;
            }
        }
        /// <summary>
        /// Routes Click to Button1_Click. Click fires for mouse clicks and also for keyboard
        /// activation of the focused button, so the handler runs in both cases.
        /// </summary>
        internal virtual Button Button1 {
            get {
                return this._Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // Binding by method group requires Button1_Click to match EventHandler's signature
                // (object sender, EventArgs e); otherwise this line does not compile.
                EventHandler value2 = new EventHandler(this.Button1_Click);
                if (this._Button1 != null) {
                    this._Button1.Click -= value2;
                }
                this._Button1 = value;
                if (this._Button1 != null) {
                    this._Button1.Click += value2;
                }
            }
        }
        internal virtual Label Step1_Label1 {
            get {
                return this._Step1_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step1_Label1 = value;
            }
        }
        internal virtual Label Step2_Label1 {
            get {
                return this._Step2_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step2_Label1 = value;
            }
        }
        internal virtual Label Step2_Label2 {
            get {
                return this._Step2_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step2_Label2 = value;
            }
        }
        internal virtual Label Step2_Label3 {
            get {
                return this._Step2_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step2_Label3 = value;
            }
        }
        internal virtual Label Step2_Label4 {
            get {
                return this._Step2_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step2_Label4 = value;
            }
        }
        internal virtual Label Step2_Label5 {
            get {
                return this._Step2_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step2_Label5 = value;
            }
        }
        internal virtual Label Step3_Label1 {
            get {
                return this._Step3_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step3_Label1 = value;
            }
        }
        internal virtual Label Step3_Label2 {
            get {
                return this._Step3_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step3_Label2 = value;
            }
        }
        internal virtual Label Step3_Label3 {
            get {
                return this._Step3_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step3_Label3 = value;
            }
        }
        internal virtual Label Step3_Label4 {
            get {
                return this._Step3_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step3_Label4 = value;
            }
        }
        internal virtual Label Step3_Label5 {
            get {
                return this._Step3_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step3_Label5 = value;
            }
        }
        /// <summary>
        /// Button4, Button3 and Button2 are declared in reverse order, but each property binds only
        /// its own handler, so nothing depends on that order.
        /// </summary>
        internal virtual Button Button4 {
            get {
                return this._Button4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.Button4_Click);
                if (this._Button4 != null) {
                    this._Button4.Click -= value2;
                }
                this._Button4 = value;
                if (this._Button4 != null) {
                    this._Button4.Click += value2;
                }
            }
        }
        /// <summary>
        /// Button3 is the only control wired to two events at once: MouseClick goes to
        /// Button3_MouseClick and Click goes to Button3_Click_1. A mouse click raises both events,
        /// while keyboard activation raises only Click, so the two handlers do not always run
        /// together.
        /// </summary>
        internal virtual Button Button3 {
            get {
                return this._Button3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // Both delegates are built before any unhooking, so removal and addition use
                // matching pairs.
                MouseEventHandler value2 = new MouseEventHandler(this.Button3_MouseClick);
                EventHandler value3 = new EventHandler(this.Button3_Click_1);
                // Both handlers leave the old button together and join the new button together, so
                // the two subscriptions never end up on different buttons.
                if (this._Button3 != null) {
                    this._Button3.MouseClick -= value2;
                    this._Button3.Click -= value3;
                }
                this._Button3 = value;
                if (this._Button3 != null) {
                    this._Button3.MouseClick += value2;
                    this._Button3.Click += value3;
                }
            }
        }
        internal virtual Button Button2 {
            get {
                return this._Button2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.Button2_Click);
                if (this._Button2 != null) {
                    this._Button2.Click -= value2;
                }
                this._Button2 = value;
                if (this._Button2 != null) {
                    this._Button2.Click += value2;
                }
            }
        }
        internal virtual Label Step4_Label1 {
            get {
                return this._Step4_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label1 = value;
            }
        }
        internal virtual Label Step4_Label2 {
            get {
                return this._Step4_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label2 = value;
            }
        }
        internal virtual Label Step4_Label3 {
            get {
                return this._Step4_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label3 = value;
            }
        }
        internal virtual Label Step4_Label4 {
            get {
                return this._Step4_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label4 = value;
            }
        }
        internal virtual Label Step4_Label5 {
            get {
                return this._Step4_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label5 = value;
            }
        }
        internal virtual Label Step4_Label6 {
            get {
                return this._Step4_Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label6 = value;
            }
        }
        internal virtual Label Step4_Label7 {
            get {
                return this._Step4_Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label7 = value;
            }
        }
        internal virtual Label Step5_Label1 {
            get {
                return this._Step5_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label1 = value;
            }
        }
        /// <summary>
        /// Step5_ProgressBar is a plain store. A ProgressBar throws ArgumentOutOfRangeException
        /// when Value is set outside its Minimum to Maximum range, so any code setting Value
        /// through this property must stay within that range.
        /// </summary>
        internal virtual ProgressBar Step5_ProgressBar {
            get {
                return this._Step5_ProgressBar;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_ProgressBar = value;
            }
        }
        internal virtual Label Step5_Label2 {
            get {
                return this._Step5_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label2 = value;
            }
        }
        internal virtual Label Step5_Progress_Info {
            get {
                return this._Step5_Progress_Info;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Progress_Info = value;
            }
        }
        internal virtual Label Step4_Label8 {
            get {
                return this._Step4_Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label8 = value;
            }
        }
        /// <summary>
        /// Step5_Status_info, like Step5_Progress_Info, is only stored here. The Synchronized lock
        /// on the setter guards the field, not the control: Windows Forms still rejects Text
        /// changes made from a non-UI thread when cross-thread checks are on.
        /// </summary>
        internal virtual Label Step5_Status_info {
            get {
                return this._Step5_Status_info;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Status_info = value;
            }
        }
        internal virtual Label Step5_Label3 {
            get {
                return this._Step5_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label3 = value;
            }
        }
        internal virtual Label Step5_Label4 {
            get {
                return this._Step5_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label4 = value;
            }
        }
        internal virtual Label Step5_Label5 {
            get {
                return this._Step5_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label5 = value;
            }
        }
        internal virtual Label Step5_Label6 {
            get {
                return this._Step5_Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label6 = value;
            }
        }
        internal virtual Label Step4_Label9 {
            get {
                return this._Step4_Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step4_Label9 = value;
            }
        }
        internal virtual Label Step5_Label7 {
            get {
                return this._Step5_Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step5_Label7 = value;
            }
        }
        /// <summary>
        /// Step6_Label1 to Step6_Label7 are plain stores. Like every property here they are
        /// virtual, so a derived form can override the getter to return a different label than the
        /// field holds.
        /// </summary>
        internal virtual Label Step6_Label1 {
            get {
                return this._Step6_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label1 = value;
            }
        }
        internal virtual Label Step6_Label2 {
            get {
                return this._Step6_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label2 = value;
            }
        }
        internal virtual Label Step6_Label3 {
            get {
                return this._Step6_Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label3 = value;
            }
        }
        internal virtual Label Step6_Label4 {
            get {
                return this._Step6_Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label4 = value;
            }
        }
        internal virtual Label Step6_Label5 {
            get {
                return this._Step6_Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label5 = value;
            }
        }
        internal virtual Label Step6_Label6 {
            get {
                return this._Step6_Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label6 = value;
            }
        }
        internal virtual Label Step6_Label7 {
            get {
                return this._Step6_Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._Step6_Label7 = value;
            }
        }
        /// <summary>
        /// No events are wired for the dialog, so its FileOk event is not handled here; a caller
        /// learns the outcome from the DialogResult that ShowDialog returns.
        /// </summary>
        internal virtual OpenFileDialog OpenFileDialog1 {
            get {
                return this._OpenFileDialog1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._OpenFileDialog1 = value;
            }
        }
        /// <summary>
        /// btExit, btLogClear and btActiveAltSetChange each bind Click to the handler named after
        /// the button plus _Click. The only link between a button and its handler is the delegate
        /// built in the setter, so renaming one without the other still compiles.
        /// </summary>
        internal virtual Button btExit {
            get {
                return this._btExit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btExit_Click);
                if (this._btExit != null) {
                    this._btExit.Click -= value2;
                }
                this._btExit = value;
                if (this._btExit != null) {
                    this._btExit.Click += value2;
                }
            }
        }
        internal virtual Button btLogClear {
            get {
                return this._btLogClear;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btLogClear_Click);
                if (this._btLogClear != null) {
                    this._btLogClear.Click -= value2;
                }
                this._btLogClear = value;
                if (this._btLogClear != null) {
                    this._btLogClear.Click += value2;
                }
            }
        }
        internal virtual Button btActiveAltSetChange {
            get {
                return this._btActiveAltSetChange;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btActiveAltSetChange_Click);
                if (this._btActiveAltSetChange != null) {
                    this._btActiveAltSetChange.Click -= value2;
                }
                this._btActiveAltSetChange = value;
                if (this._btActiveAltSetChange != null) {
                    this._btActiveAltSetChange.Click += value2;
                }
            }
        }
        /// <summary>
        /// Routes SelectedIndexChanged to tabDevices_SelectedIndexChanged. The event also fires
        /// when code sets SelectedIndex or SelectedTab, so tab switches made in code run the
        /// handler too.
        /// </summary>
        internal virtual TabControl tabDevices {
            get {
                return this._tabDevices;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.tabDevices_SelectedIndexChanged);
                if (this._tabDevices != null) {
                    this._tabDevices.SelectedIndexChanged -= value2;
                }
                this._tabDevices = value;
                if (this._tabDevices != null) {
                    this._tabDevices.SelectedIndexChanged += value2;
                }
            }
        }
        /// <summary>
        /// The four pipe buttons each bind one Click handler named after the button; no two of them
        /// share a handler.
        /// </summary>
        internal virtual Button btPipeWrite {
            get {
                return this._btPipeWrite;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btPipeWrite_Click);
                if (this._btPipeWrite != null) {
                    this._btPipeWrite.Click -= value2;
                }
                this._btPipeWrite = value;
                if (this._btPipeWrite != null) {
                    this._btPipeWrite.Click += value2;
                }
            }
        }
        internal virtual Button btPipeRead {
            get {
                return this._btPipeRead;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btPipeRead_Click);
                if (this._btPipeRead != null) {
                    this._btPipeRead.Click -= value2;
                }
                this._btPipeRead = value;
                if (this._btPipeRead != null) {
                    this._btPipeRead.Click += value2;
                }
            }
        }
        internal virtual Button btPipeListen {
            get {
                return this._btPipeListen;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btPipeListen_Click);
                if (this._btPipeListen != null) {
                    this._btPipeListen.Click -= value2;
                }
                this._btPipeListen = value;
                if (this._btPipeListen != null) {
                    this._btPipeListen.Click += value2;
                }
            }
        }
        /// <summary>
        /// Replacing btPipeReset with a button that already has btPipeReset_Click attached adds a
        /// second subscription, because the setter removes the handler only from the button it
        /// replaces.
        /// </summary>
        internal virtual Button btPipeReset {
            get {
                return this._btPipeReset;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.btPipeReset_Click);
                if (this._btPipeReset != null) {
                    this._btPipeReset.Click -= value2;
                }
                this._btPipeReset = value;
                if (this._btPipeReset != null) {
                    this._btPipeReset.Click += value2;
                }
            }
        }
        /// <summary>
        /// Routes Tick to Timer1_Tick. Tick fires only while the timer is enabled. Assigning a new
        /// timer moves the handler but does not copy Enabled or Interval, so the new timer runs
        /// only if it is started itself.
        /// </summary>
        internal virtual System.Windows.Forms.Timer Timer1 {
            get {
                return this._Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value2 = new EventHandler(this.Timer1_Tick);
                // If the old timer was enabled, it keeps running; this setter detaches its handler
                // but neither stops nor disposes it.
                if (this._Timer1 != null) {
                    this._Timer1.Tick -= value2;
                }
                this._Timer1 = value;
                // The Windows Forms timer raises Tick from the form's message loop, so the handler
                // runs on the UI thread, and a long Tick handler delays painting and input.
                if (this._Timer1 != null) {
                    this._Timer1.Tick += value2;
                }
            }
        }
    }
}
