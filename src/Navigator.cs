/*
 * Builds and runs a button menu inside a menu panel, where each button shows one form embedded in
 * a screen panel. Create_Menu and Create_EXIT record entries in a name-keyed dictionary, and each
 * change to menus, level, margin or bar color ends in Restore_Menu_Button, which rebuilds the
 * panel from that dictionary and the current user level. Clicking a menu button goes through
 * btn_Menu_Click, which recolors the buttons, moves the indicator bar and swaps the embedded form.
 * The EXIT button instead asks for confirmation and closes the frame. Style setters store values
 * for later buttons and also restyle the buttons now in the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Navigation
{
    public class Navigator
    {
        /// <summary>
        /// Order matters: a menu is shown when its level is less than or equal to the current one,
        /// so OPERATOR menus appear at every level and MASTER menus only at MASTER.
        /// </summary>
        public enum User_Level
        {
            OPERATOR,
            ENGINEER,
            MASTER,
        }
        public enum Screen_State
        {
            HIDE,
            DISABLE,
        }
        /// <summary>
        /// LEFT docks menu buttons in a row from the left edge, TOP stacks them from the top; EXIT
        /// and its spacers dock to the opposite edge.
        /// </summary>
        public enum Menu_Sort
        {
            TOP,
            LEFT,
        }
        /// <summary>
        /// Edge of the selected button on which btn_Menu_Click places the 10-pixel indicator bar.
        /// </summary>
        public enum Navigation_Location
        {
            TOP, BOTTOM, LEFT, RIGHT
        }
        /// <summary>
        /// Matches the EventHandler signature so the Create_ methods can wrap it in an EventHandler
        /// for a button's Click event.
        /// </summary>
        public delegate void Button_Click_Event_DEL(Object sender, EventArgs e);

        private Form Frame;
        private Panel Pnl_Menu;
        private Panel Pnl_Screen;
        /// <summary>
        /// Indicator bar for the selected button; it lives in Pnl_Menu undocked and is added first
        /// on each rebuild, so it sits above the buttons in z-order.
        /// </summary>
        private Panel pnl_Nav;
        /// <summary>
        /// Both colors stay Color.Empty until Set_Menu_Color is called.
        /// </summary>
        private Color clr_Selected;
        private Color clr_Base;
        private Color clr_Font;
        private int font_Size;
        private FontStyle font_Style;
        private ContentAlignment font_Align;
        /// <summary>
        /// Menu_Height and Menu_Width start at 0; buttons take them only when created or when
        /// Set_Menu_Size runs, so set the size before creating menus.
        /// </summary>
        private int Menu_Height;
        private int Menu_Width;
        /// <summary>
        /// Button whose screen was last opened; Set_Menu_Color repaints it with the new selected
        /// color.
        /// </summary>
        private Button btn_Selected;
        private int Menu_Margin;
        private Menu_Sort Menu_Sort_Set;
        private Navigation_Location Navigation_Location_Set;
        private User_Level Level;
        /// <summary>
        /// Every entry keyed by its button name, the "EXIT" entry included; Restore_Menu_Button
        /// rebuilds the panel from it.
        /// </summary>
        private Dictionary<String, MenuButton> dct_Menu;
        /// <summary>
        /// Spacer panels made by the last rebuild, kept so the next rebuild can dispose them.
        /// </summary>
        private List<Control> lst_Margin;

        public Navigator(Form Frame, Panel Pnl_Menu, Panel Pnl_Screen, Menu_Sort Menu_Sort_Set = Menu_Sort.LEFT, Navigation_Location Navigation_Location_Set = Navigation_Location.BOTTOM)
        {
            this.Frame = Frame;
            this.Pnl_Menu = Pnl_Menu;
            this.Pnl_Screen = Pnl_Screen;
            this.Menu_Sort_Set = Menu_Sort_Set;
            this.Navigation_Location_Set = Navigation_Location_Set;

            this.Pnl_Menu.AutoScroll = true;
            clr_Font = Color.Black;
            font_Size = 10;
            font_Style = FontStyle.Regular;
            font_Align = ContentAlignment.MiddleCenter;
            Menu_Margin = 10;
            dct_Menu = new Dictionary<string, MenuButton>();
            lst_Margin = new List<Control>();

            // Hidden until the first button click positions it.
            pnl_Nav = new Panel();
            pnl_Nav.Hide();
            pnl_Nav.BackColor = Color.Black;
            Level = User_Level.OPERATOR;
        }
        /// <summary>
        /// Handles the buttons made by every Create_Menu overload; Restore_Menu_Button also calls
        /// it directly with null EventArgs to reopen a screen, which works because e is never read.
        /// </summary>
        private void btn_Menu_Click(object sender, EventArgs e)
        {
            foreach (Control item in Pnl_Menu.Controls)
            {
                // Exact type test: Button subclasses, the spacers and the bar keep their colors,
                // and buttons hidden by level are not in the panel at all.
                if (typeof(Button) == item.GetType())
                {
                    item.BackColor = clr_Base;
                }
            }
            Button btn = (Button)sender;
            btn.BackColor = clr_Selected;

            // The bar is 10 pixels thick and uses Pnl_Menu coordinates like the button. For
            // BOTTOM, a button at (20, 0) that is 50 high puts the bar at (20, 40).
            switch (Navigation_Location_Set)
            {
                case Navigation_Location.BOTTOM:
                    pnl_Nav.Height = 10;
                    pnl_Nav.Width = btn.Width;
                    pnl_Nav.Location = new Point(btn.Location.X, btn.Location.Y + btn.Height - pnl_Nav.Height);
                    pnl_Nav.Show(); break;
                case Navigation_Location.LEFT:
                    pnl_Nav.Height = btn.Height;
                    pnl_Nav.Width = 10;
                    pnl_Nav.Location = new Point(btn.Location.X, btn.Location.Y);
                    pnl_Nav.Show(); break;
                case Navigation_Location.RIGHT:
                    pnl_Nav.Height = btn.Height;
                    pnl_Nav.Width = 10;
                    // pnl_Nav.Height equals btn.Height here, so Y reduces to btn.Location.Y; a
                    // button at (0, 30) that is 120 wide gets the bar at (110, 30).
                    pnl_Nav.Location = new Point(btn.Location.X + btn.Width - pnl_Nav.Width, btn.Location.Y + btn.Height - pnl_Nav.Height);
                    pnl_Nav.Show(); break;
                case Navigation_Location.TOP:
                    pnl_Nav.Height = 10;
                    pnl_Nav.Width = btn.Width;
                    pnl_Nav.Location = new Point(btn.Location.X, btn.Location.Y);
                    pnl_Nav.Show(); break;
            }

            // Flags are cleared before one is set, so at most one entry is selected; the flag
            // tells the next rebuild which screen to reopen.
            foreach (MenuButton item in dct_Menu.Values)
            {
                item.Selected = false;
            }
            MenuButton menu;
            // Cleared before the lookup, so a button whose name has no entry leaves the screen
            // panel empty.
            Pnl_Screen.Controls.Clear();
            if (dct_Menu.TryGetValue(btn.Name, out menu))
            {
                menu.form_Screen.Owner = Frame;
                // A top-level form cannot be added as a child control, so Controls.Add below would
                // throw without this.
                menu.form_Screen.TopLevel = false;
                menu.form_Screen.Show();
                menu.Selected = true;
                btn_Selected = menu.btn_Menu;
                Pnl_Screen.Controls.Add(menu.form_Screen);
                Pnl_Screen.Tag = menu.form_Screen;
            }
        }
        /// <summary>
        /// Handles the EXIT button: the frame closes only when the confirmation dialog returns OK.
        /// </summary>
        private void btn_EXIT_Click(object sender, EventArgs e)
        {
            Select_Dialog Dlg = new Select_Dialog(Frame);
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                ((Button)sender).DialogResult = DialogResult.OK;
                Frame.Close();
            }
            else ((Button)sender).DialogResult = DialogResult.None;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on both paths.
            Dlg.Dispose();
        }
        /// <summary>
        /// Only exact Button children now in Pnl_Menu are repainted; menus hidden by level keep
        /// their old color until a later click or rebuild repaints them.
        /// </summary>
        public void Set_Menu_Color(Color select_color, Color base_color)
        {
            clr_Selected = select_color;
            clr_Base = base_color;

            foreach (Control item in Pnl_Menu.Controls)
            {
                if (typeof(Button) == item.GetType()) item.BackColor = clr_Base;
            }
            if (btn_Selected != null)
            {
                btn_Selected.BackColor = select_color;
            }
        }
        /// <summary>
        /// Stores the style for buttons created later and restyles exact Button children now in
        /// Pnl_Menu, each keeping its own font family. Menus hidden by level are skipped, and
        /// rebuilds do not restyle them.
        /// </summary>
        public void Set_Menu_Font(int font_Size, Color font_Color, FontStyle font_Style = FontStyle.Regular, ContentAlignment font_Align = ContentAlignment.MiddleCenter)
        {
            clr_Font = font_Color;
            this.font_Size = font_Size;
            this.font_Style = font_Style;
            this.font_Align = font_Align;

            foreach (Control item in Pnl_Menu.Controls)
            {
                if (typeof(Button) == item.GetType())
                {
                    item.ForeColor = font_Color;
                    item.Font = new Font(item.Font.FontFamily, font_Size, font_Style);
                    ((Button)item).TextAlign = font_Align;
                }
            }
        }
        /// <summary>
        /// Resizes only exact Button children now in Pnl_Menu. With Dock Left the panel sets each
        /// button's height, and with Dock Top its width, so only the other value shows.
        /// </summary>
        public void Set_Menu_Size(int Height, int Width)
        {
            Menu_Height = Height;
            Menu_Width = Width;
            foreach (Control item in Pnl_Menu.Controls)
            {
                if (typeof(Button) == item.GetType())
                {
                    item.Height = Height;
                    item.Width = Width;
                }
            }
        }
        /// <summary>
        /// Only stored: existing buttons keep their dock until recreated, while spacers follow the
        /// new value on the next rebuild.
        /// </summary>
        public void Set_Menu_sort(Menu_Sort Menu_Sort_Set)
        {
            this.Menu_Sort_Set = Menu_Sort_Set;
        }
        /// <summary>
        /// Takes effect on the next button click.
        /// </summary>
        public void Set_Navigation_Location(Navigation_Location Navigation_Location_Set)
        {
            this.Navigation_Location_Set = Navigation_Location_Set;
        }
        /// <summary>
        /// Also rebuilds the panel, which reopens the selected screen.
        /// </summary>
        public void Set_Navigation_Color(Color Navigation_Color)
        {
            pnl_Nav.BackColor = Navigation_Color;
            Restore_Menu_Button();
        }
        /// <summary>
        /// Spacer width for LEFT or height for TOP, in pixels, applied by rebuilding the panel.
        /// </summary>
        public void Set_Margin(int Margin)
        {
            Menu_Margin = Margin;
            Restore_Menu_Button();
        }
        /// <summary>
        /// Rebuilding hides menus above the new level; if the selected one becomes hidden, the
        /// first visible menu is opened instead.
        /// </summary>
        public void Set_User_Level(User_Level Level)
        {
            this.Level = Level;
            Restore_Menu_Button();
        }
        /// <summary>
        /// Returns false and adds nothing when the name is already used or form_Screen is null. The
        /// first entry added is marked selected, so the rebuild opens its screen.
        /// </summary>
        public bool Create_Menu(string Menu_Name, Form form_Screen, User_Level Level, Screen_State State = Screen_State.HIDE)
        {
            if (dct_Menu.ContainsKey(Menu_Name) || form_Screen == null)
            {
                return false;
            }
            else
            {
                Button btn_Menu_ = new Button();
                btn_Menu_.Name = Menu_Name;
                btn_Menu_.Text = Menu_Name;
                btn_Menu_.Height = Menu_Height;
                btn_Menu_.Width = Menu_Width;
                switch (Menu_Sort_Set)
                {
                    // Docking lines the buttons up; the gaps between them come from the spacer
                    // panels Restore_Menu_Button adds.
                    case Menu_Sort.LEFT: btn_Menu_.Margin = new Padding(10, 10, 0, 0); btn_Menu_.Dock = DockStyle.Left; break;
                    case Menu_Sort.TOP: btn_Menu_.Margin = new Padding(0, 0, 10, 10); btn_Menu_.Dock = DockStyle.Top; break;
                }
                btn_Menu_.FlatAppearance.BorderSize = 0;
                btn_Menu_.ForeColor = clr_Font;
                btn_Menu_.Font = new Font(btn_Menu_.Font.FontFamily, font_Size, font_Style);
                btn_Menu_.TextAlign = font_Align;
                btn_Menu_.FlatStyle = FlatStyle.Flat;
                btn_Menu_.Click += this.btn_Menu_Click;
                form_Screen.Owner = Frame;
                form_Screen.TopLevel = false;
                // If Create_EXIT ran first the count is already 1, so no entry is marked and the
                // rebuild falls back to the first visible menu.
                if (dct_Menu.Count == 0) dct_Menu.Add(Menu_Name, new MenuButton(btn_Menu_, form_Screen, Level, State, true));
                else dct_Menu.Add(Menu_Name, new MenuButton(btn_Menu_, form_Screen, Level, State, false));
                Restore_Menu_Button();
                return true;
            }
        }
        /// <summary>
        /// Same as the first overload, but Click_Event is subscribed before btn_Menu_Click, so it
        /// runs before the screen is switched.
        /// </summary>
        public bool Create_Menu(string Menu_Name, Form form_Screen, User_Level Level, Button_Click_Event_DEL Click_Event, Screen_State State = Screen_State.HIDE)
        {
            if (dct_Menu.ContainsKey(Menu_Name) || form_Screen == null)
            {
                return false;
            }
            else
            {
                Button btn_Menu_ = new Button();
                btn_Menu_.Name = Menu_Name;
                btn_Menu_.Text = Menu_Name;
                btn_Menu_.Height = Menu_Height;
                btn_Menu_.Width = Menu_Width;
                switch (Menu_Sort_Set)
                {
                    case Menu_Sort.LEFT: btn_Menu_.Margin = new Padding(10, 10, 0, 0); btn_Menu_.Dock = DockStyle.Left; break;
                    case Menu_Sort.TOP: btn_Menu_.Margin = new Padding(0, 0, 10, 10); btn_Menu_.Dock = DockStyle.Top; break;
                }
                btn_Menu_.FlatAppearance.BorderSize = 0;
                btn_Menu_.ForeColor = clr_Font;
                btn_Menu_.Font = new Font(btn_Menu_.Font.FontFamily, font_Size, font_Style);
                btn_Menu_.TextAlign = font_Align;
                btn_Menu_.FlatStyle = FlatStyle.Flat;
                btn_Menu_.Click += new EventHandler(Click_Event);
                btn_Menu_.Click += this.btn_Menu_Click;
                form_Screen.Owner = Frame;
                form_Screen.TopLevel = false;
                if (dct_Menu.Count == 0) dct_Menu.Add(Menu_Name, new MenuButton(btn_Menu_, form_Screen, Level, State, true));
                else dct_Menu.Add(Menu_Name, new MenuButton(btn_Menu_, form_Screen, Level, State, false));
                Restore_Menu_Button();
                return true;
            }
        }
        /// <summary>
        /// Uses a caller-made button. Besides duplicates and a null form it refuses the name
        /// "EXIT", and it leaves the button's font and colors as given. Name is overwritten because
        /// btn_Menu_Click looks entries up by button name.
        /// </summary>
        public bool Create_Menu(string Menu_Name, Form form_Screen, Button btn_custom, User_Level Level, Screen_State State = Screen_State.HIDE)
        {
            if ((dct_Menu.ContainsKey(Menu_Name) || Menu_Name == "EXIT") || form_Screen == null)
            {
                return false;
            }
            else
            {
                btn_custom.Name = Menu_Name;
                btn_custom.Text = Menu_Name;
                btn_custom.Height = Menu_Height;
                btn_custom.Width = Menu_Width;
                switch (Menu_Sort_Set)
                {
                    case Menu_Sort.LEFT: btn_custom.Margin = new Padding(10, 10, 0, 0); btn_custom.Dock = DockStyle.Left; break;
                    case Menu_Sort.TOP: btn_custom.Margin = new Padding(0, 0, 10, 10); btn_custom.Dock = DockStyle.Top; break;
                }
                btn_custom.FlatStyle = FlatStyle.Flat;
                btn_custom.Click += this.btn_Menu_Click;
                form_Screen.Owner = Frame;
                form_Screen.TopLevel = false;
                if (dct_Menu.Count == 0) dct_Menu.Add(Menu_Name, new MenuButton(btn_custom, form_Screen, Level, State, true));
                else dct_Menu.Add(Menu_Name, new MenuButton(btn_custom, form_Screen, Level, State, false));
                Restore_Menu_Button();
                return true;
            }
        }
        /// <summary>
        /// EXIT gets Frame as its form and is never marked selected; its click runs btn_EXIT_Click
        /// instead of btn_Menu_Click, so it never switches screens.
        /// </summary>
        public bool Create_EXIT()
        {
            if (dct_Menu.ContainsKey("EXIT"))
            {
                return false;
            }
            else
            {
                Button btn_Menu_ = new Button();
                btn_Menu_.Name = "EXIT";
                btn_Menu_.Text = "EXIT";
                btn_Menu_.Height = Menu_Height;
                btn_Menu_.Width = Menu_Width;
                btn_Menu_.ForeColor = clr_Font;
                btn_Menu_.Font = new Font(btn_Menu_.Font.FontFamily, font_Size, font_Style);
                btn_Menu_.TextAlign = font_Align;
                btn_Menu_.BackColor = clr_Base;
                switch (Menu_Sort_Set)
                {
                    // EXIT docks to the edge opposite the menus: Right when they run from the
                    // left, Bottom when they stack from the top.
                    case Menu_Sort.LEFT: btn_Menu_.Margin = new Padding(10, 10, 0, 0); btn_Menu_.Dock = DockStyle.Right; break;
                    case Menu_Sort.TOP: btn_Menu_.Margin = new Padding(0, 0, 10, 10); btn_Menu_.Dock = DockStyle.Bottom; break;
                }
                btn_Menu_.FlatAppearance.BorderSize = 0;
                btn_Menu_.FlatStyle = FlatStyle.Flat;
                btn_Menu_.Click += this.btn_EXIT_Click;
                dct_Menu.Add("EXIT", new MenuButton(btn_Menu_, Frame, User_Level.OPERATOR, Screen_State.DISABLE, false));
                Restore_Menu_Button();
                return true;
            }
        }
        /// <summary>
        /// Click_Event is subscribed after btn_EXIT_Click, so it runs once the dialog has closed,
        /// after Frame.Close when OK was chosen.
        /// </summary>
        public bool Create_EXIT(Button_Click_Event_DEL Click_Event)
        {
            if (dct_Menu.ContainsKey("EXIT"))
            {
                return false;
            }
            else
            {
                Button btn_Menu_ = new Button();
                btn_Menu_.Name = "EXIT";
                btn_Menu_.Text = "EXIT";
                btn_Menu_.Height = Menu_Height;
                btn_Menu_.Width = Menu_Width;
                btn_Menu_.ForeColor = clr_Font;
                btn_Menu_.Font = new Font(btn_Menu_.Font.FontFamily, font_Size, font_Style);
                btn_Menu_.TextAlign = font_Align;
                btn_Menu_.BackColor = clr_Base;
                switch (Menu_Sort_Set)
                {
                    case Menu_Sort.LEFT: btn_Menu_.Margin = new Padding(10, 10, 0, 0); btn_Menu_.Dock = DockStyle.Right; break;
                    case Menu_Sort.TOP: btn_Menu_.Margin = new Padding(0, 0, 10, 10); btn_Menu_.Dock = DockStyle.Bottom; break;
                }
                btn_Menu_.FlatAppearance.BorderSize = 0;
                btn_Menu_.FlatStyle = FlatStyle.Flat;
                btn_Menu_.Click += this.btn_EXIT_Click;
                btn_Menu_.Click += new EventHandler(Click_Event);
                dct_Menu.Add("EXIT", new MenuButton(btn_Menu_, Frame, User_Level.OPERATOR, Screen_State.DISABLE, false));
                Restore_Menu_Button();
                return true;
            }
        }
        /// <summary>
        /// Lists a spacer then the button for each visible menu other than EXIT, and EXIT with a
        /// spacer on each side at the far edge, then reopens a screen.
        /// </summary>
        private void Restore_Menu_Button()
        {
            // Clear also removes pnl_Nav, which is added back first so it stays above the buttons
            // in z-order.
            Pnl_Menu.Controls.Clear();
            // The margin panels are made anew below, so the old ones are released.
            foreach (Control item in lst_Margin) item.Dispose();
            Pnl_Menu.Controls.Add(pnl_Nav);
            List<Control> lst_Control = new List<Control>();

            // Set only from a visible menu marked selected; a selected menu hidden by level leaves
            // it null.
            Button Select = null;

            foreach (MenuButton menu in dct_Menu.Values)
            {
                if (menu.Level <= this.Level)
                {
                    if (menu.Selected)
                        Select = menu.btn_Menu;
                    if (menu.btn_Menu.Name == "EXIT") continue;
                    Panel Margin = new Panel();
                    // Same color as the panel, so the spacer reads as a gap.
                    Margin.BackColor = Pnl_Menu.BackColor;
                    switch (Menu_Sort_Set)
                    {
                        case Menu_Sort.LEFT: Margin.Width = Menu_Margin; Margin.Dock = DockStyle.Left; break;
                        case Menu_Sort.TOP: Margin.Height = Menu_Margin; Margin.Dock = DockStyle.Top; break;
                    }
                    lst_Control.Add(Margin);
                    lst_Control.Add(menu.btn_Menu);
                }
            }
            // EXIT is added after the loop and regardless of its level, so it shows at every level
            // and always sits at the far edge.
            if (dct_Menu.ContainsKey("EXIT"))
            {
                Panel Margin = new Panel();
                Panel Margin2 = new Panel();
                Margin.BackColor = Pnl_Menu.BackColor;
                Margin2.BackColor = Pnl_Menu.BackColor;
                switch (Menu_Sort_Set)
                {
                    case Menu_Sort.LEFT: Margin.Width = Menu_Margin; Margin.Dock = DockStyle.Right; Margin2.Width = Menu_Margin; Margin2.Dock = DockStyle.Right; break;
                    case Menu_Sort.TOP: Margin.Height = Menu_Margin; Margin.Dock = DockStyle.Bottom; Margin2.Height = Menu_Margin; Margin2.Dock = DockStyle.Bottom; break;
                }
                lst_Control.Add(Margin);
                lst_Control.Add(dct_Menu["EXIT"].btn_Menu);
                lst_Control.Add(Margin2);
            }
            // Added in reverse: the first list entry ends deepest in z-order, and WinForms docks
            // the deepest control first. So [M1, A, M2, B] docks M1, A, M2, B outward from the
            // edge.
            for (int i = lst_Control.Count; i > 0; i--)
            {
                Pnl_Menu.Controls.Add(lst_Control[i - 1]);
            }
            // Buttons are not Panels, so only the spacers are kept for disposal on the next
            // rebuild.
            lst_Margin = lst_Control.FindAll(item => item is Panel);
            if (Select != null)
            {
                // Reopening the screen also repositions the bar and repaints the buttons for the
                // new layout.
                btn_Menu_Click(Select, null);
            }
            else
            {
                // Index 0 is always a spacer, so index 1 is the first visible menu button. When
                // only EXIT is listed ([spacer, EXIT, spacer]) or nothing is, no screen is opened.
                if (lst_Control.Count > 1 && lst_Control[1].Name != "EXIT")
                {
                    btn_Menu_Click(lst_Control[1], null);
                }
            }
        }
    }
}
