/// <summary>
/// Buttons of a popup: Confirm only, or Confirm and Cancel.
/// </summary>
public enum PopViewType
{
    Confirm,
    ConfirmCancel,
}
