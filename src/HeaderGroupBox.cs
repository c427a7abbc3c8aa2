/*
 * Replaces GroupBox painting with a two-tone frame: each gray line is paired with a WhiteSmoke
 * line one pixel away, and the top edge is broken where the caption sits. OnPaint measures the
 * caption, passes its size to DrawRoundRect to place that gap, then draws the text over it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ptgrp {
  /// <summary>件名付きのGroupBox
  /// </summary>
  public class HeaderGroupBox : GroupBox {
    /// <summary>コンストラクタ
    /// </summary>
    public HeaderGroupBox() {

    }

    /// <summary>描画
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
      // 文字列描画時のフォーマットを作る
      StringFormat sf = new StringFormat();
      // 文字トリミングを設定
      sf.Trimming = StringTrimming.Character;
      // 文字の配置指定 Nearは左上詰めの状態指定
      sf.Alignment = StringAlignment.Near;

      // 指定したフォント、書式でGroupBox名のサイズを計測
      SizeF stringSize = e.Graphics.MeasureString(
        this.Text, this.Font, this.ClientRectangle.Size, sf);

      // 枠線ペン作成
      Pen highlight = new Pen(ControlPaint.LightLight(BackColor), SystemInformation.BorderSize.Height);
      // 枠線影ペン作成
      Pen shadow = new Pen(ControlPaint.Dark(BackColor), SystemInformation.BorderSize.Height);

      // 最初の罫線(ハイライト、影）を文字列の長さだけ移動させて、書く
      Point st = new Point(ClientRectangle.Left, ClientRectangle.Top + this.Font.Height / 2);
      Point en = new Point(ClientRectangle.Right, ClientRectangle.Top + this.Font.Height / 2);
      // The frame's top sits at half the caption height so the caption straddles it; height
      // shrinks by the same amount. For example, 100 pixels high with 12-pixel text gives y = 6
      // and the bottom gray line at 98.
      DrawRoundRect(e.Graphics, Pens.Gray, 0, stringSize.Height / 2, ClientRectangle.Width - 1, ClientRectangle.Height - 1 - stringSize.Height / 2, stringSize);

      // 文字列向け塗りブラシを作る
      Brush drawBrush = new SolidBrush(ForeColor);
      // 文字を書く
      e.Graphics.DrawString(this.Text, Font, drawBrush, new PointF(9, 0));

      // ブラシを破棄(もったいないおばけ)
      drawBrush.Dispose();
      highlight.Dispose();
      shadow.Dispose();
      sf.Dispose();

    }


    /// <summary>角丸風描画
    /// </summary>
    public void DrawRoundRect(Graphics g, Pen p, float x, float y, float width, float height, SizeF stringSize) {

      // The top edge stops at 6 and resumes at caption width + 12; with text drawn at x = 9, this
      // leaves about 3 pixels of clearance on each side.
      g.DrawLine(Pens.Gray,
        x, y, 6, y);
      g.DrawLine(Pens.WhiteSmoke,
        x + 1, y + 1, 6, y + 1);

      g.DrawLine(Pens.Gray,
        x + stringSize.Width + 12, y,
        x + width - 1, y);
      g.DrawLine(Pens.WhiteSmoke,
        x + stringSize.Width + 12, y + 1,
        x + width - 2, y + 1);

      // Since width is ClientRectangle.Width - 1, the light line at x + width lands on the last
      // visible column, outside the gray one.
      g.DrawLine(Pens.Gray,
        x + width - 1, y,
        x + width - 1, y + height);
      g.DrawLine(Pens.WhiteSmoke,
        x + width, y,
        x + width, y + height);

      g.DrawLine(Pens.Gray,
        x + width - 1, y + height - 1,
        x, y + height - 1);
      g.DrawLine(Pens.WhiteSmoke,
        x + width - 1, y + height,
        x, y + height);

      g.DrawLine(Pens.Gray,
        x, y + height - 1,
        x, y);
      // Inset one pixel and shortened at both ends so it stays inside the gray corners.
      g.DrawLine(Pens.WhiteSmoke,
        x + 1, y + height - 2,
        x + 1, y + 2);
    }

  }
}
