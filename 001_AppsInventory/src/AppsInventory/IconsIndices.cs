namespace AppsInventory
{
    /// <summary>
    /// The values are positions in the image list, so they have to follow the order in which the
    /// images were added.
    /// </summary>
    public enum IconsIndices : int
    {
        DetectedApps = 0,
        PofileApps = 1,
        UpArrow = 2,
        DownArrow = 3,
        ChooseProfiles = 4,
        ChooseProfilesPushed = 5
    }
}
