/****************************************************************************/
// Module	: DriverControl.cs
// Class名	: DriverControl
// 概　　要	: ドライバ エディタ コントロールの基底クラス
/****************************************************************************/
using System;
using System.Windows.Forms;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// Base class of a driver's editor control. The host hands in the driver API (m_api),
	/// then sets Group, and handles Closed once the editor has stored its entry.
	/// </summary>
	public class DriverControl : System.Windows.Forms.UserControl
	{
		#region"メンバ変数"
		/// <summary> The driver API. The host sets it before Group. </summary>
		public global::EditDriver.DriverApi m_api;
		private string m_strGroup;
		#endregion

		/// <summary> Raised by PerformClosed when the editor has finished. </summary>
		public event EventHandler Closed;

		/// <summary> The active group: "guidsystemdevice", "guibitdevice" or "guiworddevice". </summary>
		public virtual string Group
		{
			set{this.m_strGroup = value;}
			get{return this.m_strGroup;}
		}

		/// 機　　能：設定内容の相互転送を行う
		/// 引　　数：IN     bSave：保存方向フラグ    true…保存   false…取出
		/// 戻り　値：DoDataExchange の結果 (0 when it worked)
		public uint UpdateData(bool bSave)
		{
			return this.DoDataExchange(bSave);
		}

		/// 機　　能：設定内容の相互転送を行う (the base class has nothing to exchange)
		/// 戻り　値：[正常終了]    0
		/// 　　　　：[異常終了]    uint.MaxValue
		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// 機　　能：Closed イベントを発生させる
		protected void PerformClosed(object sender, EventArgs e)
		{
			if(this.Closed != null)
			{
				this.Closed(sender, e);
			}
		}
	}
}
