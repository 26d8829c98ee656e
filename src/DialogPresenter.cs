/// <summary>
/// Keeps a ConfigSection draft behind get and set methods, and hands itself to a modal EditDialog
/// when changes need confirming.
/// </summary>
internal sealed class DialogPresenter
{
    private ConfigSection section;
    public DialogPresenter(ConfigSection draft)
    {
        SetDraft(draft);
    }
    public ConfigSection GetDraft()
    {
        return this.section;
    }
    public void SetDraft(ConfigSection draft)
    {
        this.section = draft;
    }
    public bool ConfirmChanges()
    {
        bool result = false;
        var dialog = new EditDialog();
        try
        {
            dialog.SetPresenter(this);
            // Only OK counts as confirmation; any other dialog result leaves false.
            result = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        } finally {
            // Runs even if showing throws, so the dialog is disposed on every path.
            dialog.Dispose();
        }
        return result;
    }
}
