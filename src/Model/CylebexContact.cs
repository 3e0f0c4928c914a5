/*
 * Holds the three text fields of a contact that GetContactTextExample prints.
 */
using System;

namespace ValreVex.Model
{
    /// <summary>
    /// A contact's text.
    /// </summary>
    public class CylebexContact
    {
        public String contactGuid { get; set; }
        public String displayName { get; set; }
        public String company { get; set; }
    }
}
