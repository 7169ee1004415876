/*
 * Shows and drives the I-8024W analog output card in one slot through the pac8024W library. The
 * constructor keeps the IO object, builds the controls, then Initfrm24W starts the card and fills
 * the first tab with the library and firmware versions and each channel's voltage and current gain
 * and offset. Refresh reads those values again, and Save writes the versions and the label text to
 * a text file. On the AO Test tab, each channel's combo box sets the track bar's range and zeroes
 * the output, and moving a track bar sends a voltage or current value for that channel. Handlers
 * get the channel number by parsing the control's Tag string, "0" to "3".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Text;

using pac8024WNet;

namespace LANNOTRA
{
	public class frmI8024W : System.Windows.Forms.Form
	{
		/// <summary>
		/// The slot of this form's card; set by its constructor and used by all its handlers.
		/// </summary>
		private short slotIndex=0;
        

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label lbVG0;
		private System.Windows.Forms.Button btnSaveInfo;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lbVCh3;
		private System.Windows.Forms.Label lbVCh2;
		private System.Windows.Forms.Label lbVCh1;
		private System.Windows.Forms.Label lbVCh0;
		private System.Windows.Forms.Label lbOV0;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label lb0;
		private System.Windows.Forms.ComboBox  cboType0;
		private System.Windows.Forms.TrackBar  tkOut3;
		private System.Windows.Forms.Label lb3;
		private System.Windows.Forms.TrackBar  tkOut2;
		private System.Windows.Forms.Label lb2;
		private System.Windows.Forms.TrackBar  tkOut1;
		private System.Windows.Forms.Label lb1;
		private System.Windows.Forms.TrackBar  tkOut0;
		private System.Windows.Forms.Label lbUE3;
		private System.Windows.Forms.Label lbUS3;
		private System.Windows.Forms.Label lbUE2;
		private System.Windows.Forms.Label lbUS2;
		private System.Windows.Forms.Label lbUE1;
		private System.Windows.Forms.Label lbUS1;
		private System.Windows.Forms.Label lbUE0;
		private System.Windows.Forms.Label lbUS0;
		private System.Windows.Forms.Label lbCG3;
		private System.Windows.Forms.Label lbOC3;
		private System.Windows.Forms.Label lbOffsetC3;
		private System.Windows.Forms.Label lbCG2;
		private System.Windows.Forms.Label lbOC2;
		private System.Windows.Forms.Label lbOffsetC2;
		private System.Windows.Forms.Label lbCG1;
		private System.Windows.Forms.Label lbOC1;
		private System.Windows.Forms.Label lbOffsetC1;
		private System.Windows.Forms.Label lbCG0;
		private System.Windows.Forms.Label lbCCh3;
		private System.Windows.Forms.Label lbCCh2;
		private System.Windows.Forms.Label lbCCh1;
		private System.Windows.Forms.Label lbCCh0;
		private System.Windows.Forms.Label lbOC0;
		private System.Windows.Forms.Label lbOffsetC0;
		private System.Windows.Forms.Label lbVG3;
		private System.Windows.Forms.Label lbOV3;
		private System.Windows.Forms.Label lbVG2;
		private System.Windows.Forms.Label lbOV2;
		private System.Windows.Forms.Label lbVG1;
		private System.Windows.Forms.Label lbOV1;
		private System.Windows.Forms.ComboBox cboType3;
		private System.Windows.Forms.ComboBox  cboType2;
		private System.Windows.Forms.ComboBox  cboType1;
		private System.Windows.Forms.Label lbGainC3;
		private System.Windows.Forms.Label lbGainC2;
		private System.Windows.Forms.Label lbGainC1;
		private System.Windows.Forms.Label lbGainC0;
		private System.Windows.Forms.Label lbOffsetV3;
		private System.Windows.Forms.Label lbGainV3;
		private System.Windows.Forms.Label lbOffsetV2;
		private System.Windows.Forms.Label lbGainV2;
		private System.Windows.Forms.Label lbOffsetV1;
		private System.Windows.Forms.Label lbGainV1;
		private System.Windows.Forms.Label lbOffsetV0;
		private System.Windows.Forms.Label lbGainV0;
		private System.Windows.Forms.Label lbOut0;
		private System.Windows.Forms.Label lbOut1;
		private System.Windows.Forms.Label lbOut3;
		private System.Windows.Forms.Label lbOut2;
		/// <summary>
		/// The IO object passed to the constructor; its slotLocate picks the slot and its module.ID
		/// supplies ID and the window title.
		/// </summary>
		private CIO     gIO;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Hex strings of the library and firmware versions. They are set only when Init succeeds,
		/// so after a failed Init the title and the saved file show them empty.
		/// </summary>
		private string libVer=string.Empty;
		private string firVer=string.Empty;

		public frmI8024W( CIO io)
		{
            //
            // Required for Windows Form Designer support
            //
            gIO = io;
            // Must run before Initfrm24W, which writes into the labels and combo boxes created
            // here.
            InitializeComponent();
            Initfrm24W(io.slotLocate);

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmI8024W));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lbCG3 = new System.Windows.Forms.Label();
			this.lbOC3 = new System.Windows.Forms.Label();
			this.lbOffsetC3 = new System.Windows.Forms.Label();
			this.lbGainC3 = new System.Windows.Forms.Label();
			this.lbCG2 = new System.Windows.Forms.Label();
			this.lbOC2 = new System.Windows.Forms.Label();
			this.lbOffsetC2 = new System.Windows.Forms.Label();
			this.lbGainC2 = new System.Windows.Forms.Label();
			this.lbCG1 = new System.Windows.Forms.Label();
			this.lbOC1 = new System.Windows.Forms.Label();
			this.lbOffsetC1 = new System.Windows.Forms.Label();
			this.lbGainC1 = new System.Windows.Forms.Label();
			this.lbCG0 = new System.Windows.Forms.Label();
			this.lbCCh3 = new System.Windows.Forms.Label();
			this.lbCCh2 = new System.Windows.Forms.Label();
			this.lbCCh1 = new System.Windows.Forms.Label();
			this.lbCCh0 = new System.Windows.Forms.Label();
			this.lbOC0 = new System.Windows.Forms.Label();
			this.lbOffsetC0 = new System.Windows.Forms.Label();
			this.lbGainC0 = new System.Windows.Forms.Label();
			this.lbVG3 = new System.Windows.Forms.Label();
			this.lbOV3 = new System.Windows.Forms.Label();
			this.lbOffsetV3 = new System.Windows.Forms.Label();
			this.lbGainV3 = new System.Windows.Forms.Label();
			this.lbVG2 = new System.Windows.Forms.Label();
			this.lbOV2 = new System.Windows.Forms.Label();
			this.lbOffsetV2 = new System.Windows.Forms.Label();
			this.lbGainV2 = new System.Windows.Forms.Label();
			this.lbVG1 = new System.Windows.Forms.Label();
			this.lbOV1 = new System.Windows.Forms.Label();
			this.lbOffsetV1 = new System.Windows.Forms.Label();
			this.lbGainV1 = new System.Windows.Forms.Label();
			this.lbVG0 = new System.Windows.Forms.Label();
			this.btnSaveInfo = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lbVCh3 = new System.Windows.Forms.Label();
			this.lbVCh2 = new System.Windows.Forms.Label();
			this.lbVCh1 = new System.Windows.Forms.Label();
			this.lbVCh0 = new System.Windows.Forms.Label();
			this.lbOV0 = new System.Windows.Forms.Label();
			this.lbOffsetV0 = new System.Windows.Forms.Label();
			this.lbGainV0 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lbOut3 = new System.Windows.Forms.Label();
			this.lbOut2 = new System.Windows.Forms.Label();
			this.lbOut1 = new System.Windows.Forms.Label();
			this.lbOut0 = new System.Windows.Forms.Label();
			this.cboType3 = new System.Windows.Forms.ComboBox();
			this.cboType2 = new System.Windows.Forms.ComboBox();
			this.cboType1 = new System.Windows.Forms.ComboBox();
			this.lbUE3 = new System.Windows.Forms.Label();
			this.lbUS3 = new System.Windows.Forms.Label();
			this.lbUE2 = new System.Windows.Forms.Label();
			this.lbUS2 = new System.Windows.Forms.Label();
			this.lbUE1 = new System.Windows.Forms.Label();
			this.lbUS1 = new System.Windows.Forms.Label();
			this.lbUE0 = new System.Windows.Forms.Label();
			this.lbUS0 = new System.Windows.Forms.Label();
			this.tkOut3 = new System.Windows.Forms.TrackBar();
			this.lb3 = new System.Windows.Forms.Label();
			this.tkOut2 = new System.Windows.Forms.TrackBar();
			this.lb2 = new System.Windows.Forms.Label();
			this.tkOut1 = new System.Windows.Forms.TrackBar();
			this.lb1 = new System.Windows.Forms.Label();
			this.tkOut0 = new System.Windows.Forms.TrackBar();
			this.lb0 = new System.Windows.Forms.Label();
			this.cboType0 = new System.Windows.Forms.ComboBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();

			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(2, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(589, 311);
			this.tabControl1.TabIndex = 6;

			this.tabPage1.Controls.Add(this.lbCG3);
			this.tabPage1.Controls.Add(this.lbOC3);
			this.tabPage1.Controls.Add(this.lbOffsetC3);
			this.tabPage1.Controls.Add(this.lbGainC3);
			this.tabPage1.Controls.Add(this.lbCG2);
			this.tabPage1.Controls.Add(this.lbOC2);
			this.tabPage1.Controls.Add(this.lbOffsetC2);
			this.tabPage1.Controls.Add(this.lbGainC2);
			this.tabPage1.Controls.Add(this.lbCG1);
			this.tabPage1.Controls.Add(this.lbOC1);
			this.tabPage1.Controls.Add(this.lbOffsetC1);
			this.tabPage1.Controls.Add(this.lbGainC1);
			this.tabPage1.Controls.Add(this.lbCG0);
			this.tabPage1.Controls.Add(this.lbCCh3);
			this.tabPage1.Controls.Add(this.lbCCh2);
			this.tabPage1.Controls.Add(this.lbCCh1);
			this.tabPage1.Controls.Add(this.lbCCh0);
			this.tabPage1.Controls.Add(this.lbOC0);
			this.tabPage1.Controls.Add(this.lbOffsetC0);
			this.tabPage1.Controls.Add(this.lbGainC0);
			this.tabPage1.Controls.Add(this.lbVG3);
			this.tabPage1.Controls.Add(this.lbOV3);
			this.tabPage1.Controls.Add(this.lbOffsetV3);
			this.tabPage1.Controls.Add(this.lbGainV3);
			this.tabPage1.Controls.Add(this.lbVG2);
			this.tabPage1.Controls.Add(this.lbOV2);
			this.tabPage1.Controls.Add(this.lbOffsetV2);
			this.tabPage1.Controls.Add(this.lbGainV2);
			this.tabPage1.Controls.Add(this.lbVG1);
			this.tabPage1.Controls.Add(this.lbOV1);
			this.tabPage1.Controls.Add(this.lbOffsetV1);
			this.tabPage1.Controls.Add(this.lbGainV1);
			this.tabPage1.Controls.Add(this.lbVG0);
			this.tabPage1.Controls.Add(this.btnSaveInfo);
			this.tabPage1.Controls.Add(this.btnRefresh);
			this.tabPage1.Controls.Add(this.lbVCh3);
			this.tabPage1.Controls.Add(this.lbVCh2);
			this.tabPage1.Controls.Add(this.lbVCh1);
			this.tabPage1.Controls.Add(this.lbVCh0);
			this.tabPage1.Controls.Add(this.lbOV0);
			this.tabPage1.Controls.Add(this.lbOffsetV0);
			this.tabPage1.Controls.Add(this.lbGainV0);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(581, 282);
			this.tabPage1.Text = "Basic Information";

			this.lbCG3.Location = new System.Drawing.Point(62, 181);
			this.lbCG3.Name = "lbCG3";
			this.lbCG3.Size = new System.Drawing.Size(46, 18);
			this.lbCG3.Text = "IMax";

			this.lbOC3.Location = new System.Drawing.Point(189, 182);
			this.lbOC3.Name = "lbOC3";
			this.lbOC3.Size = new System.Drawing.Size(42, 18);
			this.lbOC3.Text = "IMin";

			this.lbOffsetC3.BackColor = System.Drawing.Color.White;
			this.lbOffsetC3.Location = new System.Drawing.Point(237, 181);
			this.lbOffsetC3.Name = "lbOffsetC3";
			this.lbOffsetC3.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetC3.Text = "0";

			this.lbGainC3.BackColor = System.Drawing.Color.White;
			this.lbGainC3.Location = new System.Drawing.Point(110, 182);
			this.lbGainC3.Name = "lbGainC3";
			this.lbGainC3.Size = new System.Drawing.Size(73, 17);
			this.lbGainC3.Text = "0";

			this.lbCG2.Location = new System.Drawing.Point(62, 159);
			this.lbCG2.Name = "lbCG2";
			this.lbCG2.Size = new System.Drawing.Size(46, 18);
			this.lbCG2.Text = "IMax";

			this.lbOC2.Location = new System.Drawing.Point(189, 160);
			this.lbOC2.Name = "lbOC2";
			this.lbOC2.Size = new System.Drawing.Size(42, 18);
			this.lbOC2.Text = "IMin";

			this.lbOffsetC2.BackColor = System.Drawing.Color.White;
			this.lbOffsetC2.Location = new System.Drawing.Point(237, 159);
			this.lbOffsetC2.Name = "lbOffsetC2";
			this.lbOffsetC2.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetC2.Text = "0";

			this.lbGainC2.BackColor = System.Drawing.Color.White;
			this.lbGainC2.Location = new System.Drawing.Point(110, 160);
			this.lbGainC2.Name = "lbGainC2";
			this.lbGainC2.Size = new System.Drawing.Size(73, 17);
			this.lbGainC2.Text = "0";

			this.lbCG1.Location = new System.Drawing.Point(62, 137);
			this.lbCG1.Name = "lbCG1";
			this.lbCG1.Size = new System.Drawing.Size(46, 18);
			this.lbCG1.Text = "IMax";

			this.lbOC1.Location = new System.Drawing.Point(189, 138);
			this.lbOC1.Name = "lbOC1";
			this.lbOC1.Size = new System.Drawing.Size(42, 18);
			this.lbOC1.Text = "IMin";

			this.lbOffsetC1.BackColor = System.Drawing.Color.White;
			this.lbOffsetC1.Location = new System.Drawing.Point(237, 137);
			this.lbOffsetC1.Name = "lbOffsetC1";
			this.lbOffsetC1.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetC1.Text = "0";

			this.lbGainC1.BackColor = System.Drawing.Color.White;
			this.lbGainC1.Location = new System.Drawing.Point(110, 138);
			this.lbGainC1.Name = "lbGainC1";
			this.lbGainC1.Size = new System.Drawing.Size(73, 17);
			this.lbGainC1.Text = "0";

			this.lbCG0.Location = new System.Drawing.Point(62, 114);
			this.lbCG0.Name = "lbCG0";
			this.lbCG0.Size = new System.Drawing.Size(46, 18);
			this.lbCG0.Text = "IMax";

			this.lbCCh3.Location = new System.Drawing.Point(15, 180);
			this.lbCCh3.Name = "lbCCh3";
			this.lbCCh3.Size = new System.Drawing.Size(41, 20);
			this.lbCCh3.Text = "CH: 3";

			this.lbCCh2.Location = new System.Drawing.Point(15, 158);
			this.lbCCh2.Name = "lbCCh2";
			this.lbCCh2.Size = new System.Drawing.Size(41, 20);
			this.lbCCh2.Text = "CH: 2";

			this.lbCCh1.Location = new System.Drawing.Point(15, 138);
			this.lbCCh1.Name = "lbCCh1";
			this.lbCCh1.Size = new System.Drawing.Size(41, 20);
			this.lbCCh1.Text = "CH: 1";

			this.lbCCh0.Location = new System.Drawing.Point(15, 115);
			this.lbCCh0.Name = "lbCCh0";
			this.lbCCh0.Size = new System.Drawing.Size(41, 20);
			this.lbCCh0.Text = "CH: 0";

			this.lbOC0.Location = new System.Drawing.Point(189, 115);
			this.lbOC0.Name = "lbOC0";
			this.lbOC0.Size = new System.Drawing.Size(42, 18);
			this.lbOC0.Text = "IMin";

			this.lbOffsetC0.BackColor = System.Drawing.Color.White;
			this.lbOffsetC0.Location = new System.Drawing.Point(237, 114);
			this.lbOffsetC0.Name = "lbOffsetC0";
			this.lbOffsetC0.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetC0.Text = "0";

			this.lbGainC0.BackColor = System.Drawing.Color.White;
			this.lbGainC0.Location = new System.Drawing.Point(110, 115);
			this.lbGainC0.Name = "lbGainC0";
			this.lbGainC0.Size = new System.Drawing.Size(73, 17);
			this.lbGainC0.Text = "0";

			this.lbVG3.Location = new System.Drawing.Point(62, 77);
			this.lbVG3.Name = "lbVG3";
			this.lbVG3.Size = new System.Drawing.Size(46, 18);
			this.lbVG3.Text = "VMax";

			this.lbOV3.Location = new System.Drawing.Point(189, 78);
			this.lbOV3.Name = "lbOV3";
			this.lbOV3.Size = new System.Drawing.Size(42, 18);
			this.lbOV3.Text = "VMin";

			this.lbOffsetV3.BackColor = System.Drawing.Color.White;
			this.lbOffsetV3.Location = new System.Drawing.Point(237, 77);
			this.lbOffsetV3.Name = "lbOffsetV3";
			this.lbOffsetV3.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetV3.Text = "0";

			this.lbGainV3.BackColor = System.Drawing.Color.White;
			this.lbGainV3.Location = new System.Drawing.Point(110, 78);
			this.lbGainV3.Name = "lbGainV3";
			this.lbGainV3.Size = new System.Drawing.Size(73, 17);
			this.lbGainV3.Text = "0";

			this.lbVG2.Location = new System.Drawing.Point(62, 55);
			this.lbVG2.Name = "lbVG2";
			this.lbVG2.Size = new System.Drawing.Size(46, 18);
			this.lbVG2.Text = "VMax";

			this.lbOV2.Location = new System.Drawing.Point(189, 56);
			this.lbOV2.Name = "lbOV2";
			this.lbOV2.Size = new System.Drawing.Size(42, 18);
			this.lbOV2.Text = "VMin";

			this.lbOffsetV2.BackColor = System.Drawing.Color.White;
			this.lbOffsetV2.Location = new System.Drawing.Point(237, 55);
			this.lbOffsetV2.Name = "lbOffsetV2";
			this.lbOffsetV2.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetV2.Text = "0";

			this.lbGainV2.BackColor = System.Drawing.Color.White;
			this.lbGainV2.Location = new System.Drawing.Point(110, 56);
			this.lbGainV2.Name = "lbGainV2";
			this.lbGainV2.Size = new System.Drawing.Size(73, 17);
			this.lbGainV2.Text = "0";

			this.lbVG1.Location = new System.Drawing.Point(62, 33);
			this.lbVG1.Name = "lbVG1";
			this.lbVG1.Size = new System.Drawing.Size(46, 18);
			this.lbVG1.Text = "VMax";

			this.lbOV1.Location = new System.Drawing.Point(189, 34);
			this.lbOV1.Name = "lbOV1";
			this.lbOV1.Size = new System.Drawing.Size(42, 18);
			this.lbOV1.Text = "VMin";

			this.lbOffsetV1.BackColor = System.Drawing.Color.White;
			this.lbOffsetV1.Location = new System.Drawing.Point(237, 33);
			this.lbOffsetV1.Name = "lbOffsetV1";
			this.lbOffsetV1.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetV1.Text = "0";

			this.lbGainV1.BackColor = System.Drawing.Color.White;
			this.lbGainV1.Location = new System.Drawing.Point(110, 34);
			this.lbGainV1.Name = "lbGainV1";
			this.lbGainV1.Size = new System.Drawing.Size(73, 17);
			this.lbGainV1.Text = "0";

			this.lbVG0.Location = new System.Drawing.Point(62, 10);
			this.lbVG0.Name = "lbVG0";
			this.lbVG0.Size = new System.Drawing.Size(46, 18);
			this.lbVG0.Text = "VMax";

			this.btnSaveInfo.Location = new System.Drawing.Point(328, 48);
			this.btnSaveInfo.Name = "btnSaveInfo";
			this.btnSaveInfo.Size = new System.Drawing.Size(99, 24);
			this.btnSaveInfo.TabIndex = 346;
			this.btnSaveInfo.Text = "Save";
			this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);

			this.btnRefresh.Location = new System.Drawing.Point(328, 18);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(99, 24);
			this.btnRefresh.TabIndex = 345;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);

			this.lbVCh3.Location = new System.Drawing.Point(15, 76);
			this.lbVCh3.Name = "lbVCh3";
			this.lbVCh3.Size = new System.Drawing.Size(41, 20);
			this.lbVCh3.Text = "CH: 3";

			this.lbVCh2.Location = new System.Drawing.Point(15, 54);
			this.lbVCh2.Name = "lbVCh2";
			this.lbVCh2.Size = new System.Drawing.Size(41, 20);
			this.lbVCh2.Text = "CH: 2";

			this.lbVCh1.Location = new System.Drawing.Point(15, 34);
			this.lbVCh1.Name = "lbVCh1";
			this.lbVCh1.Size = new System.Drawing.Size(41, 20);
			this.lbVCh1.Text = "CH: 1";

			this.lbVCh0.Location = new System.Drawing.Point(15, 11);
			this.lbVCh0.Name = "lbVCh0";
			this.lbVCh0.Size = new System.Drawing.Size(41, 20);
			this.lbVCh0.Text = "CH: 0";

			this.lbOV0.Location = new System.Drawing.Point(189, 11);
			this.lbOV0.Name = "lbOV0";
			this.lbOV0.Size = new System.Drawing.Size(42, 18);
			this.lbOV0.Text = "VMin";

			this.lbOffsetV0.BackColor = System.Drawing.Color.White;
			this.lbOffsetV0.Location = new System.Drawing.Point(237, 10);
			this.lbOffsetV0.Name = "lbOffsetV0";
			this.lbOffsetV0.Size = new System.Drawing.Size(55, 17);
			this.lbOffsetV0.Text = "0";

			this.lbGainV0.BackColor = System.Drawing.Color.White;
			this.lbGainV0.Location = new System.Drawing.Point(110, 11);
			this.lbGainV0.Name = "lbGainV0";
			this.lbGainV0.Size = new System.Drawing.Size(73, 17);
			this.lbGainV0.Text = "0";

			this.tabPage2.Controls.Add(this.lbOut3);
			this.tabPage2.Controls.Add(this.lbOut2);
			this.tabPage2.Controls.Add(this.lbOut1);
			this.tabPage2.Controls.Add(this.lbOut0);
			this.tabPage2.Controls.Add(this.cboType3);
			this.tabPage2.Controls.Add(this.cboType2);
			this.tabPage2.Controls.Add(this.cboType1);
			this.tabPage2.Controls.Add(this.lbUE3);
			this.tabPage2.Controls.Add(this.lbUS3);
			this.tabPage2.Controls.Add(this.lbUE2);
			this.tabPage2.Controls.Add(this.lbUS2);
			this.tabPage2.Controls.Add(this.lbUE1);
			this.tabPage2.Controls.Add(this.lbUS1);
			this.tabPage2.Controls.Add(this.lbUE0);
			this.tabPage2.Controls.Add(this.lbUS0);
			this.tabPage2.Controls.Add(this.tkOut3);
			this.tabPage2.Controls.Add(this.lb3);
			this.tabPage2.Controls.Add(this.tkOut2);
			this.tabPage2.Controls.Add(this.lb2);
			this.tabPage2.Controls.Add(this.tkOut1);
			this.tabPage2.Controls.Add(this.lb1);
			this.tabPage2.Controls.Add(this.tkOut0);
			this.tabPage2.Controls.Add(this.lb0);
			this.tabPage2.Controls.Add(this.cboType0);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(581, 282);
			this.tabPage2.Text = "AO Test";

			this.lbOut3.BackColor = System.Drawing.Color.White;
			this.lbOut3.Location = new System.Drawing.Point(337, 198);
			this.lbOut3.Name = "lbOut3";
			this.lbOut3.Size = new System.Drawing.Size(63, 19);
			this.lbOut3.Tag = "3";
			this.lbOut3.Text = "0";

			this.lbOut2.BackColor = System.Drawing.Color.White;
			this.lbOut2.Location = new System.Drawing.Point(337, 133);
			this.lbOut2.Name = "lbOut2";
			this.lbOut2.Size = new System.Drawing.Size(63, 19);
			this.lbOut2.Tag = "2";
			this.lbOut2.Text = "0";

			this.lbOut1.BackColor = System.Drawing.Color.White;
			this.lbOut1.Location = new System.Drawing.Point(337, 74);
			this.lbOut1.Name = "lbOut1";
			this.lbOut1.Size = new System.Drawing.Size(63, 19);
			this.lbOut1.Tag = "1";
			this.lbOut1.Text = "0";

			this.lbOut0.BackColor = System.Drawing.Color.White;
			this.lbOut0.Location = new System.Drawing.Point(337, 6);
			this.lbOut0.Name = "lbOut0";
			this.lbOut0.Size = new System.Drawing.Size(63, 19);
			this.lbOut0.Tag = "0";
			this.lbOut0.Text = "0";

			this.cboType3.Items.Add("Voltage Output");
			this.cboType3.Items.Add("Current Output");
			this.cboType3.Location = new System.Drawing.Point(63, 217);
			this.cboType3.Name = "cboType3";
			this.cboType3.Size = new System.Drawing.Size(124, 23);
			this.cboType3.TabIndex = 527;
			this.cboType3.Tag = "3";
			this.cboType3.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);

			this.cboType2.Items.Add("Voltage Output");
			this.cboType2.Items.Add("Current Output");
			this.cboType2.Location = new System.Drawing.Point(63, 151);
			this.cboType2.Name = "cboType2";
			this.cboType2.Size = new System.Drawing.Size(124, 23);
			this.cboType2.TabIndex = 526;
			this.cboType2.Tag = "2";
			this.cboType2.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);

			this.cboType1.Items.Add("Voltage Output");
			this.cboType1.Items.Add("Current Output");
			this.cboType1.Location = new System.Drawing.Point(63, 95);
			this.cboType1.Name = "cboType1";
			this.cboType1.Size = new System.Drawing.Size(124, 23);
			this.cboType1.TabIndex = 525;
			this.cboType1.Tag = "1";
			this.cboType1.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);

			this.lbUE3.Location = new System.Drawing.Point(522, 202);
			this.lbUE3.Name = "lbUE3";
			this.lbUE3.Size = new System.Drawing.Size(45, 19);
			this.lbUE3.Tag = "3";
			this.lbUE3.Text = "+10 V";

			this.lbUS3.Location = new System.Drawing.Point(183, 202);
			this.lbUS3.Name = "lbUS3";
			this.lbUS3.Size = new System.Drawing.Size(40, 19);
			this.lbUS3.Tag = "3";
			this.lbUS3.Text = "-10 V";

			this.lbUE2.Location = new System.Drawing.Point(522, 139);
			this.lbUE2.Name = "lbUE2";
			this.lbUE2.Size = new System.Drawing.Size(45, 19);
			this.lbUE2.Tag = "2";
			this.lbUE2.Text = "+10 V";

			this.lbUS2.Location = new System.Drawing.Point(183, 136);
			this.lbUS2.Name = "lbUS2";
			this.lbUS2.Size = new System.Drawing.Size(40, 19);
			this.lbUS2.Tag = "2";
			this.lbUS2.Text = "-10 V";

			this.lbUE1.Location = new System.Drawing.Point(522, 74);
			this.lbUE1.Name = "lbUE1";
			this.lbUE1.Size = new System.Drawing.Size(45, 19);
			this.lbUE1.Tag = "1";
			this.lbUE1.Text = "+10 V";

			this.lbUS1.Location = new System.Drawing.Point(183, 74);
			this.lbUS1.Name = "lbUS1";
			this.lbUS1.Size = new System.Drawing.Size(40, 19);
			this.lbUS1.Tag = "1";
			this.lbUS1.Text = "-10 V";

			this.lbUE0.Location = new System.Drawing.Point(522, 6);
			this.lbUE0.Name = "lbUE0";
			this.lbUE0.Size = new System.Drawing.Size(45, 19);
			this.lbUE0.Tag = "0";
			this.lbUE0.Text = "+10 V";

			this.lbUS0.Location = new System.Drawing.Point(183, 6);
			this.lbUS0.Name = "lbUS0";
			this.lbUS0.Size = new System.Drawing.Size(40, 19);
			this.lbUS0.Tag = "0";
			this.lbUS0.Text = "-10 V";

			this.tkOut3.Location = new System.Drawing.Point(218, 220);
			this.tkOut3.Name = "tkOut3";
			this.tkOut3.Size = new System.Drawing.Size(316, 34);
			this.tkOut3.TabIndex = 506;
			this.tkOut3.Tag = "3";
			this.tkOut3.ValueChanged += new System.EventHandler(this.AO_Output);

			this.lb3.Location = new System.Drawing.Point(10, 221);
			this.lb3.Name = "lb3";
			this.lb3.Size = new System.Drawing.Size(40, 19);
			this.lb3.Text = "CH: 3";

			this.tkOut2.Location = new System.Drawing.Point(218, 155);
			this.tkOut2.Name = "tkOut2";
			this.tkOut2.Size = new System.Drawing.Size(316, 34);
			this.tkOut2.TabIndex = 501;
			this.tkOut2.Tag = "2";
			this.tkOut2.ValueChanged += new System.EventHandler(this.AO_Output);

			this.lb2.Location = new System.Drawing.Point(10, 160);
			this.lb2.Name = "lb2";
			this.lb2.Size = new System.Drawing.Size(40, 19);
			this.lb2.Text = "CH: 2";

			this.tkOut1.Location = new System.Drawing.Point(218, 96);
			this.tkOut1.Name = "tkOut1";
			this.tkOut1.Size = new System.Drawing.Size(316, 34);
			this.tkOut1.TabIndex = 496;
			this.tkOut1.Tag = "1";
			this.tkOut1.ValueChanged += new System.EventHandler(this.AO_Output);

			this.lb1.Location = new System.Drawing.Point(10, 99);
			this.lb1.Name = "lb1";
			this.lb1.Size = new System.Drawing.Size(40, 19);
			this.lb1.Text = "CH: 1";

			this.tkOut0.Location = new System.Drawing.Point(218, 28);
			this.tkOut0.Name = "tkOut0";
			this.tkOut0.Size = new System.Drawing.Size(316, 34);
			this.tkOut0.TabIndex = 492;
			this.tkOut0.Tag = "0";
			this.tkOut0.ValueChanged += new System.EventHandler(this.AO_Output);

			this.lb0.Location = new System.Drawing.Point(10, 38);
			this.lb0.Name = "lb0";
			this.lb0.Size = new System.Drawing.Size(40, 19);
			this.lb0.Text = "CH: 0";

			this.cboType0.Items.Add("Voltage Output");
			this.cboType0.Items.Add("Current Output");
			this.cboType0.Location = new System.Drawing.Point(63, 33);
			this.cboType0.Name = "cboType0";
			this.cboType0.Size = new System.Drawing.Size(124, 23);
			this.cboType0.TabIndex = 306;
			this.cboType0.Tag = "0";
			this.cboType0.SelectedValueChanged += new System.EventHandler(this.UpdateOutputUI);

			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(594, 326);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmI8024W";
			this.Text = "frmI8024W";
			this.Load += new System.EventHandler(this.frmI8024W_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Starts the card and reads its versions and per-channel gain and offset. Versions are
		/// shown as hex, so a returned 0x102 appears as "102".
		/// </summary>
		private void Initfrm24W(short slot)
		{	
			int i = -1;
			short j = 0;

			System.Windows.Forms.ComboBox[] CboType = new ComboBox[4]{cboType0, cboType1, cboType2, cboType3};
			System.Windows.Forms.Label[] lbGainV = new Label[4]{lbGainV0, lbGainV1, lbGainV2, lbGainV3};
			System.Windows.Forms.Label[] lbOffsetV = new Label[4]{lbOffsetV0, lbOffsetV1, lbOffsetV2, lbOffsetV3};
			System.Windows.Forms.Label[] lbGainC = new Label[4]{lbGainC0, lbGainC1, lbGainC2, lbGainC3};
			System.Windows.Forms.Label[] lbOffsetC = new Label[4]{lbOffsetC0, lbOffsetC1, lbOffsetC2, lbOffsetC3};

			int lgain=0;
			int loffset=0;

			slotIndex=slot;
			// Initial I-8024W
			i=pac8024WNet.pac8024W.Init(slotIndex);
			// A nonzero result shows a message and leaves every label at its designer text "0" and
			// every combo box unselected.
			if(i==0)
			{
				j=pac8024WNet.pac8024W.LibVersion();
				libVer=j.ToString("X");
				j=pac8024WNet.pac8024W.FirmwareVersion(slotIndex);
				firVer=j.ToString("X");

				for(j=0;j<4;j++)
				{
					// Cleared before each call so that a channel shows 0, not the previous
					// channel's numbers, if the call leaves them unchanged.
					lgain=0;
					loffset=0;
					pac8024WNet.pac8024W.Voltage_Gain(slotIndex,j,ref lgain, ref loffset);
					
					lbGainV[j].Text=lgain.ToString();
					lbOffsetV[j].Text=loffset.ToString();
				}

				for(j=0;j<4;j++)
				{
					lgain=0;
					loffset=0;
					pac8024WNet.pac8024W.Current_Gain(slotIndex,j,ref lgain, ref loffset);
					lbGainC[j].Text=lgain.ToString();
					lbOffsetC[j].Text=loffset.ToString();

					// Changing the selection from none to 0 raises SelectedValueChanged, so
					// UpdateOutputUI runs for each channel, sets the ±10 V range and sends 0 V.
					CboType[j].SelectedIndex=0;
				}
			}
			else
			{

				System.Windows.Forms.MessageBox.Show("ret ="+i.ToString()+"  I-8024W is not at slot "+slotIndex);
			}
		
		   }

		/// <summary>
		/// Reads gain and offset for all four channels again into the same labels. It does not
		/// check whether Init succeeded.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			int Val=0;
			int Offset=0;
			
			System.Windows.Forms.Label[] lbGainV = new Label[4]{lbGainV0, lbGainV1, lbGainV2, lbGainV3};
			System.Windows.Forms.Label[] lbOffsetV = new Label[4]{lbOffsetV0, lbOffsetV1, lbOffsetV2, lbOffsetV3};
			System.Windows.Forms.Label[] lbGainC = new Label[4]{lbGainC0, lbGainC1, lbGainC2, lbGainC3};
			System.Windows.Forms.Label[] lbOffsetC = new Label[4]{lbOffsetC0, lbOffsetC1, lbOffsetC2, lbOffsetC3};

			short n=0;

			for(n=0;n<4;n++)
			{
				Val=0;
				Offset=0;
				pac8024WNet.pac8024W.Voltage_Gain(slotIndex,n,ref Val, ref Offset);
				lbGainV[n].Text=Val.ToString();
				lbOffsetV[n].Text=Offset.ToString();
			}
			
			for(n=0;n<4;n++)
			{
				Val=0;
				Offset=0;
				pac8024WNet.pac8024W.Current_Gain(slotIndex,n, ref Val, ref Offset);
				lbGainC[n].Text=Val.ToString();
				lbOffsetC[n].Text=Offset.ToString();
			}
		}

		private void btnSaveInfo_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label[] lbGainV = new Label[4]{lbGainV0, lbGainV1, lbGainV2, lbGainV3};
			System.Windows.Forms.Label[] lbOffsetV = new Label[4]{lbOffsetV0, lbOffsetV1, lbOffsetV2, lbOffsetV3};
			System.Windows.Forms.Label[] lbGainC = new Label[4]{lbGainC0, lbGainC1, lbGainC2, lbGainC3};
			System.Windows.Forms.Label[] lbOffsetC = new Label[4]{lbOffsetC0, lbOffsetC1, lbOffsetC2, lbOffsetC3};


			// For slot 2 this gives "<app path>\Slot2_8024W_Info.txt". The second StreamWriter
			// argument, false, overwrites any earlier file.
			string filename=Platform.GetAppPath()+"\\Slot"+slotIndex.ToString()+"_8024W_Info.txt";
			StreamWriter file1 = new StreamWriter(filename, false, Encoding.Default);

			file1.WriteLine("Library Version ={0}", libVer);
			file1.WriteLine("Firmware Version ={0}", firVer);

			short i;
			for(i=0;i<4;i++)
			{
				// Writes the label text, so the file holds whatever was last shown, not a fresh
				// reading from the card.
				file1.WriteLine("CH: {0} Voltage Output Gain={1}, Offset={2}", i, lbGainV[i].Text,lbOffsetV[i].Text);
				file1.WriteLine("CH: {0} Current Output Gain={1}, Offset={2}", i, lbGainC[i].Text,lbOffsetC[i].Text);
			}
			file1.Flush();
			file1.Close();

		}

		/// <summary>
		/// Runs on each track bar ValueChanged and turns the bar position into an output value for
		/// that bar's channel.
		/// </summary>
		private void AO_Output(object sender, System.EventArgs e)
		{
			short  ch=Int16.Parse(((TrackBar ) sender).Tag.ToString());
			
			System.Windows.Forms.ComboBox[] CboType = new ComboBox[4]{cboType0, cboType1, cboType2, cboType3};
			System.Windows.Forms.TrackBar[] TKOut = new TrackBar[4]{tkOut0, tkOut1, tkOut2, tkOut3};

			// The bar works in hundredths: 250 gives 2.5, -1000 gives -10.0 V, and 2000 on the
			// current range gives 20.0 mA.
			float val=TKOut[ch].Value/100f;

			// Any index other than 0, including -1 when nothing is selected, sends a current
			// output.
			if(CboType[ch].SelectedIndex==0)
			{
				AO(ch,0,val);
			}
			else
				AO(ch,1,val);
		}

		/// <summary>
		/// Shows the value with three decimals (2.5 shows as "2.500"), then sends it as a voltage
		/// when type is 0 and as a current otherwise.
		/// </summary>
		private void AO(int ch,int type,float val)
		{
			System.Windows.Forms.Label[] lbOut = new Label[4]{lbOut0, lbOut1, lbOut2, lbOut3};
		
			lbOut[ch].Text =string.Format("{0:0.000}",val);
			if(type==0)
			{
				pac8024WNet.pac8024W.VoltageOut(slotIndex,(short)ch,val);
			}
			else
				pac8024WNet.pac8024W.CurrentOut(slotIndex,(short)ch,val);
			
		}

		/// <summary>
		/// Switches one channel between voltage and current. It sets the unit labels and the bar
		/// range, -1000..1000 for voltage or 0..2000 for current, and then sends 0 in the new mode.
		/// </summary>
		private void UpdateOutputUI(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ComboBox[] CboType = new ComboBox[4]{cboType0, cboType1, cboType2, cboType3};
			System.Windows.Forms.Label[] vRangeMin = new Label[4]{lbUS0,lbUS1,lbUS2,lbUS3};
			System.Windows.Forms.Label[] vRangeMax = new Label[4]{lbUE0,lbUE1,lbUE2,lbUE3};
			System.Windows.Forms.TrackBar[] TKOut = new TrackBar[4]{tkOut0, tkOut1, tkOut2, tkOut3};
			short i =  Int16.Parse(((ComboBox) sender).Tag.ToString());

			if(CboType[i].SelectedIndex ==1)
			{
				vRangeMin[i].Text = "0 mA";
				vRangeMax[i].Text = "+20 mA";
				TKOut[i].Minimum =0;
				TKOut[i].Maximum = 2000;
				
				AO(i,1,0);

			}
			else
			{
				vRangeMin[i].Text = "-10 V";
				vRangeMax[i].Text = "+10 V";
				TKOut[i].Minimum = -1000;
				TKOut[i].Maximum = 1000;
				
				AO(i,0,0);
			}


			// If the bar was not already at 0, this raises ValueChanged, and AO_Output sends zero
			// again using the type that was just chosen.
			TKOut[i].Value =0;
		
		}

		/// <summary>
		/// The module ID taken from the IO object given to the constructor.
		/// </summary>
		public string ID
		{
			get{return gIO.module.ID;}
		}

		private void frmI8024W_Load(object sender, System.EventArgs e)
		{
			// Runs after the constructor, so libVer and firVer are already filled when Init
			// succeeded.
			Text = "I-"+ gIO.module.ID+ " at slot " + slotIndex.ToString()+ ", Lib Version " +"["+ libVer + "], Firmware " +"[" + firVer+ "]";
			// Reports this form's window handle under the module ID.
			EventCenter.ActivatedEvent(ID,this.Handle);
		}


	}
}
