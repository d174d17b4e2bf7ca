using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// Runs actions where Revit allows changes to the model: a modeless window queues them, and
    /// an external event runs them in Revit's context.
    /// </summary>
    public class TaskExecutor : IExternalEventHandler
    {
        private readonly Queue<Action> _actions = new Queue<Action>();
        private readonly ExternalEvent _externalEvent;

        public TaskExecutor()
        {
            _externalEvent = ExternalEvent.Create(this);
        }

        public void Execute(Action action)
        {
            lock (_actions)
            {
                _actions.Enqueue(action);
            }

            _externalEvent.Raise();
        }

        void IExternalEventHandler.Execute(UIApplication app)
        {
            while (true)
            {
                Action action;
                lock (_actions)
                {
                    if (_actions.Count == 0)
                    {
                        return;
                    }

                    action = _actions.Dequeue();
                }

                action();
            }
        }

        public string GetName()
        {
            return "Roof split tasks";
        }
    }
}
