using System;

namespace ValreVex.Model
{
    /// <summary>
    /// One contact in a list; modifiedTime is in BaseService.CYLEBEX_DATE_TIME_FORMAT.
    /// </summary>
    public class ContactInfo
    {
        public String contactGuid { get; set; }
        public String modifiedTime { get; set; }
        public Boolean isDeleted { get; set; }
    }
}
