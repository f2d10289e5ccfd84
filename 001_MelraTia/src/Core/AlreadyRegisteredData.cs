/*
 * Adds no members; reuses DeviceIdData under its own type name.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core
{
    public class AlreadyRegisteredData : DeviceIdData
    {
    }
}
