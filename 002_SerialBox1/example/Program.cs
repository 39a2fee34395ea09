using System;
using System.Windows.Forms;
using SerialBox_1;

class Program
{
    // Shows the series that starts with the file named first on the command line, for example
    // pictures/pic05.png, with a row of controls above it to browse and scale it.
    [STAThread]
    static void Main(string[] args)
    {
        var box = new SerialPictureBox();
        box.Load(args[0]);

        var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
        foreach (Action move in new Action[] { box.First, box.Prev, box.Next, box.Last })
        {
            var button = new Button { Text = move.Method.Name };
            button.Click += (s, e) => move();
            row.Controls.Add(button);
        }
        var position = new NumericUpDown();
        position.ValueChanged += (s, e) => box.ToActivPos((int)position.Value);
        var scale = new NumericUpDown { DecimalPlaces = 1, Increment = 0.1m, Maximum = 20, Value = 1 };
        scale.ValueChanged += (s, e) => box.SetSize((double)scale.Value);
        row.Controls.Add(new Label { Text = "Position", AutoSize = true });
        row.Controls.Add(position);
        row.Controls.Add(new Label { Text = "Scale", AutoSize = true });
        row.Controls.Add(scale);

        var page = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
        page.Controls.Add(row);
        page.Controls.Add(box);
        var form = new Form { Text = "SerialBoxExample", AutoScroll = true, Width = 800, Height = 600 };
        form.Controls.Add(page);
        Application.Run(form);
    }
}
