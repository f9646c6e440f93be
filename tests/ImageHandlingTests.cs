using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace WordAccessories.Tests
{
    public class ImageHandlingTests : WordTest
    {
        public ImageHandlingTests(HostFixture f) : base(f) { }

        // [[picture=300x200]] is a bitmap of 300x200 pixels: 225x150 points
        [Fact]
        public void PictureFitsThePageOrTheColumnKeepingItsProportions()
        {
            var doc = Open("לפני", "[[picture=300x200]]", "אחרי");
            Word.InlineShape p = doc.InlineShapes[1];
            Word.PageSetup ps = doc.Sections[1].PageSetup;
            doc.Range(p.Range.End, p.Range.End).Select(); // the cursor just after the picture
            Press("btnPicPage");
            // The usable width is the page width less both margins. The height must keep the
            // 225:150 ratio, so a width of 450 would give a height of 300.
            float page = ps.PageWidth - ps.LeftMargin - ps.RightMargin;
            Assert.Equal(page, p.Width, 2);
            Assert.Equal(page * 150 / 225, p.Height, 2);

            ps.TextColumns.SetCount(2);
            p.Range.Select();
            Press("btnPicColumn");
            // With two text columns the column button scales to the first column's width instead,
            // again at two thirds of it for the height.
            Assert.Equal(ps.TextColumns[1].Width, p.Width, 2);
            Assert.Equal(ps.TextColumns[1].Width * 150 / 225, p.Height, 2);
            Assert.Equal("לפני\r\u0001\rאחרי\r", Text(doc));
        }

        [Fact]
        public void SplitGivesTheUpperAndLowerHalvesInParagraphsOfTheirOwn()
        {
            var doc = Open("לפני", "[[picture=300x200]]", "אחרי");
            doc.InlineShapes[1].Width = 450; // scaled to 200%: cropping counts in the original's points
            doc.InlineShapes[1].Range.Select();
            Press("btnPicSplit");
            // The split leaves two picture paragraphs where there was one, between the unchanged
            // paragraphs around them.
            Assert.Equal("לפני\r\u0001\r\u0001\rאחרי\r", Text(doc));
            Word.InlineShape upper = doc.Paragraphs[2].Range.InlineShapes[1], lower = doc.Paragraphs[3].Range.InlineShapes[1];
            // Each half stays 450 wide and shows 150 points, which is half the scaled 300. The
            // upper half crops 75 original points off the bottom, and the lower half crops 75 off
            // the top.
            Assert.Equal(new[] { 450f, 150f, 0f, 75f }, new[] { upper.Width, upper.Height, upper.PictureFormat.CropTop, upper.PictureFormat.CropBottom });
            Assert.Equal(new[] { 450f, 150f, 75f, 0f }, new[] { lower.Width, lower.Height, lower.PictureFormat.CropTop, lower.PictureFormat.CropBottom });
        }

        [Fact]
        public void WithNoPictureAMessageAndNoChange()
        {
            var doc = Open("אין כאן תמונה");
            Select(doc, "כאן");
            string shown = null; // Mono's message box draws its text: it is kept in a field
            PressAnswering("btnPicSplit", f => { shown = MessageText(f); OK(f); });
            Assert.Equal("לא נמצאה תמונה במקום הסמן.", shown);
            // Saved staying true shows that the refused split left the document untouched.
            Assert.True(doc.Saved);
        }
    }
}
