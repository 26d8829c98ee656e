/*
 * A text box that holds a decimal clamped to ±9999999999999 and reformats its text through a
 * private NumberFormatInfo, whose culture, separators and format string come from resource
 * lookups. Key handlers build candidate text for typing, deletion, sign entry, arrow steps and
 * paste, then push the parsed number through ApplyValue, which clamps it, formats it and restores
 * the caret. Text changes made elsewhere reach OnTextChanged and are reparsed via SetMaxValue. The
 * _disableChanges flag marks ApplyValue's own writes so they skip that path.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

[System.ComponentModel.DesignTimeVisible(true)]
[System.ComponentModel.ToolboxItem(true)]
public sealed class NumericTextBox : TextBox
{
    /// <summary>
    /// The limits start at thirteen nines either way, and SetMaximum and SetMinimum never widen
    /// them past that.
    /// </summary>
    private decimal _maxValue = 9999999999999;
    private decimal _minValue = -9999999999999;
    private bool _disableChanges;
    private NumberFormatInfo _userFormat;
    /// <summary>
    /// The last applied value: ApplyValue returns early when asked for it again, so forced
    /// reformatting first sets this to decimal.MaxValue.
    /// </summary>
    private decimal _value;
    private bool _allowBlank = true;
    public NumericTextBox()
    {
        InitializeComponent();
        TextAlign = HorizontalAlignment.Right;
        // The format is copied from a resource-named culture, then given an empty currency symbol
        // and negative pattern 1 (minus before the number), so currency formatting shows a bare
        // signed number.
        _userFormat = new CultureInfo(Resources.GetString(81410835)).NumberFormat;
        _userFormat.CurrencyDecimalSeparator = Resources.GetString(81410863);
        _userFormat.CurrencyGroupSeparator = Resources.GetString(81410855);
        _userFormat.CurrencyNegativePattern = 1;
        _userFormat.CurrencySymbol = string.Empty;
        _userFormat.NumberDecimalSeparator = Resources.GetString(81410863);
        _userFormat.NumberGroupSeparator = Resources.GetString(81410855);
        // Because _value is still 0, this call returns at once; the following UpdateUI writes the
        // first formatted text.
        ApplyValue(0);
        UpdateUI();
    }
    public string GetDecimalSeparator()
    {
        return _userFormat.CurrencyDecimalSeparator;
    }
    public void SetDecimalSeparator(string value)
    {
        // Only the currency separator changes here, and the text is not reformatted until the next
        // ApplyValue.
        _userFormat.CurrencyDecimalSeparator = value;

    }
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Browsable(false)]
    public string CurrencySymbol
    {
        get
        {
            return _userFormat.CurrencySymbol;
        }
        set
        {
            _userFormat.CurrencySymbol = value;
        }
    }
    public int GetDecimalDigits()
    {
        return _userFormat.CurrencyDecimalDigits;
    }
    public void SetDecimalDigits(int value)
    {
        // Reformats at once so the shown text gains or drops fraction digits to match.
        _userFormat.CurrencyDecimalDigits = value;
        UpdateUI();
    }
    public string GetGroupSeparator()
    {
        return _userFormat.CurrencyGroupSeparator;
    }
    public void SetGroupSeparator(string value)
    {
        _userFormat.CurrencyGroupSeparator = value;
    }
    public string GetMaximumText()
    {
        return _maxValue.ToString();
    }
    public void SetMaximum(string value)
    {
        // A failed parse leaves 0, which the fallback replaces with the cap, so bad input resets
        // the maximum to 9999999999999; the current value is not re-clamped.
        if (!Decimal.TryParse(value, out _maxValue) || _maxValue > 9999999999999)
            _maxValue = 9999999999999;
    }
    public string GetMinimumText()
    {
        return _minValue.ToString();
    }
    public void SetMinimum(string value)
    {
        // Same pattern for the minimum: unparsable or too-low input becomes -9999999999999.
        if (!Decimal.TryParse(value, out _minValue) || _minValue < -9999999999999)
            _minValue = -9999999999999;
    }
    private int GetDecimalIndex()
    {
        // The first fraction digit's index when the fraction ends the text: for 7 characters and 2
        // digits, 7 - 2 = 5.
        return Text.Length - GetDecimalDigits();
    }
    public decimal GetNumericValue()
    {
        decimal result = 0;
        try
        {
            // Blank text gives 0, and any parse failure is caught and also gives 0; only the upper
            // limit is applied here.
            if (Text.Trim().Length > 0)

            {
                result = Convert.ToDecimal(Text.Trim(), _userFormat);
                if ((result > _maxValue)) { result = _maxValue; }
            }

        }
        catch (Exception)
        {
            result = 0;
        }
        return result;

    }
    public void ApplyValue(decimal value)
    {
        if (_value == value)
            return;
        if (value > _maxValue)
            _value = _maxValue;
        else

            if (value < _minValue)
            _value = _minValue;
        else
            _value = value;

        // The caret keeps its distance from the end by shifting with the length change: caret 2 in
        // 4 characters becoming 5 moves to 3, never below 0.
        int beforeSelectionStart = SelectionStart;
        int beforeTextLength = Text.Length;
        try
        {
            string formattedValue = _value.ToString(Resources.GetString(81410879), _userFormat);
            _disableChanges = true;
            Text = formattedValue;
            _disableChanges = false;
        }
        catch (Exception)
        {
            // If formatting or assignment throws, the box is left empty.
            Text = string.Empty;
        }

        int delta = Text.Length - beforeTextLength;
        beforeSelectionStart += delta;
        SelectionStart = beforeSelectionStart > 0 ? beforeSelectionStart : 0;
    }
    public decimal GetValue()
    {
        return GetNumericValue();
    }
    public void SetValue(decimal value)
    {
        ApplyValue(value);
    }
    public bool GetAllowBlank()
    {
        return _allowBlank;
    }
    public void SetAllowBlank(Boolean value)
    {
        _allowBlank = value;
    }
    private void BackspaceHandler()
    {
        int selectionStart = SelectionStart;
        if (selectionStart > 0)
        {
            // Backspace just after the decimal separator only moves the caret left across it, so
            // the separator cannot be deleted.
            if (selectionStart != GetDecimalIndex())
            {
                string text = Text;
                text = text.Remove(selectionStart - 1, 1);
                // Assigning Text runs OnTextChanged, whose reformat may shorten the text further,
                // and the caret is pulled left by that extra shrinkage.
                Text = text;
                if (text.Length > Text.Length)
                    if (selectionStart > text.Length - Text.Length)
                        selectionStart -= text.Length - Text.Length;
            }
            SelectionStart = selectionStart - 1;
        }
    }
    private void DeleteHandler()
    {
        int selectionStart = SelectionStart;
        if (selectionStart < Text.Length)
        {
            // Delete just before the separator steps over it instead of removing it.
            if (selectionStart != (GetDecimalIndex() - 1))
            {
                string text = Text;
                text = text.Remove(selectionStart, 1);
                Text = text;
                // The caret moves left by any reformat shrinkage, but keeps its old place if the
                // result would be negative.
                int corrected = selectionStart - (text.Length - Text.Length);
                SelectionStart = corrected >= 0 ? corrected : selectionStart;
            }
            else
                SelectionStart = selectionStart + 1;
        }
    }
    private void ProcessKeypress(string keypress, int selectionStart, int selectionLength)
    {
        string currText = Text.Substring(0, selectionStart);
        // Counts space-split pieces before the caret so the caret can be corrected when
        // reformatting adds or removes spaces.
        int beforeNumOfSpaces = currText.Split(' ').Length;

        // If the replaced selection held the decimal separator, it is re-added after the typed key
        // so the fraction stays separated.
        bool isAddedToDecimal = Text.Substring(selectionStart, selectionLength).Contains(Resources.GetString(81410863));

        string modifiedText = Text;
        modifiedText = modifiedText.Remove(selectionStart, selectionLength);

        if (isAddedToDecimal)
            keypress += Resources.GetString(81410863);

        modifiedText = modifiedText.Insert(selectionStart, keypress);
        try
        {
            ApplyValue(Convert.ToDecimal(modifiedText, _userFormat));
        }
        catch
        {
            // Text that will not parse becomes 0.
            ApplyValue(0);
        }

        int newIndex = (selectionStart + 1 > Text.Length) ? Text.Length : selectionStart + 1;

        currText = string.IsNullOrEmpty(Text) ? Text : Text.Substring(0, newIndex);
        int afterNumOfSpaces = currText.Split(' ').Length;

        // The caret lands one past the insertion point, adjusted by the piece count: 2 pieces
        // before and 3 after puts it one place further right.
        int cursorPosition = selectionStart + 1 - (beforeNumOfSpaces - afterNumOfSpaces);
        SelectionStart = cursorPosition;

    }
    private void ProcessKeypress(string pressedKey)
    {
        ProcessKeypress(pressedKey, SelectionStart, SelectionLength);
    }
    private void UpdateUI()
    {
        _disableChanges = true;
        decimal tempValue = GetNumericValue();
        // The clamped value can never equal decimal.MaxValue, so ApplyValue always reformats, even
        // when the number is unchanged.
        _value = decimal.MaxValue;
        ApplyValue(tempValue);
        _disableChanges = false;
    }
    private void SetMaxValue()
    {
        _disableChanges = true;
        decimal tempValue = GetNumericValue();
        // A zero result, from zero, blank or unparsable text, leaves the typed text as it is.
        if (tempValue != 0)
        {
            _value = decimal.MaxValue;
            ApplyValue(tempValue);
        }
        _disableChanges = false;
    }
    private void PasteClipboard()
    {
        string clipboardText = Clipboard.GetText();
        decimal paste = 0;
        // Parsed with the current culture rather than _userFormat; text that fails to parse is
        // ignored.
        if (decimal.TryParse(clipboardText, out paste))
            ApplyValue(paste);
    }
    protected override void OnTextChanged(EventArgs e)
    {
        // Edits from default TextBox input or from the Backspace and Delete handlers arrive here
        // and get reparsed.
        if (!_disableChanges)
            SetMaxValue();

        base.OnTextChanged(e);
    }
    protected override void OnKeyPress(KeyPressEventArgs e)
    {

        if (ReadOnly) { return; }
        // Only digits and '-' get through; every other character, the decimal separator included,
        // is swallowed at the end.
        if (char.IsDigit(e.KeyChar))
        {
            if (GetDecimalDigits() == 0 && Text == Resources.GetString(81410871))
            {
                Text = e.KeyChar.ToString();
                SelectionStart = Text.Length;
                e.Handled = true;
                return;
            }

            // Any selection, or a whole-number format, sends the digit through ProcessKeypress to
            // replace the selection.
            if ((SelectionLength > 0) || (GetDecimalDigits() == 0))
            {
                ProcessKeypress(e.KeyChar.ToString());
                e.Handled = true;
                return;
            }

            // The fraction part works as overtype: for 7 characters and 2 digits, positions above
            // 4 count. At the end the key is dropped; otherwise the next digit is selected so the
            // default insertion replaces it.
            if (SelectionStart > (Text.Length - GetDecimalDigits() - 1))
            {
                if (SelectionStart == Text.Length)
                    e.Handled = true;
                else
                    SelectionLength = 1;

                return;
            }

            // IndexOf gives -1 when there is no sign, so this check only blocks typing at or
            // before an existing '-'.
            int lastMinusPos = Text.IndexOf('-');

            if (SelectionStart <= lastMinusPos)
            {
                e.Handled = true;
                return;
            }

            // A leading zero of a zero value is selected so the digit replaces it instead of going
            // in front.
            if ((SelectionStart == 0) && (GetNumericValue() == 0))
            {
                if (Text[0] == '0')
                {
                    SelectionLength = 1;
                    return;
                }
            }
        }
        else
        if (e.KeyChar == '-')
        {
            if (SelectionStart == 0)
            {
                // When the first character is a digit and there is a selection, the selection is
                // widened to end at the separator's index before the default '-' insertion.
                if (char.IsDigit(Text[0]))
                {
                    if (SelectionLength > 0)
                        SelectionLength = Text.Length - GetDecimalDigits() - 1;
                }
                else
                if (Text[0] == '-')
                    e.Handled = true;
            }
            else
                if (SelectionStart == 1 && GetNumericValue() == 0)
            {
                // At position 1 with a zero value, the first character is selected so the '-'
                // replaces it.
                SelectionStart = 0;
                SelectionLength = 1;
            }
            else
                e.Handled = true;
        }
        else
            e.Handled = true;
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (ReadOnly) { return; }
        if (e.Alt)
            return;
        if (e.Control)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                case Keys.C:
                    // Copy is not marked handled, so the key still reaches the base control.
                    if (!string.IsNullOrEmpty(SelectedText))
                        Clipboard.SetText(SelectedText);
                    break;
                case Keys.V:
                    PasteClipboard();
                    e.Handled = true;
                    break;
            }
        }
        else
        if (e.Shift)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    PasteClipboard();
                    e.Handled = true;
                    break;
            }
        }
        else
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                    // With at most one character left, applying 1 and then 0 gets past the
                    // equal-value check so zero is rewritten in full, then the whole text is
                    // selected.
                    if (Text.Length <= 1)
                    {
                        ApplyValue(1);
                        ApplyValue(0);
                        SelectionStart = 0;
                        SelectionLength = Text.Length;
                    }
                    else if (SelectionLength > 0)
                        ProcessKeypress(string.Empty);
                    else
                        BackspaceHandler();

                    e.Handled = true;
                    break;

                case Keys.Delete:
                    if (Text.Length <= 1)
                    {
                        ApplyValue(1);
                        ApplyValue(0);
                        SelectionStart = 0;
                        SelectionLength = Text.Length;
                    }
                    else if (SelectionLength > 0)
                        ProcessKeypress(string.Empty);
                    else
                        DeleteHandler();

                    e.Handled = true;
                    break;

                case Keys.Up:
                    // Up and Down step by one, and ApplyValue clamps the result to the limits.
                    ApplyValue(GetNumericValue() + 1);
                    e.Handled = true;
                    break;

                case Keys.Down:
                    ApplyValue(GetNumericValue() - 1);
                    e.Handled = true;
                    break;

                case Keys.Decimal:
                case Keys.OemPeriod:
                    // The separator key only moves the caret to the first fraction digit.
                    SelectionStart = (GetDecimalIndex() > 0) ? GetDecimalIndex() : 0;
                    break;
            }
        }
    }
    private void OnEnterHandler(object sender, EventArgs e)
    {
        SelectAll();
    }
    private void OnLeaveHandler(object sender, EventArgs e)
    {
        UpdateUI();
    }
    protected override void OnDoubleClick(EventArgs e)
    {
        base.OnDoubleClick(e);
        SelectionStart = 0;
        SelectionLength = Text.Length;

    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        SuspendLayout();
        ResumeLayout(false);
    }

    protected override void OnEnter(EventArgs e)
    {

        base.OnEnter(e);
        SelectionStart = 0;
        SelectionLength = Text.Length;
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {

        base.OnMouseUp(e);
        // Every mouse release selects the whole text, so the next digit takes the
        // selection-replacing path.
        SelectionStart = 0;
        SelectionLength = Text.Length;
    }

    /// <summary>
    /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
}
