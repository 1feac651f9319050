/*
 * Extends IWBIEntity with a contact ID, first and last names and an added time.
 */
using System;

namespace daltebex.Helpers.Data
{
    public interface IContactEntity : IWBIEntity
    {
        long ContactID { get; set; }

        string NameFirst { get; set; }
        string NameLast { get; set; }
        DateTime DateTimeAdded { get; set; }
    }
}
