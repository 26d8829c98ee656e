/*
 * Fixed-size modal dialog whose OK button closes it with DialogResult.OK, and Enter does the same
 * through AcceptButton.
 */
using System.Windows.Forms;

sealed class EditDialog : Form
{
    private System.ComponentModel.IContainer components;

    private DialogPresenter _presenter;
    internal Button OkButton;

    internal EditDialog()
    {
        InitializeComponent();
    }
    public void SetPresenter(DialogPresenter presenter)
    {
        _presenter = presenter;
        // The presenter's draft must have a header, because its name becomes the window title.
        this.Text = _presenter.GetDraft().GetHeader().GetName();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.OkButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.OkButton.Location = new System.Drawing.Point(244, 266);
        this.OkButton.Size = new System.Drawing.Size(75, 23);
        this.OkButton.Text = "OK";
        this.AcceptButton = this.OkButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(331, 301);
        this.Font = new System.Drawing.Font(Resources.GetString(81410894), 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.Controls.Add(this.OkButton);
        this.ResumeLayout(false);

    }
}
