/// <summary>
/// Called when a view opens a guide step; Lua can supply it through DelegateFactory.
/// </summary>
public delegate void OpenViewGuideDelegate();
