/*
 * Memberless entity; AsInterface<T> returns this as T, else null.
 */
namespace Database.Model.Templates.Placeholder
{
    public class GTEmptyEntity
    {
        public T AsInterface<T>() where T : class => this as T;
    }
}
