namespace DroidApp.DataModel
{
    /// <summary>
    /// The INTENT_MODE that EnterNewItemActivity is opened with: a new product, or an existing
    /// one to edit.
    /// </summary>
    public enum DataInputModeEnum
    {
        New = 1,
        Edit = 2
    }
}
