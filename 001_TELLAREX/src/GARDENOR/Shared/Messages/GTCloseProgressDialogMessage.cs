/*
 * A message that names a progress dialog to close through a GTShowMessageConst id; it can carry a
 * callback and an IsDone flag.
 */
using System;
using Shared.Const;
using System.Threading.Tasks;

namespace GARDENOR.Shared.Messages
{
    public class GTCloseProgressDialogMessage
    {
        private readonly Action _callback;

        public GTCloseProgressDialogMessage(GTShowMessageConst id, Action callback = null)
        {
            Id = id;
            _callback = callback;
        }

        public GTShowMessageConst Id { get; }
        public bool IsDone { get; set; }

        public void DoCallback()
        {
            // Starts the callback on the thread pool and returns at once, so the caller neither
            // waits for it nor sees its exceptions; without a callback the task does nothing.
            Task.Run(() =>
            {
                _callback?.Invoke();
            });
        }
    }
}
