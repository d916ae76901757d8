// Stand-in for the maker's sequencer control library (CTSequencerDiagramControls), which cannot be had
// here. A whole diagram editor would outgrow all its callers, so the sequence is plain text on a RichTextBox,
// one step a line: a word (MOVE, WAIT, IN, OUT, JOG, HOME, END), then whole numbers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CTSequencerDiagramControls
{
    public enum T_GLOBALS_CONTEXT
    {
        PositionLimitSwitches,
        UnidirCorrections,
        HomingCam
    }

    /// <summary>The aliases of the I/O ("IN 3" → "Clamp closed") and the values of the indexer features.</summary>
    public class CIndexerSettings
    {
        public readonly Dictionary<string, string> Aliases = new Dictionary<string, string>();
        public readonly Dictionary<string, int> Features = new Dictionary<string, int>();
    }

    public class CTSequenceEditorControl : UserControl
    {
        private static readonly string[] s_Steps = { "MOVE", "WAIT", "IN", "OUT", "JOG", "HOME", "END" };
        private const string AliasesSection = "[aliases]";
        private const string SettingsSection = "[settings]";
        private readonly RichTextBox m_Text = new RichTextBox();
        private int m_nExtraWidth;

        public CTSequenceEditorControl()
        {
            Settings = new CIndexerSettings();
            Size = new Size(480, 360);
            m_Text.Dock = DockStyle.Fill;
            Controls.Add(m_Text);
        }

        public CIndexerSettings Settings { get; private set; }

        /// <summary>Extra width of the steps, 0 to 2; any other value leaves it unchanged.</summary>
        public int ExtraWidth
        {
            get { return m_nExtraWidth; }
            set
            {
                if (value >= 0 && value <= 2)
                {
                    m_nExtraWidth = value;
                    Padding = new Padding(20 * value, 0, 0, 0);
                }
            }
        }

        public void Cut() { m_Text.Cut(); }
        public void Copy() { m_Text.Copy(); }
        public void Paste() { m_Text.Paste(); }
        public void Undo() { m_Text.Undo(); }
        public void Redo() { m_Text.Redo(); }
        public void ZoomIn() { m_Text.Font = new Font(m_Text.Font.FontFamily, m_Text.Font.Size * 1.25f); }
        public void ZoomOut() { m_Text.Font = new Font(m_Text.Font.FontFamily, m_Text.Font.Size / 1.25f); }

        /// <summary>
        /// Hides WinForms' GotFocus event with a method. Code holding this object as a Control
        /// still sees the event, not this method.
        /// </summary>
        public new void GotFocus()
        {
            m_Text.Focus();
        }

        /// <summary>Edits the aliases, one "IN 3=Clamp closed" a line.</summary>
        public DialogResult EditAliases()
        {
            TextBox text = new TextBox { Multiline = true, Dock = DockStyle.Fill, AcceptsReturn = true };
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> alias in Settings.Aliases)
            {
                lines.Add(alias.Key + "=" + alias.Value);
            }
            text.Lines = lines.ToArray();
            DialogResult result = RunDialog("Aliases", text);
            if (result == DialogResult.OK)
            {
                Settings.Aliases.Clear();
                ReadPairs(text.Lines, 0, text.Lines.Length, delegate(string key, string value) { Settings.Aliases[key] = value; });
            }
            return result;
        }

        public DialogResult ShowJogs(int jogNumber)
        {
            return ShowFeature("JOG " + jogNumber);
        }

        public DialogResult ShowPositionLimitSwitches(int plsNumber)
        {
            return ShowGlobalFeatures(T_GLOBALS_CONTEXT.PositionLimitSwitches, plsNumber);
        }

        public DialogResult ShowGlobalFeatures(T_GLOBALS_CONTEXT context, int number)
        {
            return ShowFeature(context + " " + number);
        }

        private DialogResult ShowFeature(string feature)
        {
            int value;
            Settings.Features.TryGetValue(feature, out value);
            NumericUpDown number = new NumericUpDown { Minimum = 0, Maximum = 100000, Value = value, Dock = DockStyle.Top };
            DialogResult result = RunDialog(feature, number);
            if (result == DialogResult.OK)
            {
                Settings.Features[feature] = (int)number.Value;
            }
            return result;
        }

        private static DialogResult RunDialog(string title, Control editor)
        {
            using (Form form = new Form { Text = title, Size = new Size(320, 240), StartPosition = FormStartPosition.CenterParent })
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                form.Controls.Add(editor);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog();
            }
        }

        /// <summary>Loads the sequence, then its aliases and settings, from one text file.</summary>
        public void LoadFile(string path)
        {
            Settings.Aliases.Clear();
            Settings.Features.Clear();
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            int aliases = Array.IndexOf(lines, AliasesSection);
            int settings = Array.IndexOf(lines, SettingsSection);
            if (aliases < 0) aliases = settings < 0 ? lines.Length : settings;
            if (settings < 0) settings = lines.Length;
            m_Text.Lines = new List<string>(lines).GetRange(0, aliases).ToArray();
            ReadPairs(lines, aliases + 1, settings, delegate(string key, string value) { Settings.Aliases[key] = value; });
            ReadPairs(lines, settings + 1, lines.Length, delegate(string key, string value) { Settings.Features[key] = int.Parse(value); });
        }

        private static void ReadPairs(string[] lines, int first, int end, Action<string, string> store)
        {
            for (int i = first; i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0)
                {
                    store(lines[i].Substring(0, equals).Trim(), lines[i].Substring(equals + 1).Trim());
                }
            }
        }

        public void SaveFile(string path)
        {
            List<string> lines = new List<string>(m_Text.Lines);
            lines.Add(AliasesSection);
            foreach (KeyValuePair<string, string> alias in Settings.Aliases)
            {
                lines.Add(alias.Key + "=" + alias.Value);
            }
            lines.Add(SettingsSection);
            foreach (KeyValuePair<string, int> feature in Settings.Features)
            {
                lines.Add(feature.Key + "=" + feature.Value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>Compiles the sequence; returns the number of lines in error.</summary>
        public int Compile()
        {
            int errors = 0;
            foreach (string line in m_Text.Lines)
            {
                if (line.Trim().Length > 0 && Step(line) == null)
                {
                    errors++;
                }
            }
            return errors;
        }

        /// <summary>The I/O that the steps use, such as "IN 3" and "OUT 2", each once.</summary>
        public List<string> GetIOUsed()
        {
            List<string> used = new List<string>();
            foreach (string line in m_Text.Lines)
            {
                string[] step = Step(line);
                if (step != null && (step[0] == "IN" || step[0] == "OUT") && step.Length > 1)
                {
                    string io = step[0] + " " + step[1];
                    if (!used.Contains(io))
                    {
                        used.Add(io);
                    }
                }
            }
            return used;
        }

        /// <summary>The words of a valid step, else null.</summary>
        private static string[] Step(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || Array.IndexOf(s_Steps, words[0].ToUpperInvariant()) < 0)
            {
                return null;
            }
            words[0] = words[0].ToUpperInvariant();
            for (int i = 1; i < words.Length; i++)
            {
                uint number;
                if (!uint.TryParse(words[i], out number))
                {
                    return null;
                }
            }
            return words;
        }

        /// <summary>No printer here: the sequence goes to standard output.</summary>
        public void Print()
        {
            foreach (string line in m_Text.Lines)
            {
                Console.WriteLine(line);
            }
        }
    }

    /// <summary>Drive name and state, with Go online, Go offline and Refresh buttons.</summary>
    public class OnlineOperationControl : UserControl
    {
        public readonly Label DriveName = new Label { Dock = DockStyle.Top };
        public readonly Label State = new Label { Dock = DockStyle.Top };
        public event EventHandler GoOnlineClicked;
        public event EventHandler GoOfflineClicked;
        public event EventHandler RefreshClicked;

        public OnlineOperationControl()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            buttons.Controls.Add(NewButton("Go online", delegate { if (GoOnlineClicked != null) GoOnlineClicked(this, EventArgs.Empty); }));
            buttons.Controls.Add(NewButton("Go offline", delegate { if (GoOfflineClicked != null) GoOfflineClicked(this, EventArgs.Empty); }));
            buttons.Controls.Add(NewButton("Refresh", delegate { if (RefreshClicked != null) RefreshClicked(this, EventArgs.Empty); }));
            Controls.Add(buttons);
            Controls.Add(State);
            Controls.Add(DriveName);
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }
    }
}
