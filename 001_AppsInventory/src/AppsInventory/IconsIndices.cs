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
        ChooseProfilesPushed = 5,
        /// <summary>
        /// A row that joins a detected application with its profile entries, while it is configured.
        /// </summary>
        ConfigAppMerged = 6,
        /// <summary>
        /// A row whose entries are about to be deleted.
        /// </summary>
        AppsToDelete = 7,
        /// <summary>
        /// The affected-application image of the wizards' own image lists, which hold only it.
        /// </summary>
        ExclamationIcon = 0
    }

    /// <summary>
    /// The columns of the affected-applications lists.
    /// </summary>
    public enum CompareIndex : int
    {
        Application = 0,
        BeforeIindex = 1,
        AfterIndex = 2
    }
}
