/*
 * A message that asks for a progress dialog to open, with an id, a title, an optional detail text
 * and an optional callback that DoCallback runs on the thread pool.
 */
using System;
using System.Threading.Tasks;
using Shared.Const;

namespace GARDENOR.Shared.Messages
{
    public class GTOpenProgressDialogMessage
    {
        private readonly Action _callback;

        public GTOpenProgressDialogMessage(GTShowMessageConst id, string title,
            Action callback = null)
        {
            Title = title;
            _callback = callback;
            Id = id;
        }

        /// <summary>
        /// Chains to the shorter constructor for id, title and callback; with that constructor
        /// alone Detail stays null.
        /// </summary>
        public GTOpenProgressDialogMessage(GTShowMessageConst id, string title, string detail,
            Action callback = null)
            : this(id, title, callback)
        {
            Detail = detail;
        }

        public string Detail { get; }
        public GTShowMessageConst Id { get; }
        public string Title { get; }

        public void DoCallback()
        {
            // Returns without waiting; an exception in the callback stays inside the started task
            // and does not reach the caller.
            Task.Run(() =>
            {
                _callback?.Invoke();
            });
        }
    }
}
