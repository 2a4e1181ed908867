/*
 * Exercises Navigator the way a host form would, one test at a time. The constructor builds a
 * shown 800×600 Form with a top menu Panel and a fill screen Panel, attaches a Navigator, and sets
 * its menu size and its selected and unselected colours. xUnit builds a new instance for each test
 * and calls Dispose afterwards, so every test starts with an empty menu. Each test creates entries
 * and then checks button placement, the screen panel's Tag and child, the marker strip, the EXIT
 * confirmation dialog, user-level filtering and restyling. Answer clicks a button in the modal
 * dialog from a timer, because PerformClick does not return while the dialog is open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// One UI thread: Windows Forms tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Navigation.Tests
{
    /// <summary>
    /// Drives Navigator as a host does: a shown main Form holding a menu Panel and a screen Panel.
    /// </summary>
    public class NavigatorTests : IDisposable
    {
        const Navigator.User_Level OPERATOR = Navigator.User_Level.OPERATOR;
        readonly Form Frame = new Form { Size = new Size(800, 600) };
        readonly Panel Pnl_Menu = new Panel { Dock = DockStyle.Top, Height = 60 };
        readonly Panel Pnl_Screen = new Panel { Dock = DockStyle.Fill };
        readonly Navigator nav;

        public NavigatorTests()
        {
            // The Fill panel is added first and the Top panel second, so docking lays out the menu
            // strip first and the screen panel fills the space below it.
            Frame.Controls.Add(Pnl_Screen);
            Frame.Controls.Add(Pnl_Menu);
            nav = new Navigator(Frame, Pnl_Menu, Pnl_Screen);
            // Test 214 shows the second argument sets button width, so entries here are 100 wide.
            nav.Set_Menu_Size(40, 100);
            // Blue is the selected entry's colour and Gray is every other entry's, as the colour
            // assertions below expect.
            nav.Set_Menu_Color(Color.Blue, Color.Gray);
            // Showing the frame creates real handles and sizes, which the layout checks against
            // ClientSize and the dialog lookup rely on.
            Frame.Show();
        }

        public void Dispose()
        {
            Frame.Dispose();
        }

        Button Btn(string Name)
        {
            // The string indexer finds a control by Name and returns null when none matches, so a
            // null result means the entry is not in the menu at all.
            return (Button)Pnl_Menu.Controls[Name];
        }

        // The marker is the one panel in the menu that is not docked.
        Panel Marker()
        {
            // Single throws when there is no undocked panel or more than one.
            return Pnl_Menu.Controls.OfType<Panel>().Single(p => p.Dock == DockStyle.None);
        }

        // Answers the modal Select_Dialog, once it is open, by clicking the named button.
        static void Answer(string Button_Name)
        {
            // A Windows Forms timer ticks on the UI thread, and those ticks are still delivered
            // while the modal dialog runs its own message loop. It must therefore be started
            // before the blocking click.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "Select_Dialog");
                // The timer keeps polling every 50 ms until the dialog appears. Stopping it before
                // the click means the button is clicked once only.
                if (dlg == null) return;
                timer.Stop();
                ((Button)dlg.Controls[Button_Name]).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void Create_Menu_adds_entries_in_order_and_shows_the_first()
        {
            Form a = new Form();
            // These three calls use the three overloads: form only, form with a click handler, and
            // form with a caller-supplied Button.
            Assert.True(nav.Create_Menu("A", a, OPERATOR));
            Assert.True(nav.Create_Menu("B", new Form(), OPERATOR, (s, e) => { }));
            Assert.True(nav.Create_Menu("C", new Form(), new Button(), OPERATOR));

            // With the default margin of 10, the first button starts at x = 10 and each later one
            // starts 10 past the previous right edge.
            Assert.Equal(10, Btn("A").Left);
            Assert.Equal(Btn("A").Right + 10, Btn("B").Left);
            Assert.Equal(Btn("B").Right + 10, Btn("C").Left);
            // Creating the first entry also shows it. Its form becomes both the panel's Tag and
            // its only child.
            Assert.Same(a, Pnl_Screen.Tag);
            Assert.Same(a, Pnl_Screen.Controls.Cast<Control>().Single());
            Assert.Equal(Color.Blue, Btn("A").BackColor);
        }

        [Fact]
        public void Create_Menu_refuses_duplicates_null_forms_and_EXIT_for_a_caller_button()
        {
            nav.Create_Menu("A", new Form(), OPERATOR);
            // A duplicate name is refused whichever overload is used, and so are null forms and
            // the name EXIT with a caller button. Only button A remains.
            Assert.False(nav.Create_Menu("A", new Form(), OPERATOR));
            Assert.False(nav.Create_Menu("A", new Form(), OPERATOR, (s, e) => { }));
            Assert.False(nav.Create_Menu("A", new Form(), new Button(), OPERATOR));
            Assert.False(nav.Create_Menu("B", null, OPERATOR));
            Assert.False(nav.Create_Menu("B", null, OPERATOR, (s, e) => { }));
            Assert.False(nav.Create_Menu("B", null, new Button(), OPERATOR));
            Assert.False(nav.Create_Menu("EXIT", new Form(), new Button(), OPERATOR));
            Assert.Single(Pnl_Menu.Controls.OfType<Button>());
        }

        [Fact]
        public void Click_shows_that_entry_alone_after_its_event_and_marks_it()
        {
            Form a = new Form(), b = new Form();
            object shown_during_event = null;
            nav.Create_Menu("A", a, OPERATOR);
            nav.Create_Menu("B", b, OPERATOR, (s, e) => shown_during_event = Pnl_Screen.Tag);

            Btn("B").PerformClick();

            // The handler saw form A still on screen, so the entry's event runs before the screen
            // switches.
            Assert.Same(a, shown_during_event);
            Assert.Same(b, Pnl_Screen.Tag);
            Assert.Same(b, Pnl_Screen.Controls.Cast<Control>().Single());
            Assert.Equal(Color.Blue, Btn("B").BackColor);
            Assert.Equal(Color.Gray, Btn("A").BackColor);
            // By default the marker is a 10-pixel strip along the bottom edge of the clicked
            // button.
            Assert.Equal(new Rectangle(Btn("B").Left, Btn("B").Bottom - 10, Btn("B").Width, 10), Marker().Bounds);
        }

        [Fact]
        public void Marker_sits_on_the_side_that_Navigation_Location_names()
        {
            nav.Create_Menu("A", new Form(), OPERATOR);
            Rectangle r = Btn("A").Bounds;
            var expected = new[]
            {
                Tuple.Create(Navigator.Navigation_Location.TOP, new Rectangle(r.X, r.Y, r.Width, 10)),
                Tuple.Create(Navigator.Navigation_Location.LEFT, new Rectangle(r.X, r.Y, 10, r.Height)),
                Tuple.Create(Navigator.Navigation_Location.RIGHT, new Rectangle(r.Right - 10, r.Y, 10, r.Height)),
            };
            foreach (var side in expected)
            {
                nav.Set_Navigation_Location(side.Item1);
                // A click is what repositions the marker, so the new side is checked only after
                // clicking.
                Btn("A").PerformClick();
                Assert.Equal(side.Item2, Marker().Bounds);
            }
        }

        [Fact]
        public void EXIT_sits_at_the_far_edge_and_closes_the_main_window_only_on_YES()
        {
            nav.Create_Menu("A", new Form(), OPERATOR);
            Assert.True(nav.Create_EXIT());
            Assert.False(nav.Create_EXIT((s, e) => { }));
            // EXIT is placed 10 pixels in from the menu's right client edge.
            Assert.Equal(Pnl_Menu.ClientSize.Width - 10, Btn("EXIT").Right);

            Answer("btn_Cancel");
            Btn("EXIT").PerformClick();
            // Cancel leaves the main window open, while OK disposes it.
            Assert.False(Frame.IsDisposed);

            Answer("btn_OK");
            Btn("EXIT").PerformClick();
            Assert.True(Frame.IsDisposed);
        }

        [Fact]
        public void EXIT_click_event_runs_after_the_dialog()
        {
            bool? closed_before_event = null;
            Assert.True(nav.Create_EXIT((s, e) => closed_before_event = Frame.IsDisposed));
            Assert.False(nav.Create_EXIT());

            Answer("btn_OK");
            Btn("EXIT").PerformClick();

            // True means the window was already closed when the handler ran.
            Assert.True(closed_before_event);
        }

        [Fact]
        public void User_level_hides_higher_entries_and_moves_the_selection_to_the_first_visible()
        {
            Form a = new Form(), c = new Form();
            nav.Create_Menu("A", a, OPERATOR);
            nav.Create_Menu("B", new Form(), Navigator.User_Level.ENGINEER);
            nav.Create_Menu("C", c, Navigator.User_Level.MASTER);
            nav.Create_EXIT();
            // At the default level, the ENGINEER entry has no button in the menu panel.
            Assert.Null(Btn("B"));

            nav.Set_User_Level(Navigator.User_Level.MASTER);
            Btn("C").PerformClick();
            Assert.Same(c, Pnl_Screen.Tag);

            nav.Set_User_Level(Navigator.User_Level.ENGINEER);
            Assert.NotNull(Btn("B"));
            Assert.Null(Btn("C"));
            Assert.NotNull(Btn("EXIT"));
            // C was selected when the level dropped. Selection moves to A, the first entry still
            // visible, and A turns blue.
            Assert.Same(a, Pnl_Screen.Controls.Cast<Control>().Single());
            Assert.Equal(Color.Blue, Btn("A").BackColor);

            nav.Set_User_Level(Navigator.User_Level.MASTER);
            Assert.NotNull(Btn("C"));
            // Raising the level again restores C, but the selection stays on A.
            Assert.Same(a, Pnl_Screen.Tag);
        }

        [Fact]
        public void Nothing_is_selected_when_only_EXIT_is_visible()
        {
            nav.Create_Menu("A", new Form(), Navigator.User_Level.ENGINEER);
            nav.Create_EXIT();

            // With only EXIT visible, no form is shown, the marker is hidden and EXIT keeps the
            // unselected colour.
            Assert.Empty(Pnl_Screen.Controls);
            Assert.False(Marker().Visible);
            Assert.Equal(Color.Gray, Btn("EXIT").BackColor);
        }

        [Fact]
        public void Restyle_applies_to_the_menu_and_to_entries_created_later()
        {
            nav.Create_Menu("A", new Form(), OPERATOR);
            nav.Create_Menu("B", new Form(), OPERATOR);

            // New colours apply to existing buttons at once: red for selected A and green for B.
            nav.Set_Menu_Color(Color.Red, Color.Green);
            Assert.Equal(Color.Red, Btn("A").BackColor);
            Assert.Equal(Color.Green, Btn("B").BackColor);

            nav.Set_Menu_Font(14, Color.White, FontStyle.Bold, ContentAlignment.TopLeft);
            Assert.Equal(14, Btn("B").Font.Size);
            Assert.True(Btn("B").Font.Bold);
            Assert.Equal(Color.White, Btn("B").ForeColor);
            Assert.Equal(ContentAlignment.TopLeft, Btn("B").TextAlign);

            nav.Set_Menu_Size(30, 70);
            Assert.Equal(70, Btn("A").Width);

            nav.Set_Margin(25);
            Assert.Equal(25, Btn("A").Left);
            Assert.Equal(Btn("A").Right + 25, Btn("B").Left);

            nav.Set_Navigation_Color(Color.Yellow);
            Assert.Equal(Color.Yellow, Marker().BackColor);

            nav.Set_Menu_sort(Navigator.Menu_Sort.TOP);
            nav.Create_Menu("C", new Form(), OPERATOR);
            nav.Create_EXIT();
            // Only entries created after the sort change dock Top. EXIT docks Bottom, and C keeps
            // the font set earlier.
            Assert.Equal(DockStyle.Left, Btn("A").Dock);
            Assert.Equal(DockStyle.Top, Btn("C").Dock);
            Assert.Equal(DockStyle.Bottom, Btn("EXIT").Dock);
            Assert.Equal(14, Btn("C").Font.Size);
        }
    }
}
