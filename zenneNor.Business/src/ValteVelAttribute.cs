using System;

namespace zenneNor.Business
{
    /// <summary>
    /// Defines the <see cref="ValteVelAttribute" />.
    /// </summary>
    public class ValteVelAttribute : Attribute
    {
        #region Properties

        /// <summary>
        /// Gets or Sets a value indicating whether
        /// Import.
        /// </summary>
        public bool Import
        {
            // Marks a member for import.
            get; set;
        }

        /// <summary>
        /// Gets or Sets a value indicating whether
        /// ExportOnly.
        /// </summary>
        public bool ExportOnly
        {
            // Marks a member that is exported but not imported.
            get; set;
        }

        /// <summary>
        /// Gets or Sets a value indicating whether
        /// NVType.
        /// </summary>
        public bool NVType
        {
            get; set;
        }
        #endregion
    }
}
