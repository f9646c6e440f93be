// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// Find and replace over a range or the selection, with Word's patterns (WordPattern) and formatting criteria.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public class Find
    {
        private const int Undefined = 9999999;
        private readonly Range owner;
        internal readonly Fmt font = new Fmt();
        private int highlight = Undefined;
        private WdLanguageID? lang;
        private Story lastStory;
        private int lastStart = -1, lastEnd = -1;

        internal Find(Range owner)
        {
            this.owner = owner;
            Replacement = new Replacement(this, owner.Doc);
            Font = new Font(font, () => Format = true);
            Wrap = owner is Selection ? WdFindWrap.wdFindContinue : WdFindWrap.wdFindStop;
        }

        public string Text { get; set; } = "";

        public Replacement Replacement { get; }

        public bool MatchWildcards { get; set; }

        public bool MatchCase { get; set; }

        public bool MatchWholeWord { get; set; }

        public bool MatchSoundsLike { get; set; }

        public bool MatchAllWordForms { get; set; }

        public bool Forward { get; set; } = true;

        public WdFindWrap Wrap { get; set; }

        /// <summary>Set by giving formatting to find or to replace with.</summary>
        public bool Format { get; set; }

        public bool Found { get; private set; }

        /// <summary>-1 (or 1): highlighted text of any colour; 0: not highlighted; 9999999: either.</summary>
        public int Highlight
        {
            get => highlight;
            set { highlight = value; Format = true; }
        }

        public WdLanguageID LanguageID
        {
            get => lang ?? WdLanguageID.wdLanguageNone;
            set { lang = value; Format = true; }
        }

        public Font Font { get; }

        public void ClearFormatting()
        {
            highlight = Undefined;
            lang = null;
            Replacement.ClearFmt(font);
            Format = false;
        }

        /// <summary>
        /// Unlike Word, which applies them to the search, this stub ignores MatchKashida,
        /// MatchDiacritics, MatchAlefHamza and MatchControl. Only the other arguments reach Run.
        /// </summary>
        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null,
            object MatchWildcards = null, object MatchSoundsLike = null, object MatchAllWordForms = null,
            object Forward = null, object Wrap = null, object Format = null, object ReplaceWith = null,
            object Replace = null, object MatchKashida = null, object MatchDiacritics = null,
            object MatchAlefHamza = null, object MatchControl = null)
            => Run(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward,
                Wrap, Format, ReplaceWith, Replace);

        /// <summary>
        /// Besides the four options that Execute ignores, this stub also drops MatchPrefix,
        /// MatchSuffix, MatchPhrase, IgnoreSpace and IgnorePunct, which Word applies to the search.
        /// </summary>
        public bool Execute2007(object FindText = null, object MatchCase = null, object MatchWholeWord = null,
            object MatchWildcards = null, object MatchSoundsLike = null, object MatchAllWordForms = null,
            object Forward = null, object Wrap = null, object Format = null, object ReplaceWith = null,
            object Replace = null, object MatchKashida = null, object MatchDiacritics = null,
            object MatchAlefHamza = null, object MatchControl = null, object MatchPrefix = null,
            object MatchSuffix = null, object MatchPhrase = null, object IgnoreSpace = null, object IgnorePunct = null)
            => Run(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward,
                Wrap, Format, ReplaceWith, Replace);

        private static bool Given(object o) => o != null && o != Type.Missing;

        private bool Run(object findText, object matchCase, object matchWholeWord, object matchWildcards,
            object matchSoundsLike, object matchAllWordForms, object forward, object wrap, object format,
            object replaceWith, object replace)
        {
            if (Given(findText)) Text = findText.ToString();
            if (Given(matchCase)) MatchCase = Convert.ToBoolean(matchCase);
            if (Given(matchWholeWord)) MatchWholeWord = Convert.ToBoolean(matchWholeWord);
            if (Given(matchWildcards)) MatchWildcards = Convert.ToBoolean(matchWildcards);
            if (Given(matchSoundsLike)) MatchSoundsLike = Convert.ToBoolean(matchSoundsLike);
            if (Given(matchAllWordForms)) MatchAllWordForms = Convert.ToBoolean(matchAllWordForms);
            if (Given(forward)) Forward = Convert.ToBoolean(forward);
            if (Given(wrap)) Wrap = (WdFindWrap)Convert.ToInt32(wrap);
            if (Given(format)) Format = Convert.ToBoolean(format);
            if (Given(replaceWith)) Replacement.Text = replaceWith.ToString();
            var mode = (WdReplace)Story.Count(replace, 0);

            // Only MatchWildcards, MatchCase and MatchWholeWord shape the pattern. MatchSoundsLike
            // and MatchAllWordForms are stored, but unlike in Word they never change what is
            // found.
            Regex rx = string.IsNullOrEmpty(Text) ? null : WordPattern.ToRegex(Text, MatchWildcards, MatchCase, MatchWholeWord);
            if (rx == null && !HasCriteria) return Found = false;

            Story s = owner.story;
            bool continuing = s == lastStory && owner.start == lastStart && owner.end == lastEnd;
            bool within = owner.start < owner.end && !continuing;

            if (mode == WdReplace.wdReplaceAll)
            {
                int a0 = owner.start, b0 = owner.end;
                int a = within ? a0 : Wrap == WdFindWrap.wdFindContinue ? 0 : Forward ? owner.end : 0;
                int b = within ? b0 : Wrap == WdFindWrap.wdFindContinue || Forward ? s.Length : owner.start;
                int count = 0;
                owner.Doc.App.Batch(() =>
                {
                    for (int pos = a; ;)
                    {
                        var hit = FindIn(s, pos, b, rx, true);
                        if (hit == null) break;
                        var (ms, me, m) = hit.Value;
                        int len0 = s.Length;
                        ReplaceMatch(s, ms, me, m);
                        int delta = s.Length - len0;
                        b += delta;
                        pos = me + delta;
                        count++;
                    }
                });
                if (within) { owner.start = a0; owner.end = Math.Max(a0, Math.Min(b, s.Length)); }
                lastStory = null;
                return Found = count > 0;
            }

            (int, int, Match)? found;
            if (within) found = FindIn(s, owner.start, owner.end, rx, Forward);
            else if (Forward)
            {
                found = FindIn(s, owner.end, s.Length, rx, true);
                if (found == null && Wrap == WdFindWrap.wdFindContinue) found = FindIn(s, 0, owner.start, rx, true);
            }
            else
            {
                found = FindIn(s, 0, owner.start, rx, false);
                if (found == null && Wrap == WdFindWrap.wdFindContinue) found = FindIn(s, owner.end, s.Length, rx, false);
            }
            if (found == null) return Found = false;

            var (fs, fe, fm) = found.Value;
            if (mode == WdReplace.wdReplaceOne)
                owner.Doc.App.Batch(() => { var (ns, ne) = ReplaceMatch(s, fs, fe, fm); fs = ns; fe = ne; });
            owner.start = fs;
            owner.end = fe;
            lastStory = s;
            lastStart = fs;
            lastEnd = fe;
            return Found = true;
        }

        private bool HasCriteria => highlight != Undefined || lang != null || Replacement.HasFont(font);

        /// <summary>Does character i meet the formatting asked for?</summary>
        private bool Meets(Story s, int i)
        {
            // Of the Find font, only Hidden, Bold, BoldBi, Italic and Size are checked. ItalicBi,
            // SizeBi, Spacing and Scaling are ignored here, though Word matches on them. Each of
            // them still counts in HasCriteria, so a search with no text and only Spacing set
            // matches the whole span it searches.
            if (highlight != Undefined && (s.F[i].Highlight != WdColorIndex.wdAuto) != (highlight != 0)) return false;
            if (lang != null && s.CharValue(i, f => f.Lang) != lang) return false;
            if (font.Hidden != null && s.CharValue(i, f => f.Hidden) != font.Hidden) return false;
            if (font.Bold != null && s.CharValue(i, f => f.Bold) != font.Bold) return false;
            if (font.BoldBi != null && s.CharValue(i, f => f.BoldBi) != font.BoldBi) return false;
            if (font.Italic != null && s.CharValue(i, f => f.Italic) != font.Italic) return false;
            if (font.Size != null && s.CharValue(i, f => f.Size) != font.Size) return false;
            return true;
        }

        private bool Meets(Story s, int a, int b)
        {
            for (int i = a; i < b; i++) if (!Meets(s, i)) return false;
            return true;
        }

        /// <summary>The first (or last) match inside [a, b): of the pattern, or with no text a whole run of the formatting.</summary>
        private (int, int, Match)? FindIn(Story s, int a, int b, Regex rx, bool forward)
        {
            b = Math.Min(b, s.Length);
            if (a >= b) return null;
            (int, int, Match)? last = null;
            if (rx == null)
            {
                for (int i = a; i < b; i++)
                {
                    if (!Meets(s, i)) continue;
                    int j = i;
                    while (j < b && Meets(s, j)) j++;
                    if (forward) return (i, j, null);
                    last = (i, j, null);
                    i = j;
                }
                return last;
            }
            bool criteria = HasCriteria;
            string text = s.T.ToString();
            for (Match m = rx.Match(text, a); m.Success && m.Index < b; m = m.NextMatch())
            {
                if (m.Length == 0 || m.Index + m.Length > b) continue;
                if (criteria && !Meets(s, m.Index, m.Index + m.Length)) continue;
                if (forward) return (m.Index, m.Index + m.Length, m);
                last = (m.Index, m.Index + m.Length, m);
            }
            return last;
        }

        /// <summary>Replaces a match (keeping the found text when only formatting replaces it); the new text takes the
        /// formatting of the match's first character, then the replacement formatting.</summary>
        private (int, int) ReplaceMatch(Story s, int ms, int me, Match m)
        {
            string rep = Replacement.Text ?? "";
            int ns = ms, ne = me;
            if (rep != "" || !Replacement.HasFormatting)
            {
                string text = m != null ? WordPattern.Expand(rep, MatchWildcards, m) ?? ""
                    : rep.Replace("^&", s.Text(ms, me));
                Fmt first = s.F[ms];
                Fmt mark = s.T[ms] == '\r' ? first : s.MarkOf(me);
                var fmts = new Fmt[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    bool isMark = Story.IsMarkChar(text[i]);
                    fmts[i] = first.ForText(isMark);
                    if (isMark) fmts[i].CopyPara(mark);
                }
                ns = s.Replace(ms, me, text, fmts);
                ne = ns + text.Length;
            }
            Replacement.Apply(s, ns, ne);
            return (ns, ne);
        }
    }

    public class Replacement
    {
        private const int Undefined = 9999999;
        private readonly Find find;
        private readonly Document doc;
        internal readonly Fmt font = new Fmt();
        private Style style;
        private int highlight = Undefined;
        private WdLanguageID? lang;

        internal Replacement(Find find, Document doc)
        {
            this.find = find;
            this.doc = doc;
            Font = new Font(font, () => find.Format = true);
        }

        public string Text { get; set; } = "";

        public Font Font { get; }

        /// <summary>Getter: the style's name ("" for none). Setter: a Style, a style name or a WdBuiltinStyle.</summary>
        public dynamic Style
        {
            get => style?.NameLocal ?? "";
            set
            {
                object v = value;
                style = v == null || (v is string n && n == "") ? null : doc.Styles.Resolve(v);
                find.Format = true;
            }
        }

        /// <summary>-1 (or 1): highlight with Options.DefaultHighlightColorIndex; 0: remove highlight.</summary>
        public int Highlight
        {
            get => highlight;
            set { highlight = value; find.Format = true; }
        }

        public WdLanguageID LanguageID
        {
            get => lang ?? WdLanguageID.wdLanguageNone;
            set { lang = value; find.Format = true; }
        }

        public void ClearFormatting()
        {
            style = null;
            highlight = Undefined;
            lang = null;
            ClearFmt(font);
        }

        internal static void ClearFmt(Fmt f)
        {
            f.Hidden = f.Bold = f.BoldBi = f.Italic = f.ItalicBi = null;
            f.Size = f.SizeBi = f.Spacing = null;
            f.Scaling = null;
        }

        internal static bool HasFont(Fmt f)
            => f.Hidden != null || f.Bold != null || f.BoldBi != null || f.Italic != null || f.ItalicBi != null
               || f.Size != null || f.SizeBi != null || f.Spacing != null || f.Scaling != null;

        internal bool HasFormatting => style != null || highlight != Undefined || lang != null || HasFont(font);

        internal void Apply(Story s, int a, int b)
        {
            if (!HasFormatting || b <= a) return;
            WdColorIndex hl = highlight == 0 ? WdColorIndex.wdAuto : doc.App.Options.DefaultHighlightColorIndex;
            s.Format(a, b, f =>
            {
                if (style != null && style.Type == WdStyleType.wdStyleTypeCharacter) f.CharStyle = style;
                if (highlight != Undefined) f.Highlight = hl;
                if (lang != null) f.Lang = lang;
                f.Hidden = font.Hidden ?? f.Hidden; f.Bold = font.Bold ?? f.Bold; f.BoldBi = font.BoldBi ?? f.BoldBi;
                f.Italic = font.Italic ?? f.Italic; f.ItalicBi = font.ItalicBi ?? f.ItalicBi;
                f.Size = font.Size ?? f.Size; f.SizeBi = font.SizeBi ?? f.SizeBi;
                f.Spacing = font.Spacing ?? f.Spacing; f.Scaling = font.Scaling ?? f.Scaling;
            });
            if (style != null && style.Type != WdStyleType.wdStyleTypeCharacter)
                s.FormatParas(a, b, m => { m.ParaStyle = style; m.ClearPara(); });
        }
    }
}
