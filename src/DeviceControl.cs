/****************************************************************************/
// Module	: DeviceControl.cs											   
// Class名	: DeviceControl
// 概　　要	: アドレスエディタ クラス
/****************************************************************************/
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using ComSystem;
using EditDriver;

namespace ComSystem.Drivers.SAIA_ETH
{
	/// <summary>
	/// DeviceControl の概要の説明です。
	/// </summary>
	public class	DeviceControl : ComSystem.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// A Windows Forms address editor with an on-screen keypad, used to enter a device address
		/// as a device type, an optional DB number and an address number. Setting Group reads the
		/// stored model and address, fills the type list for that group, builds code-to-name
		/// tables, then loads data with UpdateData(false). Keypad buttons edit whichever text box
		/// last lost focus, tracked in EditTextBox. Enter validates the inputs, saves with
		/// UpdateData(true) and closes on success. DoDataExchange converts between these fields and
		/// the "dev,address" string through m_api.
		/// </summary>
		private const string DB_X_PREFIX = ".X";
		private const string DB_W_PREFIX = ".W";
		private const string DEFAULT_DB_NO = "0";
		/// <summary>
		/// Valid DB numbers run from 0 to 65535. BtnEnt_Click checks this range only after a save
		/// has failed.
		/// </summary>
		private const uint MIN_DB_NO = 0;
		private const uint MAX_DB_NO = 0xFFFF;
		/// <summary>
		/// Serves both as default text and as a ToString format that zero-pads to five digits, so
		/// 12 becomes "00012".
		/// </summary>
		private const string DEFAULT_WORD_STR = "00000";
		private const string DEFAULT_BIT_STR = "00000.00";

		#region"メンバ変数"
		private System.Windows.Forms.ComboBox ComboDeviceType;
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.Button BtnEnt;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn1;
		private System.Windows.Forms.Button BtnDot;
		private System.Windows.Forms.TextBox EditDBNum;
		private System.ComponentModel.Container components = null;

		private string[] DevNames;
		public Hashtable m_Tbl = new Hashtable();
		public Hashtable m_TblBit = new Hashtable();
		/// <summary>
		/// These arrays run in parallel with DevCodes. Index j pairs a code with a name, so code 1
		/// maps to "RDW" in the word table and to "RDX" in the bit table. Index 4 is "DB" in both
		/// arrays, which DoDataExchange relies on through DevNames[4].
		/// </summary>
		private string[] DevNamesWord = {"I","O","F","RDW","DB","T","C"};
		private string[] DevNamesBit = {"I","O","F","RDX","DB","T","C"};
		private ushort[] DevCodes = {128,129,130,1,0,96,97};
		/// <summary>
		/// ControlInitialize adds one of these lists to the combo box, chosen by group.
		/// </summary>
		private object[] aBitDevice = {"I","O","F","RDX","DB"};
		private object[] aWordDevice = {"I","O","F","RDW","DB","T","C"};
		private object[] aSysDevice = {"RDW","DB"};

		private System.Windows.Forms.TextBox EditTextBox;
		/// <summary>
		/// Keeps the DB number while another device type is selected, so it can be restored when DB
		/// is chosen again.
		/// </summary>
		private string str_PrevDBNum = DEFAULT_WORD_STR;
		#endregion


		#region"コンストラクター／デストラクター"
		public	DeviceControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary> 使用されているリソースに後処理を実行します。</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region コンポーネント デザイナ生成のコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.BtnBack = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.BtnDot = new System.Windows.Forms.Button();
			this.EditDBNum = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
			this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
			this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			this.EditAddress.Leave += new System.EventHandler(this.EditAddress_Leave);
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
			this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
			this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
			this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
			this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
			this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
			this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
			this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Tag = "";
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
			this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
			this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
			this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
			this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
			this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
			this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn_Click);
			// 
			// BtnDot
			// 
			this.BtnDot.AccessibleDescription = resources.GetString("BtnDot.AccessibleDescription");
			this.BtnDot.AccessibleName = resources.GetString("BtnDot.AccessibleName");
			this.BtnDot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDot.Anchor")));
			this.BtnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDot.BackgroundImage")));
			this.BtnDot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDot.Dock")));
			this.BtnDot.Enabled = ((bool)(resources.GetObject("BtnDot.Enabled")));
			this.BtnDot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDot.FlatStyle")));
			this.BtnDot.Font = ((System.Drawing.Font)(resources.GetObject("BtnDot.Font")));
			this.BtnDot.Image = ((System.Drawing.Image)(resources.GetObject("BtnDot.Image")));
			this.BtnDot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.ImageAlign")));
			this.BtnDot.ImageIndex = ((int)(resources.GetObject("BtnDot.ImageIndex")));
			this.BtnDot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDot.ImeMode")));
			this.BtnDot.Location = ((System.Drawing.Point)(resources.GetObject("BtnDot.Location")));
			this.BtnDot.Name = "BtnDot";
			this.BtnDot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDot.RightToLeft")));
			this.BtnDot.Size = ((System.Drawing.Size)(resources.GetObject("BtnDot.Size")));
			this.BtnDot.TabIndex = ((int)(resources.GetObject("BtnDot.TabIndex")));
			this.BtnDot.Text = resources.GetString("BtnDot.Text");
			this.BtnDot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.TextAlign")));
			this.BtnDot.Visible = ((bool)(resources.GetObject("BtnDot.Visible")));
			this.BtnDot.Click += new System.EventHandler(this.Btn_Click);
			// 
			// EditDBNum
			// 
			this.EditDBNum.AccessibleDescription = resources.GetString("EditDBNum.AccessibleDescription");
			this.EditDBNum.AccessibleName = resources.GetString("EditDBNum.AccessibleName");
			this.EditDBNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditDBNum.Anchor")));
			this.EditDBNum.AutoSize = ((bool)(resources.GetObject("EditDBNum.AutoSize")));
			this.EditDBNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditDBNum.BackgroundImage")));
			this.EditDBNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditDBNum.Dock")));
			this.EditDBNum.Enabled = ((bool)(resources.GetObject("EditDBNum.Enabled")));
			this.EditDBNum.Font = ((System.Drawing.Font)(resources.GetObject("EditDBNum.Font")));
			this.EditDBNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditDBNum.ImeMode")));
			this.EditDBNum.Location = ((System.Drawing.Point)(resources.GetObject("EditDBNum.Location")));
			this.EditDBNum.MaxLength = ((int)(resources.GetObject("EditDBNum.MaxLength")));
			this.EditDBNum.Multiline = ((bool)(resources.GetObject("EditDBNum.Multiline")));
			this.EditDBNum.Name = "EditDBNum";
			this.EditDBNum.PasswordChar = ((char)(resources.GetObject("EditDBNum.PasswordChar")));
			this.EditDBNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditDBNum.RightToLeft")));
			this.EditDBNum.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditDBNum.ScrollBars")));
			this.EditDBNum.Size = ((System.Drawing.Size)(resources.GetObject("EditDBNum.Size")));
			this.EditDBNum.TabIndex = ((int)(resources.GetObject("EditDBNum.TabIndex")));
			this.EditDBNum.Text = resources.GetString("EditDBNum.Text");
			this.EditDBNum.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditDBNum.TextAlign")));
			this.EditDBNum.Visible = ((bool)(resources.GetObject("EditDBNum.Visible")));
			this.EditDBNum.WordWrap = ((bool)(resources.GetObject("EditDBNum.WordWrap")));
			this.EditDBNum.Leave += new System.EventHandler(this.EditDBNum_Leave);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.EditDBNum);
			this.Controls.Add(this.BtnDot);
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.ComboDeviceType);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.VisibleChanged += new System.EventHandler(this.DeviceControl_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Plays the system beep as audible error feedback for rejected input.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="MessageBeep")]
		static extern int MessageBeep(uint n);

		#region"プロパティメソッド(ネットワーク設定エリア)"
		public override string Group
		{
			set
			{
				// The model string is parsed as base 10. Model and address are read before
				// base.Group changes and are then passed to ControlInitialize.
				ushort usModel = System.Convert.ToUInt16((string)m_api["dev,model"],10);
				string strAddress = (string)m_api["dev,address"];

				base.Group = value;	//プロパティGroupを設定
				this.ControlInitialize(value,usModel,strAddress);
				// Must follow ControlInitialize, because DoDataExchange returns failure while
				// m_Tbl is empty.
				this.UpdateData(false);
			}
			get{return base.Group;}
		}
		#endregion


		/// 機　　能：【エンター】ボタンをクリックした場合のイベント
		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			#region "デバイス種別が未入力"
			if(this.ComboDeviceType.SelectedIndex == -1)
			{
				this.ComboDeviceType.SelectAll();
				this.ComboDeviceType.Focus();
				MessageBeep(0);
				return;
			}
			#endregion

			#region"DBの時に番号未入力"
			if((this.ComboDeviceType.Text == "DB")&&(this.EditDBNum.Text.Length <= 0))
			{
				this.EditDBNum.SelectAll();
				this.EditDBNum.Focus();
				MessageBeep(0);
				return;
			}
			#endregion

			// Short-circuits, so an empty address never attempts a save. On failure, a bad DB
			// number takes focus first; otherwise the address box does.
			if((this.EditAddress.Text.Length <= 0) || (this.UpdateData(true) != 0))	//アドレスが未入力か更新に失敗
			{
				if(this.ComboDeviceType.Text == "DB")
				{
					int iDBNum;
					try
					{
						// Non-numeric or overflowing text becomes -1. The comparison below
						// promotes int and uint to long, so -1 falls below MIN_DB_NO and is
						// rejected.
						iDBNum = Convert.ToInt32(this.EditDBNum.Text);
					}
					catch(Exception)
					{
						iDBNum = -1;
					}

					if((iDBNum < MIN_DB_NO)||(iDBNum > MAX_DB_NO))
					{
						this.EditDBNum.SelectAll();
						this.EditDBNum.Focus();
						MessageBeep(0);
						return;
					}
				}

				this.EditAddress.SelectAll();
				this.EditAddress.Focus();
				MessageBeep(0);
				return;
			}

			// Reached only after the type, the DB number and the address save have all passed.
			base.PerformClosed(this,new EventArgs());
		}

		/// 機　　能：数字ボタンと小数点をクリックした場合のイベント
		private void Btn_Click(object sender, System.EventArgs e)
		{
			// Inserts the button's caption, so the digit and dot buttons depend on their Text.
			this.AddAddressString(((Button)sender).Text);
		}

		//Backボタンを押された場合の処理
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			// Works like backspace: a selection is deleted, otherwise the character before the
			// caret is deleted, and at position 0 with no selection nothing changes.
			int start = this.EditTextBox.SelectionStart;
			int count = this.EditTextBox.SelectionLength;
			string strInput = this.EditTextBox.Text;
			
			if((count == 0)&&(start == 0))
			{
				this.EditTextBox.Select(0,0);
				this.EditTextBox.Focus();
				return;
			}
			else if(count <= 0)
			{
				// Example: with "12345" and the caret at 3, index 2 is removed, giving "1245" with
				// the caret at 2.
				count = 1;
				start--;
			}

			strInput = strInput.Remove(start,count);
			this.EditTextBox.Text = strInput;
			this.EditTextBox.Select(start,0);
			this.EditTextBox.Focus();
		}

		//[CLR]ボタンを押された場合の処理
		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			// Clears only the box the keypad currently targets.
			this.EditTextBox.Text = "";
			this.EditTextBox.Focus();
		}

		//エディットテキストに文字列を足す
		private void AddAddressString(string strAdd)
		{
			// Replaces any selection with the new text and puts the caret after it. Example:
			// "00000" fully selected plus "7" gives "7" with the caret at 1.
			int start = this.EditTextBox.SelectionStart;
			int count = this.EditTextBox.SelectionLength;
			string strInput = this.EditTextBox.Text;

			if(count > 0)
			{
				strInput = strInput.Remove(start,count);
			}

			strInput = strInput.Insert(start,strAdd);
			this.EditTextBox.Text = strInput;
			this.EditTextBox.Select(start+strAdd.Length,0);
			this.EditTextBox.Focus();
		}

		/// <summary>
		/// 相手機器関連情報コントロールの初期化
		/// 引　　数：IN     strGroup：アクティブなグループ化ボックス名
		/// 　　　　：IN     usModel：機種コード
		/// 　　　　：IN     strAddress：アドレス文字列
		/// </summary>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			this.BtnDot.Visible = false;

			// An unrecognised group adds no items and leaves DevNames unset.
			switch(strGroup)
			{
				case "guidsystemdevice":
					this.DevNames = DevNamesWord;
					this.ComboDeviceType.Items.AddRange(this.aSysDevice);
					break;
				case "guibitdevice":
					this.DevNames = DevNamesBit;
					this.ComboDeviceType.Items.AddRange(this.aBitDevice);
					this.BtnDot.Visible = true;
					break;
				case "guiworddevice":
					this.DevNames = DevNamesWord;
					this.ComboDeviceType.Items.AddRange(this.aWordDevice);
					break;
				default:
					break;
			}

			byte j;
			// Hashtable.Add throws on a duplicate key, so this runs once per instance. Keys are
			// boxed ushorts, so lookups must also use ushort keys, as ausWords[1] does.
			for(j=0; (j<this.DevNamesWord.GetLength(0))&&(j<DevCodes.GetLength(0)); j++)
			{
				this.m_Tbl.Add(this.DevCodes[j],this.DevNamesWord[j]);
			}

			for(j=0; (j<this.DevNamesBit.GetLength(0))&&(j<DevCodes.GetLength(0)); j++)
			{
				this.m_TblBit.Add(this.DevCodes[j],this.DevNamesBit[j]);
			}

			this.EditAddress.Select(this.EditAddress.Text.Length,0);
			// The keypad targets the address box until another box loses focus.
			this.EditTextBox = this.EditAddress;
		}

		
		/// 機　　能：設定内容の相互転送を行う
		/// 引　　数：IN/OUT bSave：保存方向フラグ    true…保存   false…取出
		/// 戻り　値：[正常終了]    0
		/// 　　　　：[異常終了]    uint.MaxValue
		public override uint DoDataExchange(bool bSave)
		{
			// An empty table means ControlInitialize has not run yet.
			if (this.m_Tbl.Count == 0)
			{
				return uint.MaxValue;
			}

			ushort usModel = System.Convert.ToUInt16(m_api["dev,model"]);
			string strAddress;
			byte[] pabyDev;

			if(bSave)
			{
				bool bBit = (this.Group == "guibitdevice");

				if(this.ComboDeviceType.Text == "DB")
				{
					if(bBit)
					{
						// Example: DB number "12", bit group, address "00003.05" gives
						// "DB12.X00003.05". A word address "00010" gives "DB12.W00010".
						strAddress = this.ComboDeviceType.Text + this.EditDBNum.Text + DB_X_PREFIX + this.EditAddress.Text;
					}
					else
					{
						strAddress = this.ComboDeviceType.Text + this.EditDBNum.Text + DB_W_PREFIX + this.EditAddress.Text;
					}
				}
				else
				{
					strAddress = this.ComboDeviceType.Text + this.EditAddress.Text;
				}

				// The address is parsed and then formatted back, and the result is stored only if
				// both calls return 0.
				if((this.m_api.StringToDeviceItem(usModel, strAddress, out pabyDev, bBit) == 0) && (this.m_api.DeviceItemToString(usModel, pabyDev, out strAddress, bBit) == 0))
				{
					m_api["dev,address"] = strAddress;
					return 0;
				}
			}
			else
			{
				// Four 16-bit little-endian words are read from the first eight bytes of pabyDev.
				// As used below, word 1 holds the device code, word 2 the address, word 3 the DB
				// number, and the low six bits of word 0 the bit number.
				ushort[] ausWords = new ushort[4];
				byte i;

				strAddress = (string)m_api["dev,address"];
				bool bBit = (this.Group == "guibitdevice");

				if(m_api.StringToDeviceItem(usModel, strAddress, out pabyDev, bBit) == 0)
				{
					//戻り値を必ずチェックしているため戻り値の代入なし
					this.m_api.DeviceItemToString(usModel, pabyDev, out strAddress, bBit);

					for(i=0; i<ausWords.GetLength(0); i++)
					{
						// Example: bytes 0x34 and 0x12 give 0x1234.
						ausWords[i] = pabyDev[i*2];
						ausWords[i] |= (ushort)(pabyDev[i*2+1] << 8);
					}

					string strDevName;
					if(!bBit)
					{
						strDevName = (string)this.m_Tbl[ausWords[1]];
					}
					else
					{
						strDevName = (string)this.m_TblBit[ausWords[1]];
					}

					if((strDevName != null) && (strDevName != ""))
					{
						this.ComboDeviceType.SelectedItem = strDevName;
						
						if(strDevName == DevNames[4])
						{
							this.EditDBNum.Text = ausWords[3].ToString(DEFAULT_WORD_STR);
						}

						if(bBit && ((strDevName == "DB") || (strDevName == "RDX")))
						{
							this.EditAddress.Text = ausWords[2].ToString(DEFAULT_WORD_STR);
							// The bit number is masked to 0..63 and written as two digits. Word 2
							// = 3 and bit 5 give "00003.05".
							this.EditAddress.Text += "." + (ausWords[0]&0x3f).ToString("00");
						}
						else if((strDevName == "I")||(strDevName == "O")||(strDevName == "F"))
						{
							// I, O and F addresses are flattened as word*16 + bit. Word 2 = 2 and
							// bit 5 give 37, shown as "00037".
							this.EditAddress.Text = ((ausWords[2]*16)+(ausWords[0]&0x3f)).ToString(DEFAULT_WORD_STR);
						}
						else
						{
							this.EditAddress.Text = ausWords[2].ToString(DEFAULT_WORD_STR);
						}

						return 0;
					}
				}

				// When the stored address cannot be shown, a default address for the group is
				// requested. The kind is 0 for the system group, 1 for the bit group and 2 for
				// anything else.
				byte byKind = 0;
				if(Group == "guidsystemdevice")
				{
					byKind = 0;
				}
				else if(Group == "guibitdevice")
				{
					byKind = 1;
				}
				else
				{
					byKind = 2;
				}

				if((this.m_api.GetDefaultAddress(usModel, byKind, out pabyDev) == 0) && (this.m_api.DeviceItemToString(usModel, pabyDev, out strAddress, bBit) == 0))
				{
					this.m_api["dev,address"] = strAddress;
					// The default is stored first, so the recursive call loads it through the
					// normal path above.
					return this.DoDataExchange(bSave);
				}
			}

			return uint.MaxValue;
		}

		private void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Saves the DB number before it is overwritten below.
			if(this.EditDBNum.Enabled)
			{
				str_PrevDBNum = this.EditDBNum.Text;
			}

			
			// I, O and F always use a five-digit address with no dot, even in the bit group.
			if((this.ComboDeviceType.Text == "I")||(this.ComboDeviceType.Text == "O")||(this.ComboDeviceType.Text == "F"))
			{
				this.BtnDot.Visible = false;
				this.EditAddress.Text = DEFAULT_WORD_STR;
			}
			else if(Group == "guibitdevice")
			{
				this.BtnDot.Visible = true;
				this.EditAddress.Text = DEFAULT_BIT_STR;
			}
			else
			{
				this.EditAddress.Text = DEFAULT_WORD_STR;
			}
			

			// The DB number box is enabled only for DB.
			this.EditDBNum.Enabled = (this.ComboDeviceType.Text == "DB");

			if(this.EditDBNum.Enabled)
			{
				this.EditDBNum.Text = str_PrevDBNum;
			}
			else
			{
				this.EditDBNum.Text = "";
			}
		}

		private void EditDBNum_Leave(object sender, System.EventArgs e)
		{
			// Keypad clicks move focus to the button, so each Leave handler records which box the
			// keypad should edit.
			this.EditTextBox = this.EditDBNum;
		}

		private void EditAddress_Leave(object sender, System.EventArgs e)
		{
			this.EditTextBox = this.EditAddress;
		}

		//コントロールが見えるようになった
		private void DeviceControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if(this.Visible)
			{
				// Puts focus on the address box each time the control is shown.
				this.EditAddress.Focus();
			}
		}
	}
}
