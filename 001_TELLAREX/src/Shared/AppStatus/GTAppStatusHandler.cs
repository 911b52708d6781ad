/*
 * Keeps the application's current set of states and changes it when add and remove messages arrive
 * on the messenger. Each request goes to every voter, and any voter can veto it or queue extra
 * states to add or remove. The change and the queued extras are applied only when no voter vetoes,
 * with removals before additions. The sender is then told the outcome through Execute.
 */
using Shared.Messages.Impl;
using NLog;
using Shared.Messages;
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace Shared.AppStatus
{
    public class GTAppStatusHandler
    {
        /// <summary>
        /// This is the single shared state set, and GetAppStati returns this same instance, so
        /// callers work on the live state.
        /// </summary>
        private readonly GTAppStatus _appStati;
        /// <summary>
        /// The voters come from GTClassUtil at construction, and the shown code never changes this
        /// list afterwards.
        /// </summary>
        private readonly List<IGTAppStatusVoter> _decider;

        public bool IsTesting { get; set; }

        public GTAppStatusHandler()
        {
            _appStati = new GTAppStatus();

            // Registered on the weak-reference messenger, so it holds only weak references;
            // this handler must be kept alive elsewhere.
            GTMessenger.Register<GTAddAppStatus>(this, (_, m) => AddAppStatus(m));
            GTMessenger.Register<GTRemoveAppStatus>(this, (_, m) => RemoveAppStatus(m));

            _decider = Util.GTClassUtil.GetInstancesForType<IGTAppStatusVoter>(typeof(IGTAppStatusVoter));
        }

        public bool Contains(GTAppStates status)
        {
            return _appStati.Contains(status);
        }

        public GTAppStatus GetAppStati()
        {
            return _appStati;
        }

        public void RemoveBorrow()
        {
            _appStati.Remove(GTAppStates.Borrow);
        }

        public void ThrowAppStatusChanged()
        {
            _appStati.ThrowAppStatusChanged();
        }


        private void AddAppStatus(GTAddAppStatus obj)
        {
            var allowed = true;

            List<GTAppStates> toBeAdded = new List<GTAppStates>();
            List<GTAppStates> toBeRemoved = new List<GTAppStates>();

            foreach (var appStatusVoter in _decider)
            {
                // The &= operator does not short-circuit, so every voter runs and may append to
                // the lists even after a veto; with no voters, the request is allowed.
                allowed &= appStatusVoter.VoteAdd(obj.NewState, _appStati, toBeAdded, toBeRemoved);
            }

            if (allowed)
            {
                toBeAdded.Add(obj.NewState);
                // Removals run before additions, so a state queued in both lists ends up present.
                DoRemove(toBeRemoved);
                DoAdd(toBeAdded);
            }

            // This is called whether or not the change was applied, and it passes the vote result.
            obj.Execute(allowed);
        }

        private void DoAdd(IEnumerable<GTAppStates> toBeAdded)
        {
            foreach (var task in toBeAdded)
            {
                _appStati.Add(task);
            }
        }

        private void DoRemove(IEnumerable<GTAppStates> toBeRemoved)
        {
            foreach (var task in toBeRemoved)
            {
                _appStati.Remove(task);
            }
        }

        private void RemoveAppStatus(GTRemoveAppStatus obj)
        {
            var allowed = true;

            List<GTAppStates> toBeAdded = new List<GTAppStates>();
            List<GTAppStates> toBeRemoved = new List<GTAppStates>();

            foreach (var appStatusVoter in _decider)
            {
                allowed &= appStatusVoter.VoteRemove(obj.RemoveState, _appStati, toBeAdded, toBeRemoved);
            }

            if (allowed)
            {
                // If a voter also queued RemoveState in toBeAdded, the later DoAdd puts it back.
                toBeRemoved.Add(obj.RemoveState);
                DoRemove(toBeRemoved);
                DoAdd(toBeAdded);
            }

            obj.Execute(allowed);
        }
    }
}
