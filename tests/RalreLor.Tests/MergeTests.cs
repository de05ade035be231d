/*
 * Checks merge's grid-mask helpers and canvas sizing as pure functions of their arguments and a
 * SplitModel, with no files or UI.
 */
using RalreLor.model;
using Xunit;

namespace RalreLor.Tests
{
    public class MergeTests
    {
        // 每格 {level, position}, 按行; 独屏(模式3)全为 0
        [Theory]
        [InlineData(2, 2, true, new[] { 0, 6, 12, 12, 3, 3, 0, 9 })]
        [InlineData(2, 2, false, new[] { 6, 6, 0, 12, 0, 3, 9, 9 })]
        [InlineData(3, 1, true, new[] { 0, 4, 5, 5, 0, 1 })]
        [InlineData(3, 1, false, new[] { 4, 4, 0, 5, 1, 1 })]
        public void MasksFollowNeighboursAndCheckerboardLayers(int rows, int cols, bool first, int[] expected)
        {
            var sm = new SplitModel { width = cols, height = rows, first = first };
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= cols; c++)
                {
                    // k is the offset of the cell's pair in expected, read row by row: in a 2x2
                    // wall, row 2 column 1 gives ((2-1)*2+1-1)*2 = 4, so with first true the test
                    // expects level 3 and position 3.
                    int k = ((r - 1) * cols + c - 1) * 2;
                    Assert.Equal(expected[k], merge.GetLevel(1, r, c, sm));
                    Assert.Equal(expected[k + 1], merge.GetPosition(2, r, c, sm));
                    Assert.Equal(0, merge.GetLevel(3, r, c, sm) | merge.GetPosition(3, r, c, sm));
                }
        }

        [Fact]
        public void CanvasOfTwoRowsOneColumn()
        {
            int w = 512, h = 512, spacing = 0, start = 0;
            // w, h and spacing are passed by ref and come back changed, so the second call starts
            // from the values the first one left.
            merge.ResolvingPower(512, 1, 2, 2, ref w, ref h, ref spacing, ref start);
            Assert.Equal(new[] { 1024, 1750, 726 }, new[] { w, h, spacing });
            merge.ResolvingPower(512, 1, 2, 3, ref w, ref h, ref spacing, ref start);
            Assert.Equal(new[] { 1024, 1024, 0 }, new[] { w, h, spacing });
        }
    }
}
