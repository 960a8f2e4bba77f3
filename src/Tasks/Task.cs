using System;

namespace Torleren.Platform.Tasks
{
	/// <summary>
	/// Hands itself to the queue when made; the queue later runs the action with this task.
	/// </summary>
	public class Task<T> : ITask
	{
		private readonly T _prop1;
		private readonly Action<Task<T>> _action;

		public Task(T prop1, ITaskQueue taskQueue, Action<Task<T>> action)
		{
			_prop1 = prop1;
			_action = action;
			taskQueue.Enqueue(this);
		}

		public T Prop1 { get { return _prop1; } }

		public void Run()
		{
			_action(this);
		}
	}
}
