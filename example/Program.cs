/*
 * Builds a main window with a top menu panel and a screen panel that fills the rest, hands both to
 * a Navigator, and registers three entries with rising user levels plus an exit entry. An optional
 * first argument sets the user level before the message loop starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Navigation;

namespace Example
{
    /// <summary>
    /// The host's part: a main window with a menu panel and a screen panel, one Navigator over
    /// them and three entries. The first argument (OPERATOR, ENGINEER or MASTER) sets the user level.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form Frame = new Form { Text = "Navigation example", Size = new Size(800, 600) };
            Panel Pnl_Screen = new Panel { Dock = DockStyle.Fill };
            Panel Pnl_Menu = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.Gainsboro };
            // The fill panel is added first so that the top panel, added after it, is docked ahead
            // of it and the fill panel takes only the space left over.
            Frame.Controls.Add(Pnl_Screen);
            Frame.Controls.Add(Pnl_Menu);

            Navigator nav = new Navigator(Frame, Pnl_Menu, Pnl_Screen);
            nav.Set_Menu_Size(50, 120);
            nav.Set_Menu_Color(Color.SteelBlue, Color.LightGray);
            nav.Create_Menu("HOME", Screen("HOME"), Navigator.User_Level.OPERATOR);
            nav.Create_Menu("SETTINGS", Screen("SETTINGS"), Navigator.User_Level.ENGINEER, (s, e) => Frame.Text = "Navigation example - SETTINGS");
            nav.Create_Menu("SERVICE", Screen("SERVICE"), new Button { ForeColor = Color.DarkRed }, Navigator.User_Level.MASTER);
            nav.Create_EXIT();
            if (args.Length > 0)
                nav.Set_User_Level((Navigator.User_Level)Enum.Parse(typeof(Navigator.User_Level), args[0]));

            Application.Run(Frame);
        }

        /// <summary>
        /// Each screen is a borderless form labelled with its name.
        /// </summary>
        static Form Screen(string Name)
        {
            Form form = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(600, 400) };
            form.Controls.Add(new Label { Text = Name, AutoSize = true, Location = new Point(20, 20), Font = new Font(FontFamily.GenericSansSerif, 20) });
            return form;
        }
    }
}
