/*
 * Two TextMeshPro input validators: one accepts only digits, the other accepts digits and builds a
 * phone number shaped like (555) 555-5555 as they are typed, adding the brackets, space and dash
 * itself and moving the caret past them.
 */
using UnityEngine;

namespace TMPro
{
	[System.Serializable]
	public class TMP_DigitValidator : TMP_InputValidator
	{
		// Custom text input validation function
		public override char Validate(ref string text, ref int pos, char ch)
		{
			if (ch >= '0' && ch <= '9')
			{
				text += ch;
				pos += 1;
				return ch;
			}

			// Any other character returns the zero character, leaving text and pos unchanged.
			return (char)0;
		}
	}

	[System.Serializable]
	public class TMP_PhoneNumberValidator : TMP_InputValidator
	{
		// Custom text input validation function
		public override char Validate(ref string text, ref int pos, char ch)
		{
			Debug.Log("Trying to validate...");
			if (ch < '0' || ch > '9')
			{
				return (char)0;
			}
			// Only the case where i equals the current length appends; the earlier cases just set
			// pos, so pos ends at the last case's value. Example: "(55" plus 5 gives "(555) " with
			// pos 6; 14 or more characters append nothing and leave pos at 14.
			int len = text.Length;
			for (int i= 0; i <= len; ++i)
            {
				switch (i)
                {
					case 0://first character, prepend a (
						if(i == len)
							text += ("(" + ch);
						pos = 2;
						break;
					case 1:
						if (i == len)
							text += ch;
						pos = 2;
						break;
					case 2:
						if (i == len)
							text += ch;
						pos = 3;
						break;
					case 3:
						if (i == len)
							text += ch + ") ";
						pos = 6;
						break;
					case 4:
						if (i == len) text += ") " + ch;
						pos = 7;
						break;
					case 5:
						if (i == len)
							text += " " + ch;
						pos = 7;
						break;
					case 6:
						if (i == len)
							text += ch;
						pos = 7;
						break;
					case 7:
						if (i == len)
							text += ch;
						pos = 8;
						break;
					case 8:
						if (i == len)
							text += ch + "-";
						pos = 10;
						break;
					case 9:
						if (i == len)
							text += "-" + ch;
						pos = 11;
						break;
					case 10:
						if (i == len)
							text += ch;
						pos = 11;
						break;
					case 11:
						if (i == len) text += ch;
						pos = 12;
						break;
					case 12:
						if (i == len)
							text += ch;
						pos = 13;
						break;
					case 13:
						if (i == len)
							text += ch;
						pos = 14;
						break;
				}
            }
			return ch;
		}
	}
}
