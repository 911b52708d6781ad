using System.Linq;
using GARDENOR.Shared.DB.DTO;
using GARDENOR.Shared.DB.Model;

namespace GARDENOR.Shared.DB
{
    /// <summary>
    /// A system environment as GTTblSystemEnvDto: the columns of TblSYSTEMENV copied by name.
    /// </summary>
    public partial class GTDataBase
    {
        public GTTblSystemEnvDto GetSystemEnv(long id)
        {
            using var db = Open();
            var dto = Copy(db.TblSystemenv.Find(id), new GTTblSystemEnvDto());
            dto.IntSystemEnvId = id;
            return dto;
        }

        public void SaveSystemEnv(GTTblSystemEnvDto systemEnv)
        {
            using var db = Open();
            Copy(systemEnv, db.TblSystemenv.Find(systemEnv.IntSystemEnvId));
            db.SaveChanges();
        }

        /// <summary>
        /// Copies the properties both have, converting between enums, numbers and flags; the key
        /// stays.
        /// </summary>
        private static T Copy<T>(object from, T to)
        {
            foreach (var target in to.GetType().GetProperties().Where(p => p.CanWrite && p.Name != "Id"))
            {
                var source = from.GetType().GetProperty(target.Name);
                if (source == null || !source.CanRead) continue;
                var value = source.GetValue(from);
                var type = Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType;
                if (value == null || type.IsInstanceOfType(value)) target.SetValue(to, value);
                else if (type.IsEnum) target.SetValue(to, Enum.ToObject(type, Convert.ToInt32(value)));
                else if (value is IConvertible) target.SetValue(to, Convert.ChangeType(value, type));
            }

            return to;
        }
    }
}
