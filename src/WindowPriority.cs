/// <summary>
/// Priority of an open window. A popup shown with Top is not replaced by the next popup
/// (PopupView.SetPopupParam); Normal and High ones are.
/// </summary>
public enum WindowPriority
{
    Normal,
    High,
    Top,
}
