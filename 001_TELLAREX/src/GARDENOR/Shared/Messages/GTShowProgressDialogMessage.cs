/*
 * A message that updates a progress dialog named by its id with detail text and optionally a
 * progress value; an optional callback is run on the thread pool by DoCallback.
 */
using System;
using System.Threading.Tasks;
using Shared.Const;

namespace GARDENOR.Shared.Messages
{
    public class GTShowProgressDialogMessage
    {
        private readonly Action _callback;

        public GTShowProgressDialogMessage(GTShowMessageConst id, string detail,
            Action callback = null)
        {
            Detail = detail;
            _callback = callback;
            Id = id;
        }

        /// <summary>
        /// Chains with no callback, so DoCallback does nothing for messages built this way; with
        /// the other constructor Progress stays 0.
        /// </summary>
        public GTShowProgressDialogMessage(GTShowMessageConst id, string detail, double progress) : this(id, detail)
        {
            Progress = progress;
        }

        public string Detail { get; }
        public GTShowMessageConst Id { get; }
        public double Progress { get; }

        public void DoCallback()
        {
            // Fire and forget: the caller continues at once and does not see exceptions thrown by
            // the callback.
            Task.Run(() =>
            {
                _callback?.Invoke();
            });
        }
    }
}
