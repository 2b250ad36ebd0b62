using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CommonDTO
{
    /// <summary>
    /// The address book (Installations.xml): one entry per installation.
    /// </summary>
    public class PhoneBookDTO
    {
        public class PhoneBookEntry
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public string Zip { get; set; }
            public string City { get; set; }
            public string PhoneNumber { get; set; }
            public string CodeNumber { get; set; }
            public string Email { get; set; }
            public string Description { get; set; }
        }

        private List<PhoneBookEntry> phoneBookEntries = new List<PhoneBookEntry>();

        /// <summary>
        /// The file the entries were read from; not stored in it.
        /// </summary>
        [XmlIgnore]
        public string Path { get; set; }

        public List<PhoneBookEntry> PhoneBookEntries
        {
            get { return phoneBookEntries; }
            set { phoneBookEntries = value ?? new List<PhoneBookEntry>(); }
        }
    }
}
