using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using GARDENOR.Shared.DB.Model;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    [DbContext(typeof(SutEntities))]
    [Migration("20240429075241_110_0_5")]
    public partial class _110_0_5
    {
    }
}
