/*
 * Base for work run as a Unity coroutine: each instance creates its own game object named after
 * its type and puts a ProcessFlow component on it. Perform raises Performing, then runs the
 * subclass's Step as a nested coroutine on that host. Stop marks the state Complete, raises
 * Stopped, halts the host's coroutines and destroys its game object.
 */
using System;
using System.Collections;
using Discord.Flow.Components;
using Discord.Logging;
using Discord.Runtime.Data;
using Discord.Runtime.Extensions.ObjectExtensions;
using EntityUtilities = Discord.Runtime.Utilities.EntityUtilities;
using UnityEngine;

namespace Discord.Flow
{
    public abstract class Process
    {
        private readonly ProcessFlow _system;

        public Process Next;

        protected Process()
        {
            Name = GetType().Name;

            Log.Debug("Created::{0}", Name);

            State = ServiceState.Off;

            _system = EntityUtilities.GenerateEntity
                .Perform(string.Format("Process-{0}", Name))
                .AddComponent<ProcessFlow>();
        }

        public string Name { get; private set; }
        public ServiceState State { get; private set; }

        public event EventHandler Performing;
        public event EventHandler Stopped;

        public void Stop()
        {
            Log.Message("Stopping::{0}", Name);
            State = ServiceState.Complete;
            this.Raise(Stopped, null);
            _system.StopAllCoroutines();
            UnityEngine.Object.Destroy(_system.gameObject);
        }

        public Coroutine Perform()
        {
            // Returns the outer coroutine, so callers can yield on it and resume once Step ends.
            return _system.StartCoroutine(PerformStep());
        }

        private IEnumerator PerformStep()
        {
            Log.Message("Performing::{0}", Name);
            this.Raise(Performing, null);
            yield return _system.StartCoroutine(Step());
        }

        protected abstract IEnumerator Step();
    }
}
