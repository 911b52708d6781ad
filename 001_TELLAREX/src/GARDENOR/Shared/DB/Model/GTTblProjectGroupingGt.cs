namespace Shared.DB.Model
{
    /// <summary>
    /// A TblCustomProjectGroup row as the migrations insert it (Insert.IntoTable(...).Row).
    /// </summary>
    public class GTTblProjectGroupingGt : GTTblProjectGrouping
    {
    }
}
