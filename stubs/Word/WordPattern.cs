// Stand-in for Word's find syntax (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Translates a Word find text (plain or with wildcards) to a .NET regular expression, and a Word replacement text
// to the text that replaces a match.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    internal static class WordPattern
    {
        private const string wordChar = @"[\w]";
        private const string anyDigit = "[0-9]";
        private const string anyLetter = @"\p{L}";
        private const string whiteSpace = "(?:[ \t\u00A0]+)";

        internal static Regex ToRegex(string findText, bool matchWildcards, bool matchCase, bool matchWholeWord)
        {
            string pattern = matchWildcards ? wildcardPattern(findText) : plainPattern(findText);
            RegexOptions options = RegexOptions.CultureInvariant | RegexOptions.Singleline;

            if (!matchWildcards)
            {
                // Word offers "whole words" and "match case" only when wildcards are off; wildcards always match case.
                if (matchWholeWord) pattern = "(?<!" + wordChar + ")(?:" + pattern + ")(?!" + wordChar + ")";
                if (!matchCase) options |= RegexOptions.IgnoreCase;
            }

            return new Regex(pattern, options);
        }

        internal static string Expand(string replaceText, bool matchWildcards, Match match)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;

            while (i < replaceText.Length)
            {
                char c = replaceText[i];

                if (c == '^' && i + 1 < replaceText.Length)
                {
                    if (replaceText[i + 1] == '&')
                    {
                        sb.Append(match.Value);
                        i += 2;
                    }
                    else sb.Append(caretChar(replaceText, ref i));
                }
                else if (matchWildcards && c == '\\' && i + 1 < replaceText.Length)
                {
                    char n = replaceText[i + 1];
                    if (n >= '1' && n <= '9') sb.Append(match.Groups[n - '0'].Value);
                    else sb.Append(n);
                    i += 2;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }

            return sb.ToString();
        }

        /// <summary>Without wildcards everything is literal but the ^ codes.</summary>
        private static string plainPattern(string text)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;

            while (i < text.Length)
            {
                if (text[i] == '^' && i + 1 < text.Length) sb.Append(caretPattern(text, ref i));
                else sb.Append(Regex.Escape(text[i++].ToString()));
            }

            return sb.ToString();
        }

        private static string wildcardPattern(string text)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;

            while (i < text.Length)
            {
                char c = text[i];

                switch (c)
                {
                    case '?':
                        sb.Append('.');
                        i++;
                        break;
                    case '*':
                        sb.Append(".*?");
                        i++;
                        break;
                    case '@':
                        sb.Append('+');
                        i++;
                        break;
                    case '{':
                        int close = text.IndexOf('}', i);
                        sb.Append(text, i, close - i + 1);
                        i = close + 1;
                        break;
                    case '[':
                        sb.Append(setPattern(text, ref i));
                        break;
                    case '(':
                    case ')':
                        sb.Append(c);
                        i++;
                        break;
                    case '<':
                        sb.Append("(?<!" + wordChar + ")");
                        i++;
                        break;
                    case '>':
                        sb.Append("(?!" + wordChar + ")");
                        i++;
                        break;
                    case '\\':
                        if (i + 1 < text.Length) i++;
                        sb.Append(Regex.Escape(text[i++].ToString()));
                        break;
                    case '^':
                        // Here ^?, ^# and ^$ keep their plain-search meaning, unlike Word, which
                        // rejects them when wildcards are on.
                        if (i + 1 < text.Length) sb.Append(caretPattern(text, ref i));
                        else sb.Append(Regex.Escape(text[i++].ToString()));
                        break;
                    default:
                        sb.Append(Regex.Escape(c.ToString()));
                        i++;
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>A set [...] from text[i] ('['): [!...] negates, a-b is a range, \ escapes, ^ codes name characters.</summary>
        private static string setPattern(string text, ref int i)
        {
            StringBuilder sb = new StringBuilder("[");
            i++;

            if (i < text.Length && text[i] == '!')
            {
                sb.Append('^');
                i++;
            }

            bool first = true;
            while (i < text.Length && text[i] != ']')
            {
                bool escaped = text[i] == '\\' && i + 1 < text.Length;
                char c;
                if (escaped)
                {
                    c = text[i + 1];
                    i += 2;
                }
                else if (text[i] == '^' && i + 1 < text.Length) c = caretChar(text, ref i)[0];
                else c = text[i++];

                // An unescaped '-' between two characters makes a range.
                if (c == '-' && !escaped && !first && i < text.Length && text[i] != ']') sb.Append('-');
                else sb.Append(setChar(c));
                first = false;
            }

            i++; // the closing ']'
            return sb.Append(']').ToString();
        }

        private static string setChar(char c)
        {
            return "\\]^-[".IndexOf(c) >= 0 ? "\\" + c : c.ToString();
        }

        /// <summary>The pattern of the ^ code at text[i] ('^'), moving i past it.</summary>
        private static string caretPattern(string text, ref int i)
        {
            switch (text[i + 1])
            {
                case 'w':
                    i += 2;
                    return whiteSpace;
                case '?':
                    i += 2;
                    return ".";
                case '#':
                    i += 2;
                    return anyDigit;
                case '$':
                    i += 2;
                    return anyLetter;
                default:
                    return Regex.Escape(caretChar(text, ref i));
            }
        }

        /// <summary>The character named by the ^ code at text[i] ('^'), moving i past it; an unknown code stays as written.</summary>
        private static string caretChar(string text, ref int i)
        {
            char code = text[i + 1];

            if (char.IsDigit(code) || code == 'u')
            {
                // ^nnn (^0nnn) a character code; ^unnnn a Unicode character.
                int start = i + (code == 'u' ? 2 : 1);
                int max = code == 'u' ? 5 : (code == '0' ? 4 : 3);
                int end = start;
                while (end < text.Length && end - start < max && char.IsDigit(text[end])) end++;
                if (end > start)
                {
                    i = end;
                    // The number is taken as a Unicode value; Word reads ^0nnn as an ANSI code, so
                    // codes from 128 up can name other characters there.
                    return ((char)int.Parse(text.Substring(start, end - start), CultureInfo.InvariantCulture)).ToString();
                }
            }

            string s;
            switch (code)
            {
                case 'p': s = "\r"; break;
                case 't': s = "\t"; break;
                case 'l': s = "\v"; break;
                case 'm': s = "\f"; break;
                case 'n': s = "\u000E"; break;
                case 's': s = "\u00A0"; break;
                case '~': s = "\u001E"; break;
                case '-': s = "\u001F"; break;
                case '+': s = "\u2014"; break;
                case '=': s = "\u2013"; break;
                case '^': s = "^"; break;
                // An unknown code is kept as a literal '^' here, where Word reports the code as
                // not valid.
                default:
                    i++;
                    return "^";
            }

            i += 2;
            return s;
        }
    }
}
