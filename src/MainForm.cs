/*
 * A fixed-size window that is kept out of the taskbar and holds one CacheFileIO reference through
 * a get/set pair. Its designer setup adds no child controls.
 */
using System.Windows.Forms;

sealed class MainForm : Form
{
    private System.ComponentModel.IContainer components;

    private CacheFileIO _activeTarget;

    internal MainForm()
    {
        InitializeComponent();
    }
    public CacheFileIO GetActiveTarget()
    {
        return _activeTarget;
    }
    public void SetActiveTarget(CacheFileIO target)
    {
        _activeTarget = target;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(331, 301);
        this.Font = new System.Drawing.Font(Resources.GetString(81410894), 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources.GetString(81407788))));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = Resources.GetString(81423584);
        this.ShowInTaskbar = false;
        this.Text = Resources.GetString(81423494);
        this.ResumeLayout(false);

    }
}
