using System.Collections.Generic;

namespace Torleren.Platform.Tasks
{
	/// <summary>
	/// Runs its tasks in the order given, on the thread that calls Run; a task's exception
	/// reaches that caller.
	/// </summary>
	public class TaskQueue : ITaskQueue
	{
		private readonly Queue<ITask> _tasks = new Queue<ITask>();

		public void Enqueue(ITask task)
		{
			_tasks.Enqueue(task);
		}

		public void Run()
		{
			while (_tasks.Count > 0)
			{
				_tasks.Dequeue().Run();
			}
		}
	}
}
