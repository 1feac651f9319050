using System;
using System.Collections.Generic;

namespace daltebex.Helpers.Data
{
    public class DbSizeInfo
    {
        public DbSizeInfo()
        {
            Files = new List<DbFileInfo>();
            // Default of long.MaxValue means no limit unless an Express limit is set.
            DbFileSizeLimit = long.MaxValue;
        }

        /// <summary>
        /// Only for a SQL Express database.
        /// </summary>
        public long DbFileSizeLimit { get; set; }

        public long TotalSize { get; set; }

        /// <summary>
        /// The database is an Express version
        /// </summary>
        public bool IsExpress { get; set; }

        /// <summary>
        /// Always non-null; callers add to the list created in the constructor instead of replacing
        /// it.
        /// </summary>
        public List<DbFileInfo> Files
        {
            get;
            private set;
        }
    }

    public class DbFileInfo
    {
        /// <summary>
        /// Every file belongs to a size info so FileSizeLimit can read the Express flag and limit.
        /// </summary>
        public DbFileInfo(DbSizeInfo sizeInfo)
        {
            if (sizeInfo == null)
                throw new ArgumentNullException("sizeInfo");

            DbInfo = sizeInfo;
        }

        public DbSizeInfo DbInfo
        {
            get; private set;
        }

        public string FilePath { get; set; }
        public long Size { get; set; }

        public long AvailableSize
        {
            // Space left before the limit plus space already allocated but unused, e.g. limit 100,
            // size 80, unallocated 5 gives 25.
            get { return FileSizeLimit - Size + UnallocatedSize; }
        }

        /// <summary>
        /// The setting of the SQL "Restrict File Size"
        /// </summary>
        public long SettingFileSizeLimit { get; set; }

        /// <summary>
        /// The file size limit based upon the size limit in the database version
        /// and the settings (e.g. "Restrict File Growth")
        /// </summary>
        public long FileSizeLimit
        {
            get
            {
                // Only the primary data file is capped by the Express limit, and the match is case
                // sensitive on ".mdf"; FilePath must not be null.
                if (FilePath.EndsWith(".mdf") && DbInfo.IsExpress)
                {
                    // The tighter of the edition cap and the configured cap applies, e.g. min(10,
                    // 50) is 10.
                    return Math.Min(DbInfo.DbFileSizeLimit, SettingFileSizeLimit);
                }

                return SettingFileSizeLimit;
            }
        }

        public long UnallocatedSize { get; set; }
    }


}
