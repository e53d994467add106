/*
 * Drives the main form through xUnit tests of its canvas, its address check and its dragging, and
 * supplies the helpers that the map tests import statically. The helpers find controls by name at
 * any depth, call protected event methods through reflection, pump the message loop until a
 * condition holds or thirty seconds pass, and close a message box from a timer so that a blocking
 * call can return. The assembly attribute runs all tests one at a time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono is not for several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cesticky.Tests
{
    public class FormTests
    {
        internal static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested controls. With no match, the [0] index throws, and the
            // cast throws when the control has another type, so a renamed control fails the test
            // at once.
            return (T)form.Controls.Find(name, true)[0];
        }

        internal static Control MapContainer(Form form)
        {
            // The container is taken as the canvas panel's first child, and the tiles are its own
            // children.
            return Find<Panel>(form, "mapCanvas").Controls[0];
        }

        /// <summary>
        /// Calls a protected Control.OnXxx method, so the event goes through the program's own handlers.
        /// </summary>
        internal static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control itself, so the name must be declared there, such
            // as OnMouseDown. Invoking it runs the most-derived override and every subscribed
            // handler.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        internal static void PumpUntil(Func<bool> done)
        {
            // The deadline keeps a condition that never holds from hanging the test. On timeout
            // the method just returns and leaves the failure to the caller's assertions.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents lets queued work such as tile loads, BeginInvoke calls and timer ticks
                // run on this thread, which owns the form.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action while a timer closes the first message box it shows; returns that box's
        /// text, or null when none was shown.
        /// </summary>
        internal static string CloseMessageBox(Action action)
        {
            string text = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // These type and field names are internal to the WinForms implementation.
                        // The text == null check means only the first box is read and closed, and
                        // later ones stay open.
                        if (open.GetType().Name == "MessageBoxForm" && text == null)
                        {
                            text = (string)open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open);
                            open.Close();
                            return;
                        }
                    }
                };
                // The timer starts before the action because a message box blocks inside its own
                // message loop, where this Tick still fires. Without the timer the action would
                // never return.
                timer.Start();
                action();
            }
            // The text is read after the action returns, so a box that appears once the timer is
            // disposed leaves this null.
            return text;
        }

        [Fact]
        public void ShowingTheFormPutsTheMapContainerIntoTheCanvas()
        {
            using (var form = new Form1())
            {
                form.Show();

                Control container = MapContainer(form);
                Assert.Equal("MapTilesContainer", container.GetType().Name);
                Assert.Equal(Point.Empty, container.Location);
            }
        }

        [Fact]
        public void LeavingTheAddressChecksItsForm()
        {
            using (var form = new Form1())
            {
                form.Show();
                var address = Find<TextBox>(form, "destinationTextbox");
                var connect = Find<Button>(form, "connectButton");

                // The space makes the address ill-formed. The check should fire when focus leaves
                // the box, which here happens by moving focus to the button.
                address.Text = "a b:80";
                address.Focus();
                address.Select(address.Text.Length, 0);
                string message = CloseMessageBox(() => connect.Focus());

                Assert.StartsWith("Zadaná adresa serveru není ve správném tvaru.", message);
                // Afterwards focus must be back in the address box with its whole text selected,
                // even though the caret was left at the end.
                Assert.True(address.Focused);
                Assert.Equal(address.Text.Length, address.SelectionLength);

                address.Text = "127.0.0.1:8080";
                // A well-formed address shows no box and lets focus move on.
                Assert.Null(CloseMessageBox(() => connect.Focus()));
                Assert.True(connect.Focused);
            }
        }

        [Fact]
        public void DraggingMovesTheMapByTheDistance()
        {
            using (var form = new Form1())
            {
                form.Show();
                Control container = MapContainer(form);

                // No move event is raised, so the shift must come from the down and up positions
                // alone. The press at (10,20) and the release at (50,5) move the container by
                // (40,-15) from the origin.
                Raise(container, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Raise(container, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
                Assert.Equal(new Point(40, -15), container.Location);

                // The reverse drag moves it by (-40,15), which brings it back to Point.Empty.
                Raise(container, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 5, 0));
                Raise(container, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Assert.Equal(Point.Empty, container.Location);
            }
        }
    }
}
