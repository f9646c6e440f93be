namespace WordAccessories
{
    /// <summary>Hebrew letters that have a wide form.</summary>
    public enum Letters
    {
        /// <summary>
        /// Values are Unicode code points. ALEPH to TAV also bound the Hebrew letter range kept in
        /// bookmark names.
        /// </summary>
        ALEPH = 0x05D0,
        DALET = 0x05D3,
        HE = 0x05D4,
        KAF = 0x05DB,
        LAMED = 0x05DC,
        FINALMEM = 0x05DD,
        RESH = 0x05E8,
        TAV = 0x05EA
    }

    /// <summary>The wide forms of the letters (Hebrew presentation forms).</summary>
    public enum WideLetters
    {
        /// <summary>
        /// Each wide form pairs by name with its letter in Letters.
        /// </summary>
        WIDE_ALEPH = 0xFB21,
        WIDE_DALET = 0xFB22,
        WIDE_HE = 0xFB23,
        WIDE_KAF = 0xFB24,
        WIDE_LAMED = 0xFB25,
        WIDE_FINALMEM = 0xFB26,
        WIDE_RESH = 0xFB27,
        WIDE_TAV = 0xFB28
    }
}
