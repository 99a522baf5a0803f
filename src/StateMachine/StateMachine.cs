// State machine of the start-up update flow: named sinks, each running one state whose callbacks go to a listener.
using System.Collections.Generic;

namespace StateMachine
{
    /// <summary>
    /// Base for all states: stores the name, owning sink and optional listener, and its Enter,
    /// Quit, Update and Free methods call the listener only when one is set, so a state without a
    /// listener does nothing.
    /// </summary>
    public abstract class StateMachineState
    {
        public string Name { get; private set; }
        public string SinkName { get; private set; }
        public GameStatePredependency.IGameStateListner Listener { get; private set; }
        /// <summary>
        /// ChangeStateForce reads this flag. When it is false, asking for the state that is already
        /// running returns false and neither quits nor re-enters it.
        /// </summary>
        public bool CanReEnter { get; private set; }

        protected StateMachineState(string name, string sinkName)
        {
            Name = name;
            SinkName = sinkName;
        }

        public void SetCallbackAsCListner(GameStatePredependency.IGameStateListner listener)
        {
            Listener = listener;
        }

        public void SetStateCanReEnter(bool canReEnter)
        {
            CanReEnter = canReEnter;
        }

        public virtual void Enter()
        {
            if (Listener != null)
                Listener.OnStateEnter(this);
        }

        public virtual void Quit()
        {
            if (Listener != null)
                Listener.OnStateQuit(this);
        }

        public virtual void Update(float elapseTime)
        {
            if (Listener != null)
                Listener.OnStateUpdate(this, elapseTime);
        }

        /// <summary>
        /// GameStateMachine.Free calls this on every registered state, so the listener's Free runs
        /// once for each state that holds it.
        /// </summary>
        public virtual void Free()
        {
            if (Listener != null)
                Listener.Free();
        }
    }

    // A state that only forwards to its listener.
    public class NormalState : StateMachineState
    {
        public NormalState(string name, string sinkName) : base(name, sinkName)
        {
        }
    }

    /// <summary>
    /// State names are unique across the whole machine, not per sink, and each sink runs at most
    /// one state at a time in its current field.
    /// </summary>
    public class GameStateMachine
    {
        private class Sink
        {
            public string name;
            public StateMachineState current;
        }

        private readonly Dictionary<string, Sink> m_sinks = new Dictionary<string, Sink>();
        /// <summary>
        /// Keeps sinks in the order they were created, so Update ticks them in that order while the
        /// dictionary serves name lookups.
        /// </summary>
        private readonly List<Sink> m_sink_order = new List<Sink>();
        /// <summary>
        /// Because this dictionary is keyed by state name alone, two sinks cannot hold states with
        /// the same name.
        /// </summary>
        private readonly Dictionary<string, StateMachineState> m_states = new Dictionary<string, StateMachineState>();

        /// <summary>
        /// A duplicate name returns false and leaves the existing sink and its running state
        /// unchanged.
        /// </summary>
        public bool CreateSink(string sinkName)
        {
            if (m_sinks.ContainsKey(sinkName))
                return false;
            Sink sink = new Sink { name = sinkName };
            m_sinks.Add(sinkName, sink);
            m_sink_order.Add(sink);
            return true;
        }

        /// <summary>
        /// Creates the sink on demand. If stateName is already registered, the existing state is
        /// returned unchanged, and its SinkName may differ from the sinkName passed here.
        /// </summary>
        public StateMachineState CreateNormalState(string stateName, string sinkName)
        {
            if (!m_sinks.ContainsKey(sinkName))
                CreateSink(sinkName);
            StateMachineState state;
            if (!m_states.TryGetValue(stateName, out state))
            {
                state = new NormalState(stateName, sinkName);
                m_states.Add(stateName, state);
            }
            return state;
        }

        /// <summary>
        /// Returns null for an unknown name, because TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public StateMachineState GetState(string stateName)
        {
            StateMachineState state;
            m_states.TryGetValue(stateName, out state);
            return state;
        }

        // Quits the sink's running state and enters the named one at once. A listener may change
        // state again from its enter/quit callback; the newest change wins.
        public bool ChangeStateForce(string stateName)
        {
            StateMachineState next;
            if (!m_states.TryGetValue(stateName, out next))
            {
                QLog.LogWarning("GameStateMachine: no state {0}", stateName);
                return false;
            }
            // Every state comes from CreateNormalState, which creates the sink first, so this
            // indexer finds the sink.
            Sink sink = m_sinks[next.SinkName];
            StateMachineState prev = sink.current;
            // Example: sink Main is running Check. ChangeStateForce("Check") returns false, unless
            // SetStateCanReEnter(true) was called, in which case Check quits and enters again.
            if (prev == next && !next.CanReEnter)
                return false;

            if (prev != null)
            {
                prev.Quit();
                // The quit callback already moved the sink elsewhere.
                if (sink.current != prev)
                    return true;
            }
            // current is assigned before Enter. A GetSinkRunState call made from OnStateEnter
            // already reports the new state, and a nested change quits this state as the previous
            // one.
            sink.current = next;
            next.Enter();
            return true;
        }

        public string GetSinkRunState(string sinkName)
        {
            Sink sink;
            if (m_sinks.TryGetValue(sinkName, out sink) && sink.current != null)
                return sink.current.Name;
            // An unknown sink and a sink with no running state both give an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Only each sink's running state is ticked. If a state changes during a callback, later
        /// sinks in the same pass already see the new state.
        /// </summary>
        public void Update(float elapseTime)
        {
            for (int i = 0; i < m_sink_order.Count; i++)
            {
                StateMachineState state = m_sink_order[i].current;
                if (state != null)
                    state.Update(elapseTime);
            }
        }

        /// <summary>
        /// Listeners are freed before the tables are cleared. Afterwards ChangeStateForce finds no
        /// states and logs a warning until states are created again.
        /// </summary>
        public void Free()
        {
            foreach (StateMachineState state in m_states.Values)
                state.Free();
            m_states.Clear();
            m_sinks.Clear();
            m_sink_order.Clear();
        }
    }
}

namespace StateMachine.GameStatePredependency
{
    // Callbacks of one state; the update states override all four.
    public abstract class IGameStateListner
    {
        /// <summary>
        /// pCurState is the state whose callback is firing, so one listener attached to several
        /// states can tell them apart.
        /// </summary>
        public abstract void OnStateEnter(StateMachineState pCurState);
        public abstract void OnStateQuit(StateMachineState pCurState);
        public abstract void OnStateUpdate(StateMachineState pCurState, float elapseTime);
        public abstract void Free();
    }
}
