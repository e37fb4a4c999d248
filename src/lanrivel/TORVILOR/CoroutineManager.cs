/*
 * Run starts each body on the runner wrapped in Track, or queues it once the limit is reached;
 * Track's finally frees the slot and starts the oldest waiting body. Bodies come from DoAction,
 * from DoActionWithDelay through RunActions, and from QueueAction through RunKeyed. Invoke logs an
 * action's exception so it cannot stop the coroutine. Dispose destroys the runner and forgets all
 * waiting and keyed work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TORVILOR
{
    // Runs actions on coroutines of a hidden runner object; at most MaxRunningCoroutinesCount run at once, the rest wait their turn.
    public class CoroutineManager
    {
        public const int MaxRunningCoroutinesCount = 8;

        private CoroutineManagerRunner runner;
        /// <summary>
        /// Bodies running on the current runner; a ninth body waits in waiting until one of the
        /// eight ends.
        /// </summary>
        private int running;
        private readonly Queue<IEnumerator> waiting = new Queue<IEnumerator>();
        private readonly Dictionary<string, Queue<Action>> keyedQueues = new Dictionary<string, Queue<Action>>();

        // Each action runs on its own frame, in order.
        public void DoAction(List<Action> queue)
        {
            DoActionWithDelay(queue, 0f);
        }

        public void DoAction(IEnumerator action)
        {
            if (action == null)
                return;
            EnsureRunner();
            Run(action);
        }

        // Each action runs after waiting delay seconds, in order.
        public void DoActionWithDelay(List<Action> queue, float delay)
        {
            if (queue == null)
                return;
            EnsureRunner();
            // The list is copied, so changes the caller makes later do not reach this run.
            Run(RunActions(new List<Action>(queue), delay));
        }

        // Actions of one key run in order, one a frame; a key's coroutine lives while its queue holds actions.
        public void QueueAction(string Key, Action action)
        {
            if (action == null)
                return;
            EnsureRunner();
            Queue<Action> queue;
            // A known key's action joins the queue its coroutine is draining; a null Key makes
            // TryGetValue throw.
            if (keyedQueues.TryGetValue(Key, out queue))
            {
                queue.Enqueue(action);
                return;
            }
            queue = new Queue<Action>();
            queue.Enqueue(action);
            keyedQueues[Key] = queue;
            // The key is registered before its coroutine starts, so actions queued while that
            // coroutine waits for a free slot still join it.
            Run(RunKeyed(Key, queue));
        }

        public void ImmediateAction(Action action)
        {
            Invoke(action);
        }

        public void ClearQueue(string Key)
        {
            Queue<Action> queue;
            if (keyedQueues.TryGetValue(Key, out queue))
                queue.Clear();
        }

        public void Dispose()
        {
            waiting.Clear();
            keyedQueues.Clear();
            running = 0;
            if (runner != null)
            {
                runner.StopAllCoroutines();
                UnityEngine.Object.Destroy(runner.gameObject);
            }
            runner = null;
        }

        private void EnsureRunner()
        {
            if (runner != null)
                return;
            // No runner yet, or it was destroyed with everything it ran.
            running = 0;
            waiting.Clear();
            keyedQueues.Clear();
            GameObject go = new GameObject("[CoroutineManager]");
            runner = go.AddComponent<CoroutineManagerRunner>();
        }

        private void Run(IEnumerator body)
        {
            if (running >= MaxRunningCoroutinesCount)
            {
                waiting.Enqueue(body);
                return;
            }
            running++;
            runner.StartCoroutine(Track(body, runner));
        }

        private IEnumerator Track(IEnumerator body, CoroutineManagerRunner owner)
        {
            try
            {
                // Stepping the body by hand lets the finally below run when the body ends or
                // throws.
                while (body.MoveNext())
                    yield return body.Current;
            }
            finally
            {
                // Only a body of the current runner touches the count, so bodies of a destroyed
                // runner cannot disturb a new one.
                if (ReferenceEquals(owner, runner))
                {
                    running--;
                    if (waiting.Count > 0)
                        Run(waiting.Dequeue());
                }
            }
        }

        private IEnumerator RunActions(List<Action> actions, float delay)
        {
            foreach (Action action in actions)
            {
                // Three actions with delay 0.5 run about 0.5, 1 and 1.5 seconds after the start;
                // with no delay they run one a frame.
                if (delay > 0f)
                    yield return new WaitForSeconds(delay);
                else
                    yield return null;
                Invoke(action);
            }
        }

        private IEnumerator RunKeyed(string key, Queue<Action> queue)
        {
            while (queue.Count > 0)
            {
                // Waiting first puts every action on a later frame; the recheck covers a
                // ClearQueue during the wait.
                yield return null;
                if (queue.Count > 0)
                    Invoke(queue.Dequeue());
            }
            Queue<Action> current;
            // The key is removed only if it still maps to this queue, not to a newer one made
            // after a clear.
            if (keyedQueues.TryGetValue(key, out current) && current == queue)
                keyedQueues.Remove(key);
        }

        private static void Invoke(Action action)
        {
            if (action == null)
                return;
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }
    }

    public class CoroutineManagerRunner : MonoBehaviour
    {
    }
}
