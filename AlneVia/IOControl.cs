/*
 * Three WinForms list controls that show a drive's state as lines of text. IOUsedControl.Describe
 * turns an identity such as 'IN 3', plus the input and output bit masks, into an on/off line.
 * CTIODisplayControl uses it for all sixteen fixed I/O, and IOUsedControl uses it for the
 * identities a sequence uses, adding aliases from its settings. CtrlFaults shows a title, the
 * online state and the trip list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CTSequencerDiagramControls;

namespace FenveZa.AlneVia.IOControl
{
    /// <summary>
    /// The drive's eight inputs and eight outputs, each on or off.
    /// </summary>
    public class CTIODisplayControl : ListBox
    {
        public CTIODisplayControl()
        {
            Size = new Size(240, 320);
        }

        public void SetStates(uint inputs, int outputs)
        {
            // Rebuilt from scratch: IN 1 to IN 8, then OUT 1 to OUT 8, sixteen lines in all.
            Items.Clear();
            foreach (string kind in new[] { "IN", "OUT" })
            {
                for (int i = 1; i <= 8; i++)
                {
                    Items.Add(IOUsedControl.Describe(kind + " " + i, inputs, outputs));
                }
            }
        }
    }

    /// <summary>
    /// The I/O that a sequence uses, each with its alias and state.
    /// </summary>
    public class IOUsedControl : ListBox
    {
        /// <summary>
        /// The last states given to SetStates, kept so RefreshIO can redraw after IOIdentities or
        /// Settings change.
        /// </summary>
        private uint m_nInputs;
        private int m_nOutputs;

        public IOUsedControl()
        {
            IOIdentities = new List<string>();
        }

        public List<string> IOIdentities { get; set; }

        public CIndexerSettings Settings { get; set; }

        public void SetStates(uint inputs, int outputs)
        {
            m_nInputs = inputs;
            m_nOutputs = outputs;
            RefreshIO();
        }

        public void GoOffline()
        {
            SetStates(0, 0);
        }

        public void RefreshIO()
        {
            Items.Clear();
            foreach (string io in IOIdentities)
            {
                string alias;
                // If 'IN 3' has the alias 'Start', the line 'IN 3: on' becomes 'IN 3 Start: on';
                // without Settings or an alias, the identity stands alone.
                string name = Settings != null && Settings.Aliases.TryGetValue(io, out alias) ? io + " " + alias : io;
                Items.Add(Describe(io, m_nInputs, m_nOutputs).Replace(io, name));
            }
        }

        /// <summary>
        /// "IN 3: on" when bit 2 of the inputs is set.
        /// </summary>
        internal static string Describe(string io, uint inputs, int outputs)
        {
            string[] words = io.Split(' ');
            // The text must be a kind and a 1-based number separated by one space, or int.Parse
            // throws. Any kind other than IN reads the outputs.
            int bit = int.Parse(words[1]) - 1;
            uint states = words[0] == "IN" ? inputs : (uint)outputs;
            // Shift binds tighter than &, so this tests bit n-1: with inputs 5 (binary 101), IN 1
            // and IN 3 are on and IN 2 is off.
            return io + ((states >> bit & 1) != 0 ? ": on" : ": off");
        }
    }

    /// <summary>
    /// The drive's trip log under a title, with the online state.
    /// </summary>
    public class CtrlFaults : UserControl
    {
        public readonly Label m_Title = new Label { Dock = DockStyle.Top, Height = 28 };
        public readonly Label m_State = new Label { Dock = DockStyle.Top, Text = "Offline" };
        public readonly ListBox m_Trips = new ListBox { Dock = DockStyle.Fill };
        private bool m_bLargeSize;

        public CtrlFaults()
        {
            Size = new Size(420, 300);
            // The Fill list is added first because WinForms docks the last-added control first.
            // The title therefore takes the top edge, the state sits under it, and the list fills
            // the rest.
            Controls.Add(m_Trips);
            Controls.Add(m_State);
            Controls.Add(m_Title);
        }

        public bool LargeSize
        {
            get { return m_bLargeSize; }
            set
            {
                m_bLargeSize = value;
                Font = new Font(Font.FontFamily, value ? 14f : 9f);
            }
        }

        public void Online()
        {
            m_State.Text = "Online";
        }

        public void Offline()
        {
            m_State.Text = "Offline";
        }

        public void SetFaults(string title, List<string> trips)
        {
            m_Title.Text = title;
            m_Trips.Items.Clear();
            m_Trips.Items.AddRange(trips.ToArray());
        }
    }
}
