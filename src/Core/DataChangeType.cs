namespace DevExpress.Maui.Core {
    /// <summary>
    /// Lists values representing the kind of action a data control performs when updating the data source.
    /// </summary>
    public enum DataChangeType {
        /// <summary>
        /// Add an data object when updating the data source.
        /// </summary>
        Add,
        /// <summary>
        /// Edit an existing data object when updating the data source.
        /// </summary>
        Edit,
        /// <summary>
        /// Delete an existing data objetc when updating the data source.
        /// </summary>
        Delete,
    }
}
