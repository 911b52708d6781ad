using System.Collections.Generic;
using System.Linq;
using Shared.Enums.SUT;

namespace Shared.DB.DTO;

/// <summary>
/// The sync servers of a stage; the checksum setting is the main server's.
/// </summary>
public class GTSyncServerList : List<BelneVanServerDto>
{
    public GTYesNo CheckSumValidate => this.FirstOrDefault(x => x.IsMain)?.CheckSumValidate ?? GTYesNo.No;
}
