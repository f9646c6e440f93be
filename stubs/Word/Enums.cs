// Stand-in for Word's object model (Microsoft.Office.Interop.Word), written for this project: Word can't run here.
// The enumerations the project uses, with Word's own values.
namespace Microsoft.Office.Interop.Word
{
    public enum WdColorIndex
    {
        wdByAuthor = -1, wdAuto = 0, wdNoHighlight = 0, wdBlack = 1, wdBlue = 2, wdTurquoise = 3, wdBrightGreen = 4,
        wdPink = 5, wdRed = 6, wdYellow = 7, wdWhite = 8, wdDarkBlue = 9, wdTeal = 10, wdGreen = 11, wdViolet = 12,
        wdDarkRed = 13, wdDarkYellow = 14, wdGray50 = 15, wdGray25 = 16, wdClassicRed = 17, wdClassicBlue = 18,
        wdUndefined = 9999999
    }

    /// <summary>
    /// Only some of Word's built-in styles are listed here. Word's own enumeration has many more.
    /// </summary>
    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading2 = -3, wdStyleHeading3 = -4, wdStyleHeading4 = -5,
        wdStyleHeading5 = -6, wdStyleHeading6 = -7, wdStyleHeading7 = -8, wdStyleHeading8 = -9, wdStyleHeading9 = -10,
        wdStyleTOC1 = -20, wdStyleTOC2 = -21, wdStyleTOC3 = -22, wdStyleTOC4 = -23, wdStyleTOC5 = -24,
        wdStyleTOC6 = -25, wdStyleTOC7 = -26, wdStyleTOC8 = -27, wdStyleTOC9 = -28,
        wdStyleFootnoteText = -30, wdStyleHeader = -32, wdStyleFooter = -33, wdStyleFootnoteReference = -39,
        wdStyleDefaultParagraphFont = -66, wdStyleBodyText = -67, wdStyleBodyText2 = -81, wdStyleBodyText3 = -82,
        wdStyleHyperlink = -86, wdStyleQuote = -181
    }

    public enum WdStyleType
    {
        wdStyleTypeParagraph = 1, wdStyleTypeCharacter = 2, wdStyleTypeTable = 3, wdStyleTypeList = 4,
        wdStyleTypeParagraphOnly = 5, wdStyleTypeLinked = 6
    }

    public enum WdUnits
    {
        wdCharacter = 1, wdWord = 2, wdSentence = 3, wdParagraph = 4, wdLine = 5, wdStory = 6, wdScreen = 7,
        wdSection = 8, wdColumn = 9, wdRow = 10, wdWindow = 11, wdCell = 12, wdCharacterFormatting = 13,
        wdParagraphFormatting = 14, wdTable = 15, wdItem = 16
    }

    public enum WdConstants
    {
        wdBackward = -1073741823, wdAutoPosition = 0, wdFirst = 1, wdToggle = 9999998, wdUndefined = 9999999,
        wdForward = 1073741823
    }

    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }

    public enum WdMovementType { wdMove = 0, wdExtend = 1 }

    /// <summary>
    /// Only some of Word's information types are listed here. Word defines more, and any other
    /// value has no name in this stub.
    /// </summary>
    public enum WdInformation
    {
        wdActiveEndAdjustedPageNumber = 1, wdActiveEndSectionNumber = 2, wdActiveEndPageNumber = 3,
        wdNumberOfPagesInDocument = 4, wdHorizontalPositionRelativeToPage = 5, wdVerticalPositionRelativeToPage = 6,
        wdHorizontalPositionRelativeToTextBoundary = 7, wdVerticalPositionRelativeToTextBoundary = 8,
        wdFirstCharacterColumnNumber = 9, wdFirstCharacterLineNumber = 10, wdFrameIsSelected = 11, wdWithInTable = 12,
        wdStartOfRangeRowNumber = 13, wdEndOfRangeRowNumber = 14, wdMaximumNumberOfRows = 15,
        wdStartOfRangeColumnNumber = 16, wdEndOfRangeColumnNumber = 17, wdMaximumNumberOfColumns = 18,
        wdInHeaderFooter = 28, wdHeaderFooterType = 33
    }

    public enum WdStoryType
    {
        wdMainTextStory = 1, wdFootnotesStory = 2, wdEndnotesStory = 3, wdCommentsStory = 4, wdTextFrameStory = 5,
        wdEvenPagesHeaderStory = 6, wdPrimaryHeaderStory = 7, wdEvenPagesFooterStory = 8, wdPrimaryFooterStory = 9,
        wdFirstPageHeaderStory = 10, wdFirstPageFooterStory = 11
    }

    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }

    public enum WdSeekView
    {
        wdSeekMainDocument = 0, wdSeekPrimaryHeader = 1, wdSeekFirstPageHeader = 2, wdSeekEvenPagesHeader = 3,
        wdSeekPrimaryFooter = 4, wdSeekFirstPageFooter = 5, wdSeekEvenPagesFooter = 6, wdSeekFootnotes = 7,
        wdSeekEndnotes = 8, wdSeekCurrentPageHeader = 9, wdSeekCurrentPageFooter = 10
    }

    public enum WdViewType
    {
        wdNormalView = 1, wdOutlineView = 2, wdPrintView = 3, wdPrintPreview = 4, wdMasterView = 5, wdWebView = 6,
        wdReadingView = 7
    }

    public enum WdSpecialPane
    {
        wdPaneNone = 0, wdPanePrimaryHeader = 1, wdPaneFirstPageHeader = 2, wdPaneEvenPagesHeader = 3,
        wdPanePrimaryFooter = 4, wdPaneFirstPageFooter = 5, wdPaneEvenPagesFooter = 6, wdPaneFootnotes = 7,
        wdPaneEndnotes = 8, wdPaneComments = 15, wdPaneCurrentPageHeader = 16, wdPaneCurrentPageFooter = 17
    }

    public enum WdCursorType { wdCursorWait = 0, wdCursorIBeam = 1, wdCursorNormal = 2, wdCursorNorthwestArrow = 3 }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3,
        wdAlignParagraphDistribute = 4, wdAlignParagraphJustifyMed = 5, wdAlignParagraphJustifyHi = 7,
        wdAlignParagraphJustifyLow = 8, wdAlignParagraphThaiJustify = 9
    }

    public enum WdLineSpacing
    {
        wdLineSpaceSingle = 0, wdLineSpace1pt5 = 1, wdLineSpaceDouble = 2, wdLineSpaceAtLeast = 3,
        wdLineSpaceExactly = 4, wdLineSpaceMultiple = 5
    }

    public enum WdTabAlignment
    {
        wdAlignTabLeft = 0, wdAlignTabCenter = 1, wdAlignTabRight = 2, wdAlignTabDecimal = 3, wdAlignTabBar = 4,
        wdAlignTabList = 6
    }

    public enum WdTabLeader
    {
        wdTabLeaderSpaces = 0, wdTabLeaderDots = 1, wdTabLeaderDashes = 2, wdTabLeaderLines = 3,
        wdTabLeaderHeavy = 4, wdTabLeaderMiddleDot = 5
    }

    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }

    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1, wdFindAsk = 2 }

    public enum WdSelectionType
    {
        wdNoSelection = 0, wdSelectionIP = 1, wdSelectionNormal = 2, wdSelectionFrame = 3, wdSelectionColumn = 4,
        wdSelectionRow = 5, wdSelectionBlock = 6, wdSelectionInlineShape = 7, wdSelectionShape = 8
    }

    /// <summary>
    /// Only a few of Word's language IDs are listed. Word's enumeration covers many more languages.
    /// </summary>
    public enum WdLanguageID
    {
        wdLanguageNone = 0, wdArabic = 1025, wdEnglishUS = 1033, wdFrench = 1036, wdHebrew = 1037, wdNoProofing = 1024,
        wdRussian = 1049, wdYiddish = 1085, wdEnglishUK = 2057
    }

    public enum WdCompatibilityMode
    {
        wdWord2003 = 11, wdWord2007 = 12, wdWord2010 = 14, wdWord2013 = 15, wdCurrent = 65535
    }

    public enum WdSectionStart
    {
        wdSectionContinuous = 0, wdSectionNewColumn = 1, wdSectionNewPage = 2, wdSectionEvenPage = 3,
        wdSectionOddPage = 4
    }

    public enum WdBreakType
    {
        wdSectionBreakNextPage = 2, wdSectionBreakContinuous = 3, wdSectionBreakEvenPage = 4,
        wdSectionBreakOddPage = 5, wdLineBreak = 6, wdPageBreak = 7, wdColumnBreak = 8
    }

    public enum WdRecoveryType
    {
        wdPasteDefault = 0, wdSingleCellText = 5, wdSingleCellTable = 6, wdFormatOriginalFormatting = 16,
        wdUseDestinationStylesRecovery = 19, wdFormatSurroundingFormattingWithEmphasis = 20, wdFormatPlainText = 22
    }

    /// <summary>
    /// Only a few of Word's built-in dialogs are listed. Word's enumeration has far more members.
    /// </summary>
    public enum WdWordDialog
    {
        wdDialogInsertBreak = 159, wdDialogInsertSymbol = 162, wdDialogInsertBookmark = 168,
        wdDialogInsertTableOfContents = 171, wdDialogFormatFont = 174, wdDialogFormatParagraph = 175,
        wdDialogFormatColumns = 177, wdDialogFilePageSetup = 178, wdDialogFormatTabs = 179, wdDialogFormatStyle = 180,
        wdDialogToolsAutoCorrect = 378
    }

    /// <summary>
    /// Only some of Word's field types are listed here. Word defines many more.
    /// </summary>
    public enum WdFieldType
    {
        wdFieldEmpty = -1, wdFieldRef = 3, wdFieldTOCEntry = 9, wdFieldStyleRef = 10, wdFieldTOC = 13,
        wdFieldNumPages = 26, wdFieldPage = 33, wdFieldPageRef = 37, wdFieldSection = 65, wdFieldHyperlink = 88
    }

    public enum WdPreferredWidthType { wdPreferredWidthAuto = 1, wdPreferredWidthPercent = 2, wdPreferredWidthPoints = 3 }

    public enum WdRowAlignment { wdAlignRowLeft = 0, wdAlignRowCenter = 1, wdAlignRowRight = 2 }

    public enum WdLineStyle
    {
        wdLineStyleNone = 0, wdLineStyleSingle = 1, wdLineStyleDot = 2, wdLineStyleDashSmallGap = 3,
        wdLineStyleDouble = 7
    }

    public enum WdCellVerticalAlignment
    {
        wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1, wdCellAlignVerticalBottom = 3
    }

    public enum WdRectangleType
    {
        wdTextRectangle = 0, wdShapeRectangle = 1, wdMarkupRectangle = 2, wdMarkupRectangleButton = 3,
        wdPageBorderRectangle = 4, wdLineBetweenColumnRectangle = 5, wdSelection = 6, wdSystem = 7
    }

    public enum WdFlowDirection { wdFlowLtr = 0, wdFlowRtl = 1 }

    public enum WdCharacterWidth { wdWidthHalfWidth = 6, wdWidthFullWidth = 7 }

    public enum WdInlineShapeType { wdInlineShapeEmbeddedOLEObject = 1, wdInlineShapeLinkedOLEObject = 2,
        wdInlineShapePicture = 3, wdInlineShapeLinkedPicture = 4 }
}
