/*
 * Formats typed digits into the mask "(XXX) XXX-XXXX". Each accepted digit is appended at the end
 * of the text, together with any bracket, space or dash that belongs at that length. The caret is
 * then moved past it. Any character other than 0–9 is rejected.
 */
using UnityEngine;
using System;

namespace TMPro
{
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            //filter out non-digit characters
            Debug.Log("Trying to validate...");
            // Rejected characters return char 0. Accepted digits are returned unchanged after text
            // has been rebuilt.
            if(ch < '0' || ch > '9')
            {
                return (char)0;
            }


            int length = text.Length;
            // The loop runs up to length inclusive, but only the pass where i equals the current
            // length appends. Every earlier pass still overwrites pos, so the final caret comes
            // from the case that matches the length.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    //position 0 '('
                    case 0:
                        if (i == length) text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == length) text += ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == length) text += ch;
                        pos = 3;
                        break;
                    case 3:
                        // The third area-code digit closes the bracket: "(12" plus 3 gives "(123)
                        // " with the caret at 6.
                        if (i == length) text += ch + ") ";
                        pos = 6;
                        break;
                    case 4:
                        // Length 4 means "(123" has no closing part yet, so ") " is inserted
                        // before the digit.
                        if (i == length) text += ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == length) text += " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == length) text += ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == length) text += ch;
                        pos = 8;
                        break;
                    case 8:
                        if (i == length) text += ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length) text += "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == length) text += ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == length) text += ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == length) text += ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == length) text += ch;
                        pos = 14;
                        break;
                    // From length 14 on, nothing is appended and pos keeps the 14 set by case 13.
                    default:
                        break;
                }
            }
            return ch;
        }
    }
}
