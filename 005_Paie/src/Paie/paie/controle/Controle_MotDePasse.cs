/*
 * Normalises login and password text and derives the stored password form. crypter takes the MD5
 * hash of the input and maps each character found in sourceChars to the character at the same
 * index in targetChars. It then trims the result, applies one replacement and lower-cases it.
 */
namespace Paie.paie.controle
{
	using System;

	using Paie.Outils;

	public class Controle_MotDePasse
	{
		/// <summary>
		/// The two strings form an index-aligned map; targetChars must be at least as long as
		/// sourceChars.
		/// </summary>
		private static string sourceChars = ResourceLoader.TextValue495;
		private static string targetChars = ResourceLoader.TextValue496;

		public static string loginToString(string pTxtLogin)
		{
			pTxtLogin = pTxtLogin ?? ResourceLoader.TextValue483;
			pTxtLogin = pTxtLogin.Trim();
			pTxtLogin = pTxtLogin.Replace(ResourceLoader.TextValue484, ResourceLoader.TextValue485);
			pTxtLogin = pTxtLogin.ToLower();

			return pTxtLogin;
		}

		public static string motDePasseToString(string pTxtpwd)
		{
			pTxtpwd = pTxtpwd ?? ResourceLoader.TextValue486;
			pTxtpwd = pTxtpwd.Trim();
			pTxtpwd = pTxtpwd.Replace(ResourceLoader.TextValue487, ResourceLoader.TextValue488);
			pTxtpwd = pTxtpwd.ToLower();

			return pTxtpwd;
		}

		/// <summary>
		/// Returns false only when the trimmed password, after one replacement, equals
		/// TextValue492.
		/// </summary>
		public static Boolean isValid_motDePasse(string pPasword)
		{
			Boolean flag = true;
			pPasword = pPasword ?? ResourceLoader.TextValue489;
			if (pPasword.Trim().Replace(ResourceLoader.TextValue490, ResourceLoader.TextValue491).Equals(ResourceLoader.TextValue492))
			{
				flag = false;
			}

			return flag;
		}

		public static string crypter(string pConstC)
		{
			string text = Crypter_MD5.GetMd5Hash(pConstC);

			char[] array = text.ToCharArray();
			char[] array2 = sourceChars.ToCharArray();
			char[] array3 = targetChars.ToCharArray();

			char[] array4 = text.ToCharArray();
			// The inner loop has no break, so if a character appears twice in sourceChars, the
			// later index wins. Lookups read the unchanged array, so a mapped character is never
			// mapped again.
			for (int i = 0; i < array.Length; i++)
			{
				char c = array[i];
				for (int j = 0; j < sourceChars.Length; j++)
				{
					char c2 = sourceChars[j];
					if (c == c2)
					{
						array4[i] = array3[j];
					}
				}
			}

			string text2 = new string(array4).Trim();
			text2 = text2.Replace(ResourceLoader.TextValue493, ResourceLoader.TextValue494);
			text2 = text2.ToLower();

			return text2;
		}
	}

}
