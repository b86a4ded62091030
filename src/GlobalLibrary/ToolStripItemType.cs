namespace GlobalLibrary
{
    /// <summary>
    /// What a toolbar item launches; it decides the kind of control the item gets.
    /// </summary>
    public enum ToolStripItemType
    {
        Applet,
        Spacer,
        ListitemSelection,
        DirectLaunchWebSite,
        BroadcastWebSite,
        NotePad,
        Calculator
    }
}
