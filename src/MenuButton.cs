/*
 * Record for one Navigator menu entry: its button, the form that button shows, the lowest user
 * level that sees it, a screen state and a selected flag.
 */
using System.Windows.Forms;

namespace Navigation
{
    internal class MenuButton
    {
        internal Button btn_Menu;
        internal Form form_Screen;
        internal Navigator.User_Level Level;
        internal Navigator.Screen_State State;
        internal bool Selected;
        internal MenuButton(Button btn_Menu, Form form_Screen, Navigator.User_Level Level, Navigator.Screen_State State, bool Selected = false)
        {
            this.btn_Menu = btn_Menu;
            this.form_Screen = form_Screen;
            this.Level = Level;
            this.State = State;
            this.Selected = Selected;
        }
    }
}
