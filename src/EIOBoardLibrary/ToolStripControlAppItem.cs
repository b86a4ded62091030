namespace EIOBoardLibrary
{
    /// <summary>
    /// A toolbar or menu control made for a toolbar item.
    /// </summary>
    public class ToolStripControlAppItem
    {
        public ToolStripControlAppItem(bool hasChildren, object control)
        {
            HasChildren = hasChildren;
            Control = control;
        }

        /// <summary>
        /// Whether the item has children, so the control can hold them in its drop-down.
        /// </summary>
        public bool HasChildren { get; private set; }

        /// <summary>
        /// The toolbar or menu item it wraps.
        /// </summary>
        public object Control { get; private set; }
    }
}
