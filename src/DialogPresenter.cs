internal sealed class DialogPresenter
{
    private ConfigSection section;
    public DialogPresenter(ConfigSection jivar)
    {
        Draft(jivar);
    }
    public ConfigSection Draft()
    {
        return this.section;
    }
    public void Draft(ConfigSection jivar)
    {
        this.section = jivar;
    }
    public bool ConfirmChanges()
    {
        bool result = false;
        var dialog = new EditDialog();
        try
        {
            dialog.acj(this);
            result = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        } finally {
            System.IDisposable disposable = dialog;
            disposable.Dispose();
        }
        return result;
    }
}
