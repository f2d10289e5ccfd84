/*
 * Plain record of one authorization log entry. It holds the entry id, parent id, business user and
 * name, date and signature type. It does not derive from InputData.
 */
using System;

namespace AlriTo.Core.Data
{
    public class AuthorizationData
    {
        public long LogEntryId;

        public int ParentId;

        public string BusinessUser;

        public string BusinessUserName;

        public DateTime Date;

        public string SignatureType;
    }
}
