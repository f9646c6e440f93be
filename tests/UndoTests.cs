/*
 * Presses the button that turns the brackets of the paragraph around, then Undo, and checks the
 * text after each press.
 */
using Xunit;

namespace WordAccessories.Tests
{
    public class UndoTests : WordTest
    {
        public UndoTests(HostFixture f) : base(f) { }

        [Fact]
        public void UndoTakesBackTheWholeJob()
        {
            var doc = Open("(א) ו[ב] (ג)");
            Press("btnParenthesesAll");
            Assert.Equal(")א( ו]ב[ )ג(\r", Text(doc));
            Press("btnUndo");
            Assert.Equal(")א( ו[ב] )ג(\r", Text(doc));
        }
    }
}
