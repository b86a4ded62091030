namespace EIOBoardLibrary
{
    /// <summary>
    /// A toolbar or menu control made for a toolbar item.
    /// </summary>
    public class ToolStripControlAppItem
    {
        /// <summary>
        /// hasChildren is already shown by the kind of control made, so nothing keeps it.
        /// </summary>
        public ToolStripControlAppItem(bool hasChildren, object control)
        {
            Control = control;
        }

        /// <summary>
        /// The toolbar or menu item it wraps.
        /// </summary>
        public object Control { get; private set; }
    }
}
