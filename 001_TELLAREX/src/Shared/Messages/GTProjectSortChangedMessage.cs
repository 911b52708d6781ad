/*
 * An empty message class with no fields; only its type carries meaning.
 */
namespace Shared.Messages
{
    public class GTProjectSortChangedMessage
    {
        #region Public Constructors

        public GTProjectSortChangedMessage()
        {
        }

        #endregion
    }
}
