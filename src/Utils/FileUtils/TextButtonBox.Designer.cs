using System;
using System.Drawing;
using System.Windows.Forms;

partial class TextButtonBox {
	private System.ComponentModel.IContainer components;
	internal TextBox InputBox;
	internal Button BrowseButton;
	private ToolTip toolTip;
	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (buttonClickHandlers != null) {
				RemoveButtonClick (new EventHandler (HandleLoad));
			}

			if (BrowseButton != null) {
				BrowseButton.Click -= new EventHandler (HandleButtonClick);
			}

			if (BrowseButton != null) {
				BrowseButton.MouseUp -= new MouseEventHandler (HandleButtonMouseUp);
			}
		}


		if (disposing && components != null) {
			components.Dispose ();
		}

		base.Dispose (disposing);
	}

	private void InitializeComponent () {
		components = new System.ComponentModel.Container ();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (TextButtonBox));
		InputBox = new TextBox ();
		BrowseButton = new Button ();
		toolTip = new ToolTip (components);
		SuspendLayout ();
		InputBox.Dock = DockStyle.Fill;
		InputBox.Font = new Font (Resources.GetString (81410894), 9F);
		InputBox.Location = new Point (0, 0);
		InputBox.Name = Resources.GetString (81410905);
		InputBox.Size = new Size (235, 23);
		InputBox.TabIndex = 1;
		BrowseButton.Dock = DockStyle.Right;
		BrowseButton.Font = new Font (Resources.GetString (81410894), 9F);
		BrowseButton.Image = (Image)resources.GetObject (Resources.GetString (81410922));
		BrowseButton.Location = new Point (235, 0);
		BrowseButton.Name = Resources.GetString (81410940);
		BrowseButton.Size = new Size (22, 23);
		BrowseButton.TabIndex = 2;
		BrowseButton.TabStop = false;
		BrowseButton.UseVisualStyleBackColor = true;
		BrowseButton.Click += new EventHandler (HandleButtonClick);
		BrowseButton.MouseUp += new MouseEventHandler (HandleButtonMouseUp);
		toolTip.ShowAlways = true;
		AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add (InputBox);
		Controls.Add (BrowseButton);
		Font = new Font (Resources.GetString (81410894), 9F);
		MaximumSize = new Size (2333, 23);
		Name = Resources.GetString (81410828);
		Size = new Size (257, 23);
		ResumeLayout (false);
		PerformLayout ();
	}
}
