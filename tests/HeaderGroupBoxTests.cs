/*
 * Checks HeaderGroupBox drawing pixel by pixel: each test renders into a bitmap, turns rows into
 * strings with Row and compares them, so the assertions fix exact positions of frame, caption gap
 * and caption.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ptgrp;
using Xunit;

public class HeaderGroupBoxTests {
  // One character a pixel: G gray, w WhiteSmoke, R red, . anything else.
  static string Row(Bitmap bmp, int y) {
    return new string(Enumerable.Range(0, bmp.Width).Select(x => {
      int c = bmp.GetPixel(x, y).ToArgb();
      return c == Color.Gray.ToArgb() ? 'G' : c == Color.WhiteSmoke.ToArgb() ? 'w' : c == Color.Red.ToArgb() ? 'R' : '.';
    }).ToArray());
  }

  [Fact]
  public void OnFormDrawsCaptionInForeColorInsideTheFrameGap() {
    HeaderGroupBox box = new HeaderGroupBox { Text = "Caption", ForeColor = Color.Red, Width = 150, Height = 80 };
    new Form().Controls.Add(box);
    using (Bitmap bmp = new Bitmap(150, 80)) {
      box.DrawToBitmap(bmp, new Rectangle(0, 0, 150, 80));
      string[] rows = Enumerable.Range(0, 80).Select(y => Row(bmp, y)).ToArray();
      // Column 148 lies right of the caption, so the first gray pixel there marks the top frame
      // edge.
      int top = rows.ToList().FindIndex(r => r[148] == 'G');
      int captionLeft = rows.Min(r => r.IndexOf('R') < 0 ? 150 : r.IndexOf('R'));
      int captionRight = rows.Max(r => r.LastIndexOf('R'));
      // Starting at column 7 skips the seven-pixel left segment, so resume is where the top edge
      // continues after the gap.
      int resume = rows[top].IndexOf('G', 7);
      Assert.True(captionRight > captionLeft);
      Assert.Equal("GGGGGGG.", rows[top].Substring(0, 8));
      Assert.True(captionLeft > 6 && captionRight < resume, rows[top]);
      Assert.Equal(new string('G', 149 - resume), rows[top].Substring(resume, 149 - resume));
    }
  }

  [Fact]
  public void DrawRoundRectLeavesTheCaptionGapAndStaysInsideTheFrame() {
    using (Bitmap bmp = new Bitmap(100, 60)) {
      using (Graphics g = Graphics.FromImage(bmp))
        new HeaderGroupBox().DrawRoundRect(g, Pens.Gray, 0, 5, 80, 40, new SizeF(30, 10));
      string gap = new string('.', 35), outside = new string('.', 19);
      // Top edge at y 5: gray at x 0 to 6, a 35-pixel gap at 7 to 41, gray at 42 to 79, WhiteSmoke
      // at 80.
      Assert.Equal("GGGGGGG" + gap + new string('G', 38) + "w" + outside, Row(bmp, 5));
      Assert.Equal("Gwwwwww" + gap + new string('w', 37) + "Gw" + outside, Row(bmp, 6));
      Assert.Equal("Gw" + new string('.', 77) + "Gw" + outside, Row(bmp, 20));
      // The bottom edge sits at y 44, that is 5 + 40 - 1, with a WhiteSmoke row under it.
      Assert.Equal(new string('G', 80) + "w" + outside, Row(bmp, 44));
      Assert.Equal(new string('w', 81) + outside, Row(bmp, 45));
      Assert.All(Enumerable.Range(0, 60), y => Assert.Equal(outside, Row(bmp, y).Substring(81)));
    }
  }
}
