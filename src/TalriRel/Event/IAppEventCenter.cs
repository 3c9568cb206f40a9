/*
 * Contracts for registering a handler per model event id, and for attaching a model to an event
 * center or detaching it.
 */
using QFramework;
using System;

namespace TalriRel.Event
{
    public interface IAppEventCenter
    {
        /// <summary>
        /// msgId may be any IConvertible, for example an enum value.
        /// </summary>
        void RegisterModelEvent<T>(T msgId, OnProcessMsg process) where T : IConvertible;
        void UnRegistModelEvent<T>(T msgId) where T : IConvertible;
    }

    public interface IModelEventCenter
    {
        void RegisterModelEventCenter(IAppEventCenter appEventCenter);
        void UnregisterModelEventCenter(IAppEventCenter appEventCenter);
    }
}
