/*
 * Sub-controls that wrap a WinForms input and tie it to one ParameterData through a DscBinding.
 * Bind attaches the parameter and an optional DataFilter and shows the value. From then on each
 * ValueChanged event redraws the control, and each user edit goes back through Write. Show raises
 * an updating flag around the redraw, so change events fired by the redraw itself write nothing
 * back. The filter sits between the two sides: it turns values into shown text and back, replaces
 * the enumeration and refuses typed keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// Keeps a sub-control in step with its parameter: shows every change of the value and
    /// ignores the control's own events while it does.
    /// </summary>
    internal class DscBinding
    {
        /// <summary>
        /// Redraws the owning control from Value; supplied by each sub-control and run only inside
        /// Show.
        /// </summary>
        private readonly Action show;
        private bool updating;

        internal DscBinding(Action show)
        {
            this.show = show;
        }

        internal ParameterData Data { get; private set; }
        internal DataFilter Filter { get; private set; }

        internal void Bind(ParameterData data, DataFilter filter)
        {
            // Unsubscribes from the previous parameter first so a rebound control stops following
            // it; rebinding the same parameter ends with one subscription, not two.
            if (Data != null)
            {
                Data.ValueChanged -= ValueChanged;
            }
            Data = data;
            Filter = filter;
            if (Data != null)
            {
                Data.ValueChanged += ValueChanged;
            }
            // With null data Value is null, which each control draws as an empty, unchecked or
            // unselected display.
            Show();
        }

        /// <summary>The value as the control shows it.</summary>
        internal string Value
        {
            get
            {
                if (Data == null)
                {
                    return null;
                }
                // The control sees the filtered form: DataFilterSTIEScanAddress splits "S;12;;"
                // into "S", "12", "", "" and shows "12".
                return Filter == null ? Data.GetControlString() : Filter.ToControl(Data.GetControlString());
            }
        }

        /// <summary>The enumeration offered, after the filter.</summary>
        internal void GetEnumeration(out string[] values, out string[] texts)
        {
            values = Data == null ? new string[0] : Data.EnumValues;
            texts = Data == null ? new string[0] : Data.EnumTexts;
            if (Filter != null)
            {
                // The filter may replace both arrays outright, as DataFilterDynamicEnum does, or
                // leave either null.
                Filter.FilterEnumeration(ref values, ref texts);
            }
            // Null values become none, and null texts fall back to the values: values ["0","1"]
            // with no texts are shown as "0" and "1".
            values = values ?? new string[0];
            texts = texts ?? values;
        }

        /// <summary>Writes what the user entered, unless the control is being updated.</summary>
        internal void Write(string shown)
        {
            // Change events raised while show() runs land here with updating set and are dropped;
            // otherwise the redraw would write the shown text back into the parameter.
            if (updating || Data == null)
            {
                return;
            }
            // FromControl converts back, so typing "12" with the scan-address filter stores
            // "S;12;;".
            Data.SetControlString(Filter == null ? shown : Filter.FromControl(shown));
        }

        internal void Show()
        {
            updating = true;
            // The finally block clears the flag even if show() throws; otherwise every later user
            // edit would be ignored.
            try
            {
                show();
            }
            finally
            {
                updating = false;
            }
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            Show();
        }
    }

    /// <summary>
    /// Text box sub-control; the filter converts between value and text and refuses keys.
    /// </summary>
    public class dscTextBox : TextBox, IDsc
    {
        private readonly DscBinding binding;

        public dscTextBox()
        {
            // The delegate reads the binding field only when called, after the assignment is done;
            // a null Value shows as empty text.
            binding = new DscBinding(delegate { Text = binding.Value ?? string.Empty; });
        }

        public string DscId { get; set; }

        void IDsc.Bind(ParameterData data, DataFilter filter)
        {
            binding.Bind(data, filter);
        }

        void IDsc.Refill()
        {
            binding.Show();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marking the key handled before the base call drops the character, while KeyPress
            // handlers still receive it.
            if (binding.Filter != null && !binding.Filter.IsValidChar(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Every change of Text is written, keystroke by keystroke; the changes Show makes are
            // dropped by Write.
            binding.Write(Text);
        }
    }

    /// <summary>
    /// One radio button per entry of the parameter's enumeration.
    /// </summary>
    public class dscRadioButton : UserControl, IDsc
    {
        private readonly DscBinding binding;
        private string[] shownValues = new string[0];
        protected List<RadioButton> radioButtons;

        public dscRadioButton()
        {
            binding = new DscBinding(ShowValue);
        }

        public dscRadioButton(IContainer container)
            : this()
        {
            // Adds this control to the container, which then disposes it along with itself.
            container.Add(this);
        }

        public string DscId { get; set; }

        void IDsc.Bind(ParameterData data, DataFilter filter)
        {
            binding.Bind(data, filter);
            // Bind comes first so Refill reads the new parameter's enumeration; on the first call
            // Bind's own Show finds no buttons, so Refill shows the value again once they exist.
            Refill();
        }

        /// <summary>
        /// Builds the buttons anew when the entries changed, else renames them.
        /// </summary>
        public void Refill()
        {
            string[] values, texts;
            binding.GetEnumeration(out values, out texts);
            // Entries are compared by value and position, so a call where only the texts changed
            // keeps the buttons and their checked state.
            if (radioButtons == null || !EqualValues(values, shownValues))
            {
                Controls.Clear();
                radioButtons = new List<RadioButton>();
                for (int i = 0; i < values.Length; i++)
                {
                    // Tag holds the raw value used by ShowValue and the write-back; buttons sit 22
                    // pixels apart, so the third (i = 2) is at y = 47.
                    var button = new RadioButton
                    {
                        Tag = values[i],
                        AutoSize = true,
                        Location = new Point(3, 3 + i * 22)
                    };
                    button.CheckedChanged += RadioButtonCheckedChanged;
                    radioButtons.Add(button);
                    // All buttons share this container, so with the default AutoCheck, checking
                    // one unchecks the others.
                    Controls.Add(button);
                }
                shownValues = values;
            }
            for (int i = 0; i < radioButtons.Count; i++)
            {
                // values[i] stays in range: a rebuild makes one button per value, and otherwise
                // values has the same length as shownValues.
                radioButtons[i].Text = i < texts.Length ? texts[i] : values[i];
            }
            binding.Show();
        }

        private void ShowValue()
        {
            if (radioButtons == null)
            {
                return;
            }
            foreach (RadioButton button in radioButtons)
            {
                // A value matching no Tag leaves every button unchecked; the CheckedChanged events
                // this causes are dropped by Write while updating is set.
                button.Checked = (string)button.Tag == binding.Value;
            }
        }

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            // The button losing its check also raises CheckedChanged; only the newly checked one
            // writes its Tag.
            if (button.Checked)
            {
                binding.Write((string)button.Tag);
            }
        }

        private static bool EqualValues(string[] a, string[] b)
        {
            // Both arrays are non-null here: GetEnumeration never yields null values, and
            // shownValues starts empty.
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Combo box sub-control listing the enumeration.
    /// </summary>
    internal class dscComboBox : ComboBox, IDsc
    {
        private readonly DscBinding binding;
        private string[] values = new string[0];

        internal dscComboBox()
        {
            // DropDownList lets the user pick only listed entries, so every selection is an index
            // into values.
            DropDownStyle = ComboBoxStyle.DropDownList;
            binding = new DscBinding(ShowValue);
        }

        public string DscId
        {
            get { return null; }
        }

        void IDsc.Bind(ParameterData data, DataFilter filter)
        {
            binding.Bind(data, filter);
        }

        public void Refill()
        {
            // Show reruns ShowValue, which rebuilds the whole list, so Refill picks up both new
            // texts and new entries.
            binding.Show();
        }

        /// <summary>Lists the entries anew and selects the value.</summary>
        private void ShowValue()
        {
            string[] texts;
            // The entries are stored in the field so that OnSelectedIndexChanged can map an index
            // back to its value, because Items holds only texts.
            binding.GetEnumeration(out values, out texts);
            Items.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                Items.Add(i < texts.Length ? texts[i] : values[i]);
            }
            // IndexOf gives -1 when the value is null or not listed, which leaves nothing
            // selected.
            SelectedIndex = Array.IndexOf(values, binding.Value);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The bounds check drops the -1 of an empty selection; changes caused by Items.Clear
            // and ShowValue are dropped by Write while updating is set.
            if (SelectedIndex >= 0 && SelectedIndex < values.Length)
            {
                binding.Write(values[SelectedIndex]);
            }
        }
    }

    /// <summary>
    /// Check box sub-control: "True" or "False".
    /// </summary>
    internal class dscCheckBox : CheckBox, IDsc
    {
        private readonly DscBinding binding;

        internal dscCheckBox()
        {
            // Only the exact string "True" checks the box; "true", null or anything else shows it
            // unchecked.
            binding = new DscBinding(delegate { Checked = binding.Value == "True"; });
        }

        public string DscId
        {
            get { return null; }
        }

        void IDsc.Bind(ParameterData data, DataFilter filter)
        {
            binding.Bind(data, filter);
        }

        public void Refill()
        {
            // While unbound the check box keeps its current text; once bound it takes GetLabel's
            // text.
            Text = binding.Data == null ? Text : binding.Data.GetLabel();
            binding.Show();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Writes the same two strings the display compares against, so a written value reads
            // back as the same state.
            binding.Write(Checked ? "True" : "False");
        }
    }
}
