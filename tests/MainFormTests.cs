/*
 * Tests drive a shown MainForm only through its controls: they find controls by walking the
 * control tree, set text or click buttons by caption, and then check the code box, the spelled
 * list, the clipboard and the font size. Each test builds its own form and disposes it with using,
 * and sets the clipboard before Show wherever start-up reading matters.
 */
using System.Drawing;
using PCBuchstabierhilfe;

// Mono's Windows Forms is not safe across threads, and the clipboard is shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCBuchstabierhilfe.Tests;

public class MainFormTests
{
    private static MainForm Show()
    {
        var form = new MainForm();
        form.Show();
        return form;
    }

    /// <summary>
    /// Depth-first walk that yields each control before its children, without the root, so controls
    /// nested in containers are found.
    /// </summary>
    private static IEnumerable<Control> All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    /// <summary>
    /// Single throws unless exactly one control of the type exists, so each test relies on one
    /// TextBox, one RichTextBox and one CheckBox.
    /// </summary>
    private static T Find<T>(Form form) where T : Control => All(form).OfType<T>().Single();

    /// <summary>
    /// Matches the button by its exact caption.
    /// </summary>
    private static void Click(Form form, string text) => All(form).OfType<Button>().Single(b => b.Text == text).PerformClick();

    [Fact]
    public void StartsWithTitleAndPlaceholder()
    {
        Clipboard.SetText("kein Code");
        using var form = Show();
        Assert.Equal("PC-Evlalio-Buchstabier-Hilfe v7.4", form.Text);
        Assert.Equal("", Find<TextBox>(form).Text);
        Assert.Equal("Hier erscheint das Buchstabier-Ergebnis …", Find<RichTextBox>(form).Text);
    }

    [Fact]
    public void SpellsTypedCode()
    {
        using var form = Show();
        Find<TextBox>(form).Text = "a3ä";
        var list = Find<RichTextBox>(form);
        // Only the first three lines are compared; ä has no spelling word, so it is repeated.
        Assert.Equal(new[] { "  a  –  Anton", "  3  –  Drei", "  ä  –  ä" }, list.Lines.Take(3));
        // IndexOf finds the first occurrence, here within the first lines, so digits show brown
        // and letters black.
        list.Select(list.Text.IndexOf('3'), 1);
        Assert.Equal(Color.Brown, list.SelectionColor);
        list.Select(list.Text.IndexOf('a'), 1);
        Assert.Equal(Color.Black, list.SelectionColor);
    }

    [Fact]
    public void TakesOnlyShortCodeFromClipboardAtStart()
    {
        // Outer spaces are trimmed; nine letters or a hyphen make the start-up text be ignored.
        Clipboard.SetText(" AB12cd ");
        using (var form = Show()) Assert.Equal("AB12cd", Find<TextBox>(form).Text);
        foreach (var text in new[] { "ABCDEFGHI", "AB-12" })
        {
            Clipboard.SetText(text);
            using var form = Show();
            Assert.Equal("", Find<TextBox>(form).Text);
        }
    }

    [Fact]
    public void PastesAnyTrimmedText()
    {
        using var form = Show();
        // Unlike start-up, the button keeps inner spaces and hyphens.
        Clipboard.SetText("  x y-1 ");
        Click(form, "aus Zwischenablage");
        Assert.Equal("x y-1", Find<TextBox>(form).Text);
    }

    [Fact]
    public void CopiesCodeUnlessEmpty()
    {
        using var form = Show();
        var code = Find<TextBox>(form);
        code.Text = "K7";
        Click(form, "Code kopieren");
        Assert.Equal("K7", Clipboard.GetText());
        code.Text = "";
        // Setting "alt" proves that an empty code leaves the clipboard untouched.
        Clipboard.SetText("alt");
        Click(form, "Code kopieren");
        Assert.Equal("alt", Clipboard.GetText());
    }

    [Fact]
    public void CopiesListUnlessEmpty()
    {
        using var form = Show();
        var code = Find<TextBox>(form);
        code.Text = "Qz";
        Click(form, "Diese Liste kopieren");
        // Lines are joined by Environment.NewLine with no trailing newline.
        Assert.Equal("  Q  –  Quelle" + Environment.NewLine + "  z  –  Zacharias", Clipboard.GetText());
        code.Text = "";
        Clipboard.SetText("alt");
        Click(form, "Diese Liste kopieren");
        Assert.Equal("alt", Clipboard.GetText());
    }

    [Fact]
    public void ExtraLargeViewSwitchesFontSize()
    {
        using var form = Show();
        var big = Find<CheckBox>(form);
        big.Checked = true;
        Assert.Equal(34F, Find<RichTextBox>(form).Font.Size);
        big.Checked = false;
        Assert.Equal(24F, Find<RichTextBox>(form).Font.Size);
    }
}
