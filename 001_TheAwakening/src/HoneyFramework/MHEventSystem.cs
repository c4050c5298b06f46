using System;
using System.Collections.Generic;

namespace HoneyFramework
{
    /// <summary>
    /// Global events. An event may be given as an enum value or as its name; listeners are kept
    /// under the name, so both forms reach the same listeners.
    /// </summary>
    public class MHEventSystem
    {
        class Listener
        {
            public MHEventHandler handler;
            public object owner;
        }

        static Dictionary<string, List<Listener>> listeners = new Dictionary<string, List<Listener>>();

        /// <summary>
        /// The owner lets UnRegisterListenersLinkedToObject remove all of an object's listeners.
        /// </summary>
        public static void RegisterListener(object evt, MHEventHandler handler, object owner = null)
        {
            string key = evt.ToString();
            List<Listener> list;
            if (!listeners.TryGetValue(key, out list))
            {
                list = new List<Listener>();
                listeners[key] = list;
            }
            Listener l = new Listener();
            l.handler = handler;
            l.owner = owner;
            list.Add(l);
        }

        /// <summary>
        /// Listeners run in registration order. A listener removed by an earlier one during the
        /// same dispatch is skipped; one added during it waits for the next event.
        /// </summary>
        public static void TriggerEvent(object evt, object sender = null, EventArgs data = null)
        {
            List<Listener> list;
            if (!listeners.TryGetValue(evt.ToString(), out list))
                return;

            foreach (Listener l in list.ToArray())
            {
                if (list.Contains(l))
                    l.handler(sender, data);
            }
        }

        public static void UnRegisterListenersLinkedToObject(object owner)
        {
            foreach (List<Listener> list in listeners.Values)
                list.RemoveAll(o => o.owner == owner);
        }
    }
}
