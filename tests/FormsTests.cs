/*
 * Drives real forms and controls in process: keystrokes go straight to WndProc, and modal dialogs
 * are answered from Application.Idle.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormsTests
{
    static void Send(Control control, int msg, int key)
    {
        var m = Message.Create(control.Handle, msg, (IntPtr)key, IntPtr.Zero);
        // Calls the protected WndProc by reflection, so the message is handled at once with no
        // message loop; reading Handle creates the window if needed.
        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
    }

    static void Type(Control control, int keyCode, char c)
    {
        // 0x100 is WM_KEYDOWN and 0x102 is WM_CHAR, the pair that a real keystroke produces.
        Send(control, 0x100, keyCode);
        Send(control, 0x102, c);
    }

    [Fact]
    public void MainFormOpensWithTitleFontAndIcon()
    {
        using (var form = new MainForm())
        {
            form.Show();
            Assert.Equal("caltefen", form.Text);
            Assert.Equal("Segoe UI", form.Font.OriginalFontName);
            Assert.Equal(16, form.Icon.Width);
        }
    }

    [Fact]
    public void NumericTextBoxFormatsClampsAndTakesKeys()
    {
        using (var form = new Form())
        {
            var box = new NumericTextBox();
            form.Controls.Add(box);
            form.Show();
            box.Select(0, 0);
            Type(box, '5', '5');
            Type(box, '2', '2');
            // The box shows two decimal places by default, so typing 5 then 2 gives 52.00.
            Assert.Equal("52.00", box.Text);
            box.Select(0, 0);
            // 189 is the virtual-key code of the minus key; typing it at the start negates the
            // value to -52.
            Type(box, 189, '-');
            Assert.Equal(-52m, box.GetValue());
            // The caret goes before .00 (length 6 minus 3), so Backspace deletes the 2 and leaves
            // -5.00.
            box.Select(box.Text.Length - 3, 0);
            Send(box, 0x100, (int)Keys.Back);
            Assert.Equal("-5.00", box.Text);

            box.SetValue(1234567.891m);
            // Thousands are grouped with a space and two places are shown, so 1234567.891 becomes
            // 1 234 567.89.
            Assert.Equal("1 234 567.89", box.Text);
            box.SetMaximum("100");
            box.SetValue(500);
            // 500 exceeds the maximum of 100, so the value is clamped to 100.
            Assert.Equal(100m, box.GetValue());
            box.SetDecimalDigits(0);
            Assert.Equal("100", box.Text);
        }
    }

    [Fact]
    public void BrowseButtonCallsAddedHandlersOnly()
    {
        using (var form = new Form())
        {
            var box = new TextButtonBox();
            form.Controls.Add(box);
            form.Show();
            object sender = null;
            int calls = 0;
            // Adds 100, so any call to it after removal would make calls 101 instead of 1.
            EventHandler removed = (s, e) => calls += 100;
            box.AddButtonClick((s, e) => { sender = s; calls++; });
            box.AddButtonClick(removed);
            box.RemoveButtonClick(removed);
            box.BrowseButton.PerformClick();
            Assert.Equal(1, calls);
            // The handler sees the TextButtonBox as sender, not the inner button.
            Assert.Same(box, sender);
            Assert.NotNull(box.GetButtonImage());
        }
    }

    [Fact]
    public void BlueColorTableReachesRenderer()
    {
        var renderer = new ToolStripProfessionalRenderer(new BlueColorTable());
        Assert.Equal(Color.FromArgb(109, 158, 199), renderer.ColorTable.MenuItemSelected);
        Assert.Equal(Color.SteelBlue, renderer.ColorTable.ToolStripDropDownBackground);
    }

    [Fact]
    public void ConfirmChangesShowsDraftAndConfirmsOnlyOnOk()
    {
        var draft = new ConfigSection(new SectionHeader("Draft", "Unsaved", new RecordInfo(1, DateTime.Now, DateTime.Now, (Author)0, "r")));
        string shown = null;
        bool confirm = false;
        // ShowDialog runs a modal loop that raises Application.Idle, so this handler finds the
        // visible EditDialog and either clicks OK or closes it.
        EventHandler answer = (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<EditDialog>().FirstOrDefault();
            if (dialog != null && dialog.Visible)
            {
                shown = dialog.Text;
                if (confirm)
                {
                    dialog.OkButton.PerformClick();
                }
                else
                {
                    dialog.Close();
                }
            }
        };
        Application.Idle += answer;
        try
        {
            // Closing without OK must return false, and clicking OK must return true.
            Assert.False(new DialogPresenter(draft).ConfirmChanges());
            confirm = true;
            Assert.True(new DialogPresenter(draft).ConfirmChanges());
        }
        finally
        {
            // Removed so the handler cannot answer dialogs opened by later tests.
            Application.Idle -= answer;
        }
        Assert.Equal("Draft", shown);
    }
}
