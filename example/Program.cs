/*
 * Shows a form holding one HeaderGroupBox that contains a check box and a button, then runs the
 * message loop until the form closes.
 */
using System.Windows.Forms;
using ptgrp;

static class Program {
  static void Main() {
    Form form = new Form { Text = "ptgrp example", Width = 320, Height = 200 };
    HeaderGroupBox box = new HeaderGroupBox { Text = "Settings", Left = 12, Top = 12, Width = 280, Height = 130 };
    box.Controls.Add(new CheckBox { Text = "Enabled", Left = 16, Top = 30 });
    box.Controls.Add(new Button { Text = "Apply", Left = 16, Top = 70 });
    form.Controls.Add(box);
    Application.Run(form);
  }
}
