namespace ValdaLor.Controls
{
    // How EasyCompletionToolStripComboBox matches the typed text against its items.
    public enum StringMatchingMethod
    {
        UseRegexs
    }
}
