/****************************************************************************/
// Module	: DriverApi.cs
// Class名	: DriverApi
// 概　　要	: SAIA_ETH ドライバAPI (settings and address conversion)
/****************************************************************************/
using System;
using System.Collections;

namespace EditDriver
{
	/// <summary>
	/// The driver API: the driver's settings by key, and the conversion between an address
	/// text and its device item. A device item is 8 bytes, four little-endian 16-bit words:
	/// the low 6 bits of word 0 are the bit number, word 1 the type code, word 2 the address
	/// and word 3 the DB number. Each conversion returns 0 when it worked, else uint.MaxValue.
	/// </summary>
	public class DriverApi
	{
		private const uint ERROR = uint.MaxValue;
		private const uint MAX_NUMBER = 0xFFFF;
		private const uint MAX_BIT = 0x3F;

		#region"メンバ変数"
		// Names and codes are paired by index, as in DeviceControl.
		private static readonly string[] DevNamesWord = {"I","O","F","RDW","DB","T","C"};
		private static readonly string[] DevNamesBit = {"I","O","F","RDX","DB","T","C"};
		private static readonly ushort[] DevCodes = {128,129,130,1,0,96,97};
		private const int FLAT_COUNT = 3;	// I, O and F: one flat number, word * 16 + bit
		private const int RDW_RDX_INDEX = 3;	// RDW / RDX
		private const int DB_INDEX = 4;
		private Hashtable m_Settings = new Hashtable();
		#endregion

		/// <summary> The driver's settings by key, such as "dev,model" and "dev,address". </summary>
		public object this[string key]
		{
			set{this.m_Settings[key] = value;}
			get{return this.m_Settings[key];}
		}

		/// 機　　能：アドレス文字列をデバイスアイテムに変換する
		/// 引　　数：IN     usModel：機種コード (one device family: it does not change the result)
		/// 　　　　：IN     strAddress：アドレス文字列 (I00053, RDX3.4, DB12.X3.4, DB12.W3, RDW12, T5)
		/// 　　　　：OUT    pabyDev：デバイスアイテム
		/// 　　　　：IN     bBit：ビットデバイスの名前表を使う
		public uint StringToDeviceItem(ushort usModel, string strAddress, out byte[] pabyDev, bool bBit)
		{
			pabyDev = null;
			if(string.IsNullOrEmpty(strAddress))
			{
				return ERROR;
			}

			int iName = 0;
			while((iName < strAddress.Length) && (strAddress[iName] >= 'A') && (strAddress[iName] <= 'Z'))
			{
				iName++;
			}
			int iIndex = Array.IndexOf(bBit ? DevNamesBit : DevNamesWord, strAddress.Substring(0, iName));
			if(iIndex < 0)
			{
				return ERROR;
			}

			string strRest = strAddress.Substring(iName);
			uint uBit = 0, uAddress = 0, uDBNo = 0;
			bool bOk;
			if(iIndex < FLAT_COUNT)
			{
				bOk = ParseNumber(strRest, MAX_NUMBER, out uAddress);
				uBit = uAddress % 16;
				uAddress /= 16;
			}
			else
			{
				if(iIndex == DB_INDEX)
				{
					// The DB number comes first, then ".X" in the bit table or ".W" in the word table.
					int iPrefix = strRest.IndexOf(bBit ? ".X" : ".W", StringComparison.Ordinal);
					if((iPrefix < 0) || !ParseNumber(strRest.Substring(0, iPrefix), MAX_NUMBER, out uDBNo))
					{
						return ERROR;
					}
					strRest = strRest.Substring(iPrefix + 2);
				}

				if(HasBitNumber(iIndex, bBit))
				{
					int iDot = strRest.IndexOf('.');
					bOk = (iDot >= 0) && ParseNumber(strRest.Substring(0, iDot), MAX_NUMBER, out uAddress) && ParseNumber(strRest.Substring(iDot + 1), MAX_BIT, out uBit);
				}
				else
				{
					bOk = ParseNumber(strRest, MAX_NUMBER, out uAddress);
				}
			}

			if(!bOk)
			{
				return ERROR;
			}
			pabyDev = MakeDeviceItem(uBit, DevCodes[iIndex], uAddress, uDBNo);
			return 0;
		}

		/// 機　　能：デバイスアイテムを正規化したアドレス文字列に変換する
		/// 引　　数：IN     usModel：機種コード
		/// 　　　　：IN     pabyDev：デバイスアイテム
		/// 　　　　：OUT    strAddress：アドレス文字列 (I00053, RDX00003.04, DB00012.X00003.04, RDW00012)
		/// 　　　　：IN     bBit：ビットデバイスの名前表を使う
		public uint DeviceItemToString(ushort usModel, byte[] pabyDev, out string strAddress, bool bBit)
		{
			strAddress = null;
			if((pabyDev == null) || (pabyDev.Length < 8))
			{
				return ERROR;
			}

			ushort[] ausWords = new ushort[4];
			for(int i=0; i<ausWords.Length; i++)
			{
				ausWords[i] = (ushort)(pabyDev[i*2] | (pabyDev[i*2+1] << 8));
			}
			int iIndex = Array.IndexOf(DevCodes, ausWords[1]);
			if(iIndex < 0)
			{
				return ERROR;
			}

			int iBit = ausWords[0] & 0x3f;
			string strNumber = ausWords[2].ToString("00000");
			if(iIndex < FLAT_COUNT)
			{
				strNumber = ((ausWords[2]*16)+iBit).ToString("00000");
			}
			else if(HasBitNumber(iIndex, bBit))
			{
				strNumber += "." + iBit.ToString("00");
			}

			if(iIndex == DB_INDEX)
			{
				strNumber = ausWords[3].ToString("00000") + (bBit ? ".X" : ".W") + strNumber;
			}
			strAddress = (bBit ? DevNamesBit : DevNamesWord)[iIndex] + strNumber;
			return 0;
		}

		/// 機　　能：グループの既定のデバイスアイテムを返す
		/// 引　　数：IN     usModel：機種コード
		/// 　　　　：IN     byKind：0…システム  1…ビット  2…ワード
		/// 　　　　：OUT    pabyDev：デバイスアイテム (system: RDW 0; bit and word: I 0)
		public uint GetDefaultAddress(ushort usModel, byte byKind, out byte[] pabyDev)
		{
			pabyDev = null;
			if(byKind > 2)
			{
				return ERROR;
			}
			pabyDev = MakeDeviceItem(0, DevCodes[(byKind == 0) ? RDW_RDX_INDEX : 0], 0, 0);
			return 0;
		}

		/// 機　　能：RDX and DB in the bit table write address "." bit; the other names have no bit
		/// 　　　　　 part, or fold it into the flat number (I, O, F)
		private static bool HasBitNumber(int iIndex, bool bBit)
		{
			return bBit && ((iIndex == RDW_RDX_INDEX) || (iIndex == DB_INDEX));
		}

		/// 機　　能：4 ワードをリトルエンディアンのデバイスアイテムにする
		private static byte[] MakeDeviceItem(uint uBit, ushort usCode, uint uAddress, uint uDBNo)
		{
			uint[] auWords = {uBit, usCode, uAddress, uDBNo};
			byte[] pabyDev = new byte[8];
			for(int i=0; i<auWords.Length; i++)
			{
				pabyDev[i*2] = (byte)auWords[i];
				pabyDev[i*2+1] = (byte)(auWords[i] >> 8);
			}
			return pabyDev;
		}

		/// 機　　能：10 進数字だけの文字列を uMax 以下の数にする
		private static bool ParseNumber(string strNumber, uint uMax, out uint uValue)
		{
			uValue = 0;
			if(strNumber.Length == 0)
			{
				return false;
			}
			foreach(char c in strNumber)
			{
				if((c < '0') || (c > '9'))
				{
					return false;
				}
				uValue = (uValue * 10) + (uint)(c - '0');
				if(uValue > uMax)
				{
					return false;
				}
			}
			return true;
		}
	}
}
