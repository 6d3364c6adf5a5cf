/*
 * Builds a machine-bound code from the network adapters' MAC addresses and turns a given value
 * into a hyphenated key. GetMac feeds GenerateRegistrationCode, which takes 12 hex digits of the
 * MAC and passes them through three steps. First each digit gets a fixed offset in a scrambled
 * order. Then each character is shifted again, by an amount set by its kind and by whether it is
 * the first, last or a middle occurrence. Finally a shared band remap is applied.
 * FormatRegistrationKey runs its own fixed offsets through the same band remap and then permutes
 * the result. Neither method keeps state between calls.
 */
namespace FlashHand.RegSoft
{
	using System;
	using System.Management;

	public class RegistrationKeyGenerator
	{
		public RegistrationKeyGenerator()
		{
		}

		/// <summary>
		/// Appends the MAC text of every IP-enabled adapter with no separator between them. It
		/// returns an empty string when no adapter is enabled, and "UNKNOW" if the WMI query
		/// throws.
		/// </summary>
		private string GetMac()
		{
			string str2 = string.Empty;
			try
			{
				foreach (ManagementObject obj2 in new ManagementClass("win32_networkadapterconfiguration").GetInstances())
				{
					if ((bool) obj2["ipenabled"])
					{
						str2 = str2 + obj2["macaddress"].ToString();
					}
				}
			}
			catch
			{
				str2 = "UNKNOW";
			}
			return str2;
		}

		public string GenerateRegistrationCode()
		{
			string mac = this.GetMac();
			string str2 = "";
			// Indexing reaches strArray[5][1], so the MAC text needs at least six colon-separated
			// groups of two or more characters. "UNKNOW" or an empty string splits into one
			// element and throws IndexOutOfRangeException. When several adapters are joined, only
			// the first two characters of each group are read, so the digits all come from the
			// first address.
			string[] strArray = mac.Split(new char[] { ':' });
			string[] strArray2 = new string[12];
			strArray2[0] = ((char) (strArray[5][1] + '\x0004')).ToString();
			strArray2[1] = ((char) (strArray[0][0] + '+')).ToString();
			strArray2[2] = ((char) (strArray[2][0] + '-')).ToString();
			strArray2[3] = ((char) (strArray[4][0] + '8')).ToString();
			strArray2[4] = ((char) (strArray[5][0] - '\x0003')).ToString();
			strArray2[5] = ((char) (strArray[2][1] + '\a')).ToString();
			strArray2[6] = ((char) (strArray[3][1] + '\x0016')).ToString();
			strArray2[7] = ((char) (strArray[1][0] + '\x0015')).ToString();
			strArray2[8] = ((char) (strArray[1][1] + '"')).ToString();
			strArray2[9] = ((char) (strArray[4][1] + 'c')).ToString();
			strArray2[10] = ((char) (strArray[0][1] + '\x0003')).ToString();
			strArray2[11] = ((char) (strArray[3][0] + '\f')).ToString();
			string mStr = string.Concat(strArray2);
			// Every branch appends exactly one character, so str2 ends with 12 characters. The
			// tests run on the already-offset characters, not on the raw hex digits. The '0', '1',
			// 'E' and 'F' cases are tested before the general digit and A–M ranges, so those
			// characters never reach the later branches.
			for (int i = 0; i < mStr.Length; i++)
			{
				if (mStr[i] == '1')
				{
					str2 = str2 + ((char) (mStr[i] + '\x0014'));
				}
				else if (mStr[i] == '0')
				{
					// IndexOf and LastIndexOf tell the first occurrence apart from the last one
					// and from any middle ones; a character that appears once takes the
					// first-occurrence branch.
					if (i == mStr.IndexOf("0"))
					{
						str2 = str2 + ((char) (mStr[i] + '\x0016'));
					}
					else if (i == mStr.LastIndexOf("0"))
					{
						str2 = str2 + ((char) (mStr[i] + '\x0013'));
					}
					else
					{
						str2 = str2 + ((char) (mStr[i] + '\x0018'));
					}
				}
				else if (mStr[i] == 'F')
				{
					if (i == mStr.IndexOf("F"))
					{
						str2 = str2 + ((char) (mStr[i] + '\n'));
					}
					else if (i == mStr.LastIndexOf("F"))
					{
						str2 = str2 + ((char) (mStr[i] - '\x0001'));
					}
					else
					{
						str2 = str2 + mStr[i];
					}
				}
				else if (mStr[i] == 'E')
				{
					str2 = str2 + ((char) (mStr[i] + '\x0014'));
				}
				else if ((mStr[i] >= '0') && (mStr[i] <= '9'))
				{
					if (i == mStr.IndexOf(mStr[i].ToString()))
					{
						str2 = str2 + ((char) (mStr[i] + '\x0014'));
					}
					else if (i == mStr.LastIndexOf(mStr[i].ToString()))
					{
						str2 = str2 + ((char) (mStr[i] + '\x0014'));
					}
					else
					{
						str2 = str2 + ((char) (mStr[i] + '\x0013'));
					}
				}
				else if ((mStr[i] >= 'A') && (mStr[i] <= 'M'))
				{
					if (i == mStr.IndexOf(mStr[i].ToString()))
					{
						str2 = str2 + ((char) (mStr[i] + '\x0006'));
					}
					else if (i == mStr.LastIndexOf(mStr[i].ToString()))
					{
						str2 = str2 + ((char) (mStr[i] + '\a'));
					}
					else
					{
						str2 = str2 + ((char) (mStr[i] + '\x0005'));
					}
				}
				else if (i == mStr.IndexOf(mStr[i].ToString()))
				{
					str2 = str2 + ((char) (mStr[i] - '\x0003'));
				}
				else if (i == mStr.LastIndexOf(mStr[i].ToString()))
				{
					str2 = str2 + ((char) (mStr[i] - '\x0005'));
				}
				else
				{
					str2 = str2 + ((char) (mStr[i] - '\b'));
				}
			}
			char[] chArray = new char[12];
			for (int j = 0; j <= 11; j++)
			{
				chArray[j] = str2[j];
			}
			str2 = "";
			for (int k = 0; k < 12; k++)
			{
				// Characters from 1 to 200 fall into ten bands of 20 code points, each with its
				// own shift; characters outside that range are left unchanged.
				// FormatRegistrationKey uses the same table, so any change here must be made in
				// both places.
				if ((chArray[k] >= '\x0001') && (chArray[k] <= '\x0014'))
				{
					chArray[k] = (char) (chArray[k] + 'D');
				}
				else if ((chArray[k] >= '\x0015') && (chArray[k] <= '('))
				{
					chArray[k] = (char) (chArray[k] + '1');
				}
				else if ((chArray[k] >= ')') && (chArray[k] <= '<'))
				{
					chArray[k] = (char) (chArray[k] + '\x0018');
				}
				else if ((chArray[k] >= '=') && (chArray[k] <= 'P'))
				{
					chArray[k] = (char) (chArray[k] + '\x0001');
				}
				else if ((chArray[k] >= 'Q') && (chArray[k] <= 'd'))
				{
					chArray[k] = (char) (chArray[k] - '\n');
				}
				else if ((chArray[k] >= 'e') && (chArray[k] <= 'x'))
				{
					chArray[k] = (char) (chArray[k] - '!');
				}
				else if ((chArray[k] >= 'y') && (chArray[k] <= '\x008c'))
				{
					chArray[k] = (char) (chArray[k] - '6');
				}
				else if ((chArray[k] >= '\x008d') && (chArray[k] <= '\x00a0'))
				{
					chArray[k] = (char) (chArray[k] - 'F');
				}
				else if ((chArray[k] >= '\x00a1') && (chArray[k] <= '\x00b4'))
				{
					chArray[k] = (char) (chArray[k] - '\\');
				}
				else if ((chArray[k] >= '\x00b5') && (chArray[k] <= '\x00c8'))
				{
					chArray[k] = (char) (chArray[k] - 'r');
				}
			}
			for (int m = 0; m <= 11; m++)
			{
				str2 = str2 + chArray[m].ToString();
			}
			// The result is 13 characters: six, a hyphen, then six.
			string ret = string.Format("{0}-{1}", str2.Substring(0, 6), str2.Substring(6));
			return ret;
		}

		public string FormatRegistrationKey(string p_RegSoftValue)
		{
			string str = null;
			char[] chArray = new char[12];
			// Reads indices 0 to 9, so p_RegSoftValue needs at least ten characters, or the call
			// throws; null also throws. In a value shaped like GenerateRegistrationCode's output,
			// index 6 is the hyphen.
			chArray[0] = (char) (p_RegSoftValue[8] - '\x0005');
			chArray[1] = (char) (p_RegSoftValue[1] - '#');
			chArray[2] = (char) (p_RegSoftValue[3] + '&');
			chArray[3] = (char) (p_RegSoftValue[8] - '0');
			// This position divides by 3 instead of adding an offset.
			chArray[4] = (char) (p_RegSoftValue[6] / '\x0003');
			chArray[5] = (char) (p_RegSoftValue[9] - '\f');
			chArray[6] = (char) (p_RegSoftValue[0] + '-');
			chArray[7] = (char) (p_RegSoftValue[2] - '@');
			chArray[8] = (char) (p_RegSoftValue[4] + ')');
			// Positions 9, 10 and 11 all come from index 7 with the same offset, so they always
			// hold the same character.
			chArray[9] = (char) (p_RegSoftValue[7] - '(');
			chArray[10] = (char) (p_RegSoftValue[7] - '(');
			chArray[11] = (char) (p_RegSoftValue[7] - '(');
			for (int j = 0; j < 12; j++)
			{
				if ((chArray[j] >= '\x0001') && (chArray[j] <= '\x0014'))
				{
					chArray[j] = (char) (chArray[j] + 'D');
				}
				else if ((chArray[j] >= '\x0015') && (chArray[j] <= '('))
				{
					chArray[j] = (char) (chArray[j] + '1');
				}
				else if ((chArray[j] >= ')') && (chArray[j] <= '<'))
				{
					chArray[j] = (char) (chArray[j] + '\x0018');
				}
				else if ((chArray[j] >= '=') && (chArray[j] <= 'P'))
				{
					chArray[j] = (char) (chArray[j] + '\x0001');
				}
				else if ((chArray[j] >= 'Q') && (chArray[j] <= 'd'))
				{
					chArray[j] = (char) (chArray[j] - '\n');
				}
				else if ((chArray[j] >= 'e') && (chArray[j] <= 'x'))
				{
					chArray[j] = (char) (chArray[j] - '!');
				}
				else if ((chArray[j] >= 'y') && (chArray[j] <= '\x008c'))
				{
					chArray[j] = (char) (chArray[j] - '6');
				}
				else if ((chArray[j] >= '\x008d') && (chArray[j] <= '\x00a0'))
				{
					chArray[j] = (char) (chArray[j] - 'F');
				}
				else if ((chArray[j] >= '\x00a1') && (chArray[j] <= '\x00b4'))
				{
					chArray[j] = (char) (chArray[j] - '\\');
				}
				else if ((chArray[j] >= '\x00b5') && (chArray[j] <= '\x00c8'))
				{
					chArray[j] = (char) (chArray[j] - 'r');
				}
			}
			// Fixed permutation of the twelve remapped characters.
			string[] strArray = new string[12];
			strArray[0] = chArray[5].ToString();
			strArray[1] = chArray[7].ToString();
			strArray[2] = chArray[11].ToString();
			strArray[3] = chArray[1].ToString();
			strArray[4] = chArray[0].ToString();
			strArray[5] = chArray[9].ToString();
			strArray[6] = chArray[8].ToString();
			strArray[7] = chArray[4].ToString();
			strArray[8] = chArray[10].ToString();
			strArray[9] = chArray[3].ToString();
			strArray[10] = chArray[2].ToString();
			strArray[11] = chArray[6].ToString();
			str = string.Concat(strArray);
			// The groups have 3, 3 and 5 characters, so the output is 13 characters long. The
			// character at index 6 of the permuted string is not included.
			str = string.Format("{0}-{1}-{2}", str.Substring(0, 3), str.Substring(3, 3), str.Substring(7));
			string ret = str;
			return ret;
		}
	}
}
