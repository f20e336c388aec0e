using System.Text.RegularExpressions;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000
{
	/// <summary>
	/// 入力チェック (ユーザ情報登録)
	/// </summary>
	[StandardModule]
	internal sealed class InputCheck
	{
		// 全角カタカナ(長音、中点、全角スペースを含む)
		public static bool CheckZenKANA(string pStr)
		{
			return Regex.IsMatch(pStr, "^[ァ-ヶー・　]+$");
		}

		// 半角カタカナ(半角スペースを含む)
		public static bool CheckHanKANA(string pStr)
		{
			return Regex.IsMatch(pStr, "^[ｦ-ﾟ ]+$");
		}

		// 郵便番号 000-0000
		public static bool CheckPOST(string pStr)
		{
			return Regex.IsMatch(pStr, "^[0-9]{3}-[0-9]{4}$");
		}

		// 電話番号 (市外局番から、ハイフン区切りまたは数字のみ、数字10～11桁)
		public static bool CheckPhoneNumber(string pStr)
		{
			return (Regex.IsMatch(pStr, "^0[0-9]{1,4}-[0-9]{1,4}-[0-9]{3,4}$") || Regex.IsMatch(pStr, "^0[0-9]{9,10}$")) && Regex.IsMatch(pStr.Replace("-", ""), "^[0-9]{10,11}$");
		}

		public static bool CheckMailAddress(string pStr)
		{
			return Regex.IsMatch(pStr, "^[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(\\.[A-Za-z0-9-]+)+$");
		}
	}
}
