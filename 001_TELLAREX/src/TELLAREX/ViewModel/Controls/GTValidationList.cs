/*
 * List of validatable items. HasErrors becomes true as soon as one item's Validate returns false.
 */
using System.Collections.Generic;

namespace TELLAREX.ViewModel.Controls
{
    public class GTValidationList<T> : List<T> where T : IGTHasValidator
    {
        public GTValidationList()
        {
        }

        public GTValidationList(int count) : base(count)
        {
        }

        public GTValidationList(IEnumerable<T> list) : this()
        {
            AddRange(list);
        }

        public bool HasErrors()
        {
            // Stops at the first failure, so later items are not validated and their IsValid is
            // not refreshed. An empty list has no errors.
            foreach (IGTHasValidator item in this)
            {
                if (!item.Validate())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
