/*
 * Builds a small connection dialog by hand, styles each control from the shared UIStyle fonts and
 * colours, and runs it as the application's only window.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.ConnectionUI;

namespace StyledDialog
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            GroupBox group = new GroupBox();
            group.Text = "Connection";
            group.Font = UIStyle.GroupBoxFont;
            group.ForeColor = UIStyle.GroupBoxForeColor;
            group.SetBounds(10, 10, 280, 110);
            Label title = new Label();
            title.Text = "Server name:";
            title.Font = UIStyle.TextTitleFont;
            // The label and text box bounds are relative to the group box, because they go into
            // its Controls and not the form's.
            title.SetBounds(10, 25, 260, 20);
            TextBox server = new TextBox();
            server.Text = "localhost";
            server.Font = UIStyle.TextFont;
            server.SetBounds(10, 50, 260, 20);
            group.Controls.Add(title);
            group.Controls.Add(server);
            Button ok = new Button();
            ok.Text = "OK";
            ok.Font = UIStyle.ButtonFont;
            ok.BackColor = UIStyle.ButtonBackColor;
            // FlatAppearance.BorderColor only takes effect when FlatStyle is Flat.
            ok.FlatStyle = FlatStyle.Flat;
            ok.FlatAppearance.BorderColor = UIStyle.ButtonBorderBrush;
            // The button sits below the group box, which ends at 10 + 110 = 120, and its right
            // edge at 215 + 75 = 290 lines up with the group box's 10 + 280.
            ok.SetBounds(215, 130, 75, 25);
            Form dialog = new Form();
            dialog.Text = "Styled connection dialog";
            dialog.ClientSize = new System.Drawing.Size(300, 165);
            dialog.Controls.Add(group);
            dialog.Controls.Add(ok);
            Application.Run(dialog);
        }
    }
}
