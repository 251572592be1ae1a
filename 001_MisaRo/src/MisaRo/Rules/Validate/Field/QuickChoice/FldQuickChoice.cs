using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.QuickChoice
{
    /// <summary>
    /// Quick choice implementation of Field: one radio button (Radio) or one check box per option.
    /// The value is the Value of every checked option, in option order, joined with "\n".
    /// </summary>
    internal class FldQuickChoice : XtraUserControl
    {
        private readonly int m_Id;
        private readonly QuickChoiceOption[] m_Options;
        private readonly ButtonBase[] m_Choices;
        private readonly bool m_Radio;
        private readonly LabelControl txtLabel;
        private readonly Color m_Color;
        private bool m_Setting;

        internal event EventHandler FocusChanged;
        internal event EventHandler ValueChanged;

        /// <summary>
        /// The selection counts are checked by the rule (VRuleQuickChoice.IsValid); the control
        /// lets the operator check any option.
        /// </summary>
        internal FldQuickChoice(int id, string label, QuickChoiceOption[] options, bool enabled, bool radio, int minSelections, int maxSelections)
        {
            m_Id = id;
            m_Options = options;
            m_Radio = radio;
            SuspendLayout();
            // Sized first, so that the choices anchored to the right keep their margin.
            Size = new Size(200, 28 + 20 * options.Length);
            txtLabel = new LabelControl();
            txtLabel.Location = new Point(5, 4);
            txtLabel.AutoSize = true;
            // Exactly one trailing colon, as in the other fields.
            txtLabel.Text = label.TrimEnd(':') + ":";
            Controls.Add(txtLabel);
            m_Choices = new ButtonBase[options.Length];
            for (int i = 0; i < options.Length; i++)
            {
                ButtonBase choice = radio ? (ButtonBase)new RadioButton() : new CheckBox();
                choice.Text = options[i].Label;
                choice.Location = new Point(5, 23 + 20 * i);
                choice.Size = new Size(190, 20);
                choice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                choice.Enabled = enabled;
                choice.TabStop = enabled;
                choice.Enter += Choice_Enter;
                if (radio) ((RadioButton)choice).CheckedChanged += Choice_CheckedChanged;
                else ((CheckBox)choice).CheckedChanged += Choice_CheckedChanged;
                m_Choices[i] = choice;
                Controls.Add(choice);
            }
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_Color = txtLabel.ForeColor;
            ResumeLayout(false);
        }

        public override string Text
        {
            get { return string.Join("\n", m_Options.Where((option, i) => IsChecked(i)).Select(option => option.Value).ToArray()); }
            set
            {
                string[] values = (value ?? string.Empty).Split('\n');
                m_Setting = true;
                // A radio field shows at most one choice: the first option named in the value.
                bool found = false;
                for (int i = 0; i < m_Options.Length; i++)
                {
                    bool check = values.Contains(m_Options[i].Value) && !(m_Radio && found);
                    found |= check;
                    SetChecked(i, check);
                }
                m_Setting = false;
                Changed();
            }
        }

        /// <summary>Invalid shows red and NotChecked green; Valid restores the normal colour.</summary>
        public Validity Valid
        {
            set
            {
                Color color = Validity.Invalid == value ? Color.Red : Validity.NotChecked == value ? Color.Green : m_Color;
                txtLabel.ForeColor = color;
                foreach (ButtonBase choice in m_Choices) choice.ForeColor = color;
            }
        }

        /// <summary>
        /// Types read text: the option whose label or value equals the text (ignoring case) is
        /// checked; a radio field then holds only that option.
        /// </summary>
        internal void Type(string text)
        {
            text = (text ?? string.Empty).Trim();
            for (int i = 0; i < m_Options.Length; i++)
            {
                if (string.Equals(m_Options[i].Label, text, StringComparison.CurrentCultureIgnoreCase) || string.Equals(m_Options[i].Value, text, StringComparison.CurrentCultureIgnoreCase))
                {
                    SetChecked(i, true);
                    if (m_Radio) break;
                }
            }
            Changed();
        }

        private bool IsChecked(int index)
        {
            RadioButton radio = m_Choices[index] as RadioButton;
            return null != radio ? radio.Checked : ((CheckBox)m_Choices[index]).Checked;
        }

        private void SetChecked(int index, bool value)
        {
            RadioButton radio = m_Choices[index] as RadioButton;
            if (null != radio) radio.Checked = value;
            else ((CheckBox)m_Choices[index]).Checked = value;
        }

        private void Choice_Enter(object sender, EventArgs e)
        {
            if (null != FocusChanged) FocusChanged(this, new FocusChangedEventArgs(m_Id));
        }

        private void Choice_CheckedChanged(object sender, EventArgs e)
        {
            // A radio click unchecks one button and checks another; only the checked one reports.
            RadioButton radio = sender as RadioButton;
            if (!m_Setting && (null == radio || radio.Checked)) Changed();
        }

        private void Changed()
        {
            if (null != ValueChanged) ValueChanged(this, new ValueChangedEventArgs(m_Id));
        }
    }
}
