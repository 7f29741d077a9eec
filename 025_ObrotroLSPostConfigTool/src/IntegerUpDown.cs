using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Inst;

namespace Obrotro.LSPostConfigTool
{
    /// <summary>
    /// Overridden NumericUpDown class to remove characters from edit box.
    /// </summary>
    public class IntegerUpDown : NumericUpDown
    {
        /// <summary>
        /// Construtor to set last text property.
        /// </summary>
        public IntegerUpDown()
        {
            // Captured before any edit so the first rejected keystroke has a known-good text to
            // fall back to.
            m_LastText = Text;

            // The handler is attached only when a screen reader is on at construction; turning one
            // on later does not add it.
            if (Accessibility.IsScreenReaderOn)
            {
                this.ValueChanged += new EventHandler(IntegerUpDown_ValueChanged);
            }
        }

        /// <summary>
        /// Last text value of the control.
        /// </summary>
        protected string m_LastText;

        /// <summary>
        /// Flag to indicate update.
        /// </summary>
        protected bool m_Update = true;

        /// <summary>
        /// Accessibility name of the control.
        /// </summary>
        private string m_accessibilityName = "";

        /// <summary>
        /// Gets the accessibility announcement reading information for the numeric up-down control.
        /// </summary>
        [DefaultValue("")]
        [Browsable(false)]
        public string CtxAccessibilityName
        {
            get
            {
                return m_accessibilityName;
            }
            set
            {
                // The name is pushed onto the child controls instead of the control itself, and
                // the control's own name is blanked so it is not announced twice.
                m_accessibilityName = value;
                this.AccessibleName = "";

                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl != null)
                    {
                        ctrl.AccessibleName = value;
                    }
                }
            }
        }

        /// <summary>
        /// Overridden text changed method.
        /// </summary>
        protected override void OnTextChanged(EventArgs a)
        {
            // if we are not supposed to be updating, then just return
            if (false == m_Update)
            {
                return;
            }

            // prevent OnDisplay from resetting last text
            // we will set last text after we determine the
            // text is OK
            m_Update = false;
            // Empty text is accepted as-is, so the user can clear the box before typing a new
            // number.
            if ((Text != null) && (Text.Length > 0))
            {
                // allow single negative sign, only if Minimum is less than 0
                if (Text.Equals(NumberFormatInfo.CurrentInfo.NegativeSign) && Minimum < 0)
                {
                    // OK to do nothing
                }
                else
                {
                    bool bError = false;
                    try
                    {
                        // it must be a valid integer
                        // box is (int) - no fractional digits
                        decimal.Parse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        bError = true;
                    }
                    catch (OverflowException)
                    {
                        bError = true;
                    }
                    if (bError)
                    {
                        // if it's an error, cursor blindly back
                        string sNew = Text;
                        // Finds the length of the common prefix of the old and new text, so the
                        // caret can go back to where the rejected edit began. For example, "123"
                        // to "12x3" gives 2.
                        int nLen = Math.Min(m_LastText.Length, sNew.Length);
                        int nSame;
                        for (nSame = 0; nSame < nLen && m_LastText[nSame] == sNew[nSame]; nSame++);

                        // Setting Text re-enters this method, but m_Update is false, so that call
                        // returns at once and does no validation.
                        Text = m_LastText;
                        Select(nSame, 0);
                        // cancel the input - can't complete with this one
                    }
                }
            }
            // save last text known to be OK
            m_LastText = Text;

            // update done
            m_Update = true;

            // let higher classes do their stuff
            base.OnTextChanged(a);

            // some versions of windows (98, ME) cause "value jumping" if you displaying
            // changes as the user is typing, so only update the box if it's safe
            if (true == TextSafeToValidate())
            {
                // UpdateEditText is called after m_Update is set back to true, so the base
                // formatting does run here.
                UpdateEditText();
            }
            else
            {
                // say that UpVal, DnVal are user modified
                //NumericUpDown DLL marks in "its" variables only.
                UserEdit = true;
            }
        }

        /// <summary>
        /// Overridden validation method.
        /// </summary>
        protected override void OnValidating(CancelEventArgs a)
        {
            // a new Win2K bug makes us call to make sure this text is updated
            ValidateEditText();

            // let higher classes do stuff
            base.OnValidating(a);
        }

        /// <summary>
        /// Overriden method to update editable text - provide option
        /// to disable edit box updates.
        /// </summary>
        protected override void UpdateEditText()
        {
            // While m_Update is false, the base class is kept from rewriting the text in the
            // middle of validation.
            if (m_Update)
            {
                base.UpdateEditText();
            }
        }

        /// <summary>
        /// Overridden key press method.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs a)
        {
            // Control characters such as backspace pass through. Digits pass, and the negative
            // sign passes only when Minimum is negative.
            if (!char.IsControl(a.KeyChar) && !char.IsDigit(a.KeyChar))
            {
                // for negative numbers, we'll allow a negative sign
                if (Minimum < 0 && (NumberFormatInfo.CurrentInfo.NegativeSign.IndexOf(a.KeyChar) >= 0))
                {
                    // OK to process, it's a legit negative sign
                }
                else
                {
                    // prevent bad ones
                    a.Handled = true;
                }
            }

            // may want to have the base class do something too
            base.OnKeyPress(a);
        }

        /// <summary>
        /// Method to check whether or not the text is safe to validate.
        /// Some versions of Win9x will cause "value jumping" if the text
        /// is validated before user is done typing.
        /// </summary>
        protected bool TextSafeToValidate()
        {
            // Hexadecimal text is parsed in base 16 and the rest in the current culture. The cast
            // to int truncates values outside the 32-bit range.
            try
            {
                // check for empty or "-"
                if (!string.IsNullOrEmpty(Text) && !Text.Equals("-"))
                {
                    // convert to integer
                    int x = (Hexadecimal) ? (int)Convert.ToInt64(Text, 16) : (int)Convert.ToInt64(Text, CultureInfo.CurrentCulture);

                    // only safe to validate if it's within bounds
                    // type should be 32-bit
                    if ((x > 0 && x >= Minimum) || (x < 0 && x <= Maximum))
                    {
                        return true;
                    }
                    // Zero matches neither branch, so it counts as not safe and only marks the
                    // value as user edited.
                    return false;
                }
            }
            // don't validate if there are any problems with conversion
            catch
            {
            }

            // empty, or "-", or conversion problems
            return true;
        }

        private void IntegerUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Notify accessibility event on value change
            if (ActiveControl != null)
            {
                ActiveControl.AccessibleName = this.m_accessibilityName;
            }
            Accessibility.NotifyFocus(this);
        }
    }
}
