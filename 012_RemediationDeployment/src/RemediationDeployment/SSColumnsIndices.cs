namespace RemediationDeployment
{
    /// <summary>
    /// Columns of the scheduled-scans dialog, in display order.
    /// </summary>
    public enum SSColumnsIndices
    {
        Target,
        Profile,
        Deploys,
        Description
    }
}
