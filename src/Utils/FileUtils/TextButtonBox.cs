/*
 * User control pairing a text box with a docked browse button whose clicks are forwarded to a
 * combined list of subscriber delegates. The constructor adds the empty HandleLoad so the list
 * starts non-empty, and Dispose removes it again. The accessors keep the read-only, enabled,
 * length and tool-tip state both in fields and on the inner controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class TextButtonBox : UserControl {
	private EventHandler buttonClickHandlers;
	private bool readOnly;
	private string toolTipText;

	private bool buttonEnabled = true;
	/// <summary>
	/// Matches the TextBox default limit until SetMaxLength changes it.
	/// </summary>
	private int maxLength = 32767;

	public TextButtonBox () {
		InitializeComponent ();
		AddButtonClick (new EventHandler (HandleLoad));
	}

	public void AddButtonClick (EventHandler handler) {
		EventHandler previous;
		EventHandler current = buttonClickHandlers;

		// Lock-free update that combines against a snapshot and retries if another thread replaced
		// the field meanwhile, which shows up as CompareExchange returning a list other than
		// previous.
		do {
			previous = current;
			EventHandler combined = (EventHandler)Delegate.Combine (previous, handler);
			current = System.Threading.Interlocked.CompareExchange<EventHandler> (ref buttonClickHandlers, combined, previous);
		} while ((Object)current != (Object)previous);
	}

	public void RemoveButtonClick (EventHandler handler) {
		EventHandler previous;
		EventHandler current = buttonClickHandlers;

		do {
			previous = current;
			EventHandler remaining = (EventHandler)Delegate.Remove (previous, handler);
			current = System.Threading.Interlocked.CompareExchange<EventHandler> (ref buttonClickHandlers, remaining, previous);
		} while ((Object)current != (Object)previous);
	}

	public void HandleLoad (Object sender, EventArgs e) {
	}

	/// <summary>
	/// Returns focus to the text box after the button is released.
	/// </summary>
	private void HandleButtonMouseUp (Object sender, MouseEventArgs e) {
		InputBox.Select ();
	}

	private void HandleButtonClick (Object sender, EventArgs e) {
		buttonClickHandlers.Invoke (this, null);
	}

	public string GetText () {
		return InputBox.Text;
	}

	public void SetText (string text) {
		InputBox.Text = text;
	}

	public bool GetReadOnly () {
		return readOnly;
	}

	public void SetReadOnly (bool value) {
		readOnly = value;
		InputBox.ReadOnly = readOnly;
	}

	public bool GetButtonEnabled () {
		return buttonEnabled;
	}

	public void SetButtonEnabled (bool value) {
		buttonEnabled = value;
		BrowseButton.Enabled = buttonEnabled;
	}

	public int GetMaxLength () {
		return maxLength;
	}

	public void SetMaxLength (int value) {
		maxLength = value;
		InputBox.MaxLength = maxLength;
	}

	public Image GetButtonImage () {
		return BrowseButton.Image;
	}

	public void SetButtonImage (Image image) {
		BrowseButton.Image = image;
	}

	public override string ToString () {
		return GetText ();
	}

	public string GetToolTip () {
		return toolTipText;
	}

	/// <summary>
	/// The tip is attached to the browse button only.
	/// </summary>
	public void SetToolTip (string text) {
		toolTipText = text;
		toolTip.SetToolTip (BrowseButton, GetToolTip ());
	}
}
