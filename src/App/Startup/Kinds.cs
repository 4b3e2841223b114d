namespace App.Startup
{
    /// <summary>
    /// The medium family of a project: the area combo lists them in this order.
    /// </summary>
    public enum MediaKind
    {
        Cd,
        Dvd,
        BluRay
    }

    /// <summary>
    /// Where a burn goes: a disc in a drive, or an image file.
    /// </summary>
    public enum EditionKind
    {
        Disc,
        ImageFile
    }

    public enum CapacityKind
    {
        Cd700,
        Dvd5,
        Dvd9,
        Bd25,
        Bd50,
        Bd100
    }

    public enum BurnState
    {
        Idle,
        Burning
    }

    public enum EraseState
    {
        Idle,
        Erasing
    }
}
