namespace DAEIOBoard
{
    /// <summary>
    /// The kind of board application that is running.
    /// </summary>
    public enum EIOBoardApplicationType
    {
        AppPlus
    }
}
