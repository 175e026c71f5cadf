/*
 * Builds a window that spells a short code one character at a time, using a fixed table of German
 * spelling words for letters and digits. Construction, typing in the code box and toggling the
 * large-print box all call UpdateList, which rebuilds the coloured list. BuildPlainList repeats
 * the same mapping as plain text for the clipboard. At startup, clipboard text is filled in
 * automatically if it looks like a short alphanumeric code.
 */
using System.Drawing;

namespace PCBuchstabierhilfe;

public class MainForm : Form
{
    private const string AppVersion = "7.4";
    private const string AppDate = "28.05.2026";
    private TextBox txtCode = null!;
    private RichTextBox rtbList = null!;
    private CheckBox chkBig = null!;
    private readonly Font _placeholderFont = new("Segoe UI" , 16F , FontStyle.Italic);
    /// <summary>
    /// Keys are only uppercase A to Z and digits, and lookups uppercase the input first, so
    /// lowercase letters match. Umlauts, ß and punctuation fall back to the character itself.
    /// </summary>
    private readonly Dictionary<char, string> _map = new()
    {
        ['A']="Anton",['B']="Berta",['C']="Cäsar",['D']="Dora",['E']="Emil",['F']="Friedrich",['G']="Gustav",['H']="Heinrich",['I']="Ida",
        ['J']="Julius",['K']="Kaufmann",['L']="Ludwig",['M']="Martha",['N']="Nordpol",['O']="Otto",['P']="Paula",['Q']="Quelle",['R']="Richard",
        ['S']="Samuel",['T']="Theodor",['U']="Ulrich",['V']="Viktor",['W']="Wilhelm",['X']="Xanthippe",['Y']="Ypsilon",['Z']="Zacharias",
        ['0']="Null",['1']="Eins",['2']="Zwei",['3']="Drei",['4']="Vier",['5']="Fünf",['6']="Sechs",['7']="Sieben",['8']="Acht",['9']="Neun"
    };
    public MainForm()
    {
        // InitializeComponent must run first because TryAutoClipboard writes to txtCode. The final
        // UpdateList shows the placeholder when no clipboard text was taken.
        InitializeComponent();
        TryLoadIcon();
        TryAutoClipboard();
        UpdateList();
    }
    private void InitializeComponent()
    {
        Text = $"PC-Evlalio-Buchstabier-Hilfe v{AppVersion}";
        StartPosition = FormStartPosition.CenterScreen;
        MinimumSize = new Size(1080 , 660);
        Size = new Size(1160 , 740);
        BackColor = Color.FromArgb(233 , 233 , 233);
        Font = new Font("Segoe UI" , 11F);
        var main = new TableLayoutPanel { Dock = DockStyle.Fill , ColumnCount = 1 , RowCount = 4 , BackColor = BackColor };
        main.RowStyles.Add(new RowStyle(SizeType.Absolute , 92F));
        main.RowStyles.Add(new RowStyle(SizeType.Absolute , 76F));
        main.RowStyles.Add(new RowStyle(SizeType.Absolute , 78F));
        main.RowStyles.Add(new RowStyle(SizeType.Percent , 100F));
        Controls.Add(main);
        var header = new TableLayoutPanel { Dock = DockStyle.Fill , ColumnCount = 2 , BackColor = Color.FromArgb(255, 216 , 0), Padding = new Padding(28 , 0 , 28 , 0) };
        header.ColumnStyles.Add(new ColumnStyle(SizeType.Percent , 100F));
        header.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute , 260F));
        main.Controls.Add(header , 0 , 0);
        var title = new Label { Text = "PC-Evlalio-Buchstabier-Hilfe" , Dock = DockStyle.Fill , TextAlign = ContentAlignment.MiddleLeft , Font = new Font("Segoe UI" , 24F , FontStyle.Bold) , BackColor = header.BackColor };
        header.Controls.Add(title , 0 , 0);
        var meta = new Label { Text = $"Version: {AppVersion} | {AppDate}" , Dock = DockStyle.Fill , TextAlign = ContentAlignment.MiddleRight , Font = new Font("Segoe UI" , 11F) , BackColor = header.BackColor };
        header.Controls.Add(meta , 1 , 0);
        var codeArea = new TableLayoutPanel { Dock = DockStyle.Fill , ColumnCount = 2 , BackColor = BackColor , Padding = new Padding(28 , 16 , 28 , 8) };
        codeArea.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute , 260F));
        codeArea.ColumnStyles.Add(new ColumnStyle(SizeType.Percent , 100F));
        main.Controls.Add(codeArea , 0 , 1);
        var label = new Label { Text = "TeamViewer-Code:" , Dock = DockStyle.Fill , TextAlign = ContentAlignment.MiddleLeft , Font = new Font("Segoe UI" , 16F) , BackColor = BackColor };
        codeArea.Controls.Add(label , 0 , 0);
    txtCode = new TextBox { Dock = DockStyle.Fill , Font = new Font("Segoe UI" , 20F) , BorderStyle = BorderStyle.FixedSingle , Margin = new Padding(0 , 4 , 0 , 0) };
    txtCode.TextChanged += (_ , _) => UpdateList();
    codeArea.Controls.Add(txtCode , 1 , 0);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill , FlowDirection = FlowDirection.LeftToRight , WrapContents = false , BackColor = BackColor , Padding = new Padding(0 , 8 , 0 , 0) };
        main.Controls.Add(buttons , 0 , 2);
        buttons.Controls.Add(new Label { Width = 90 , Height = 1 , BackColor = BackColor });
        var btnClip = MakeButton("aus Zwischenablage" , 260); btnClip.Click += (_ , _) => InsertClipboard(); buttons.Controls.Add(btnClip);
        var btnCopyCode = MakeButton("Code kopieren" , 210); btnCopyCode.Click += (_ , _) => CopyCode(); buttons.Controls.Add(btnCopyCode);
        var btnCopyList = MakeButton("Diese Liste kopieren" , 250); btnCopyList.Click += (_ , _) => CopyList(); buttons.Controls.Add(btnCopyList);
        chkBig = new CheckBox { Text = "Extra Groß für Kunden" , AutoSize = true , Font = new Font("Segoe UI" , 12F) , Margin = new Padding(35 , 18 , 0 , 0) , BackColor = BackColor };
        chkBig.CheckedChanged += (_ , _) => UpdateList();
        buttons.Controls.Add(chkBig);
        var listPanel = new Panel { Dock = DockStyle.Fill , BackColor = BackColor , Padding = new Padding(28 , 0 , 28 , 22) };
        main.Controls.Add(listPanel , 0 , 3);
    rtbList = new RichTextBox { Dock = DockStyle.Fill , Font = new Font("Consolas" , 24F) , BorderStyle = BorderStyle.None , BackColor = Color.White , ReadOnly = true , DetectUrls = false, WordWrap = false };
        listPanel.Controls.Add(rtbList);
        AcceptButton = btnCopyCode;
        txtCode.Focus();
    }
    private Button MakeButton(string text , int width)
    {
        var b = new Button { Text = text , Width = width , Height = 54 , Margin = new Padding(8 , 0 , 8 , 0) , BackColor = Color.FromArgb(90 , 156 , 240) , ForeColor = Color.White , FlatStyle = FlatStyle.Flat , Font = new Font("Segoe UI" , 12.5F , FontStyle.Bold) , TextAlign = ContentAlignment.MiddleCenter , UseVisualStyleBackColor = false };
        b.FlatAppearance.BorderSize = 0;
        return b;
    }
    /// <summary>
    /// A missing or unreadable icon file is ignored, and the default icon stays.
    /// </summary>
    private void TryLoadIcon() { try { var p = Path.Combine(AppContext.BaseDirectory , "buchstabieren.ico"); if (File.Exists(p)) Icon = new Icon(p); } catch { } }
    private void TryAutoClipboard()
    {
        try
        {
            var t = Clipboard.GetText()?.Trim();
            // Accepts only trimmed text of 1 to 8 letters or digits. For example, "a1B2c3" is
            // taken, but "123 456" is rejected because of the space.
            if (!string.IsNullOrWhiteSpace(t) && t.Length <= 8 && t.All(char.IsLetterOrDigit))
            {
                txtCode.Text = t;
                txtCode.SelectAll();
            }
        }
        catch { }
    }
    private void InsertClipboard()
    {
        // Unlike the startup fill, this takes any clipboard text without checks. Setting Text
        // triggers UpdateList through TextChanged.
        try { txtCode.Text = Clipboard.GetText()?.Trim() ?? string.Empty; txtCode.Focus(); txtCode.SelectAll(); }
        catch { MessageBox.Show("Zwischenablage leer oder ungültig." , "Hinweis" , MessageBoxButtons.OK , MessageBoxIcon.Information); }
    }
    private void CopyCode()
    {
        var code = txtCode.Text ?? string.Empty;
        // Clipboard.SetText throws on an empty string, so empty input is skipped.
        if (code.Length > 0) Clipboard.SetText(code);
    }
    private void CopyList()
    {
        var list = BuildPlainList();
        if (list.Length > 0) Clipboard.SetText(list);
    }
    private void UpdateList()
    {
        // Returns early if called before InitializeComponent has created the list box.
        if (rtbList is null) return;
        var fontSize = chkBig is not null && chkBig.Checked ? 34 : 24;
        // Each call installs a fresh 34- or 24-point font and disposes the one it replaces.
        var oldFont = rtbList.Font;
        rtbList.Font = new Font("Consolas" , fontSize);
        oldFont.Dispose();
        rtbList.Clear();
        var text = txtCode?.Text ?? string.Empty;
        if (string.IsNullOrEmpty(text))
        {
            rtbList.SelectionColor = Color.Gray;
            rtbList.SelectionFont = _placeholderFont;
            rtbList.AppendText("Hier erscheint das Buchstabier-Ergebnis …");
            rtbList.Select(0 , 0);
            return;
        }
        foreach (var ch in text)
        {
            var up = char.ToUpperInvariant(ch);
            var word = _map.TryGetValue(up , out var w) ? w : ch.ToString();
            rtbList.SelectionColor = char.IsDigit(ch) ? Color.Brown : Color.Black;
            rtbList.SelectionFont = rtbList.Font;
            // Input "b7" gives the rows "  b  –  Berta" in black and "  7  –  Sieben" in brown.
            rtbList.AppendText($"  {ch,-2} –  {word}\n");
        }
        rtbList.Select(0 , 0);
        rtbList.ScrollToCaret();
    }
    private string BuildPlainList()
    {
        var text = txtCode?.Text ?? string.Empty;
        var lines = new List<string>();
        foreach (var ch in text)
        {
            var up = char.ToUpperInvariant(ch);
            var word = _map.TryGetValue(up , out var w) ? w : ch.ToString();
            lines.Add($"  {ch,-2} –  {word}");
        }
        // Lines match the on-screen rows but carry no colour, and there is no trailing newline.
        return string.Join(Environment.NewLine , lines);
    }
}
