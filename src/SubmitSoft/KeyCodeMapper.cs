/*
 * Translates a form code string into an integer position code with a single lookup switch. The
 * class holds no state, so the result depends only on the input string and one instance can serve
 * any number of calls.
 */
namespace FlashHand.SubmitSoft
{
	public class KeyCodeMapper
	{
        /// <summary>
        /// 单证代码转位串代码
        /// </summary>
        public int MapToCode(string sForm)
        {
            // Matching is exact and case-sensitive, so "11A" or "11 " fall through to the default.
            // A null string also reaches the default rather than throwing. The results mostly rise
            // with the input but are not contiguous: values such as 6, 8, 28, 29, 31, 32, 34, 41
            // and 42 are never returned.
            switch (sForm)
            {
                case "10":
                    return 0;
                case "11":
                    return 1;
                // Each lettered variant takes the slot right after its base code: "11" gives 1,
                // "11a" gives 2 and "11b" gives 3.
                case "11a":
                    return 2;
                case "11b":
                    return 3;
                case "14":
                    return 4;
                case "15":
                    return 5;
                case "17":
                    return 7;
                case "18":
                    return 9;
                case "18a":
                    return 10;
                case "19a":
                    return 11;
                case "19b":
                    return 12;
                case "19c":
                    return 13;
                case "19d":
                    return 14;
                case "20":
                    return 15;
                case "21":
                    return 16;
                case "22":
                    return 17;
                case "22a":
                    return 18;
                case "23":
                    return 19;
                case "25":
                    return 20;
                case "26":
                    return 21;
                case "27":
                    return 22;
                case "28":
                    return 23;
                case "29":
                    return 24;
                case "30":
                    return 25;
                case "32":
                    return 26;
                case "33":
                    return 27;
                case "34a":
                    return 30;
                case "35":
                    return 33;
                case "36":
                    return 35;
                case "37":
                    return 36;
                case "38":
                    return 37;
                case "39":
                    return 38;
                case "40":
                    return 39;
                case "41":
                    return 40;
                case "45":
                    return 43;
                case "46":
                    return 44;
                case "49":
                    return 45;
                case "50":
                    return 46;
                case "51":
                    return 47;
                case "52":
                    return 48;
                case "53":
                    return 49;
                case "54":
                    return 50;
                case "56":
                    return 52;
                case "66":
                    return 56;
                case "69":
                    return 59;
                case "75":
                    return 65;
                case "76":
                    return 66;
                case "77":
                    return 67;
                case "78":
                    return 68;
                case "79":
                    return 69;
                // "80" breaks the rising order. It gives 51, the slot left between "54" (50) and
                // "56" (52).
                case "80":
                    return 51;
                // An unlisted code returns 0, the same value as "10", so a caller cannot tell the
                // two apart from the result alone.
                default:
                    return 0;
            }
        }
        public KeyCodeMapper()
		{
		}
	}
}
