namespace soldatec
{
    /// <summary>
    /// The EnumWindows callback: called once for each top-level window handle.
    /// </summary>
    public delegate bool CallBack(int hwnd, int lParam);
}
