/*
 * A data holder for a unit: its id, level, config path, name and image string, with only settable
 * properties and two constructors.
 */
using Shared.DB.Model;

namespace Shared.DB.DTO;

public class GTUnitDto
{
    public long IntId { get; set; }
    public int Level { get; set; }
    public string TxtConfigPath { get; set; }
    public string TxtUnitName { get; set; }

    public string UnitImage { get; set; }

    public GTUnitDto()
    {
    }

    public GTUnitDto(GTUnitDto value)
    {
    }
}
